using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs of the table, each driven through the table as the example builds it.</summary>
public class TableTests
{
	[Fact]
	public void AHandStartsWithADealerBlindsAndTwoCardsASeat()
	{
		Table t = Host.NewTable();
		dynamic[] seats = Host.Seats(t);
		t.game.UpdateLogic();
		int dealer = System.Array.FindIndex(seats, s => (bool)s.Dealer);
		Assert.Single(seats, s => (bool)s.Dealer);

		t.game.UpdateLogic();
		Assert.Equal(5, seats[(dealer + 1) % 5].raise);
		Assert.Equal(1995, seats[(dealer + 1) % 5].cash);
		Assert.Equal(10, seats[(dealer + 2) % 5].raise);
		Assert.Equal(1990, seats[(dealer + 2) % 5].cash);

		t.game.UpdateLogic();
		t.Frame();
		Assert.Equal(10, t.data.cards.Select(c => c.cards1).Distinct().Count());
		string[] screen = Host.Lines(t);
		Assert.Contains(t.you.cards1_go.name, screen);
		Assert.Contains(t.you.cards2_go.name, screen);
		foreach (AiPlayer seat in seats.Skip(1))
		{
			Assert.False(seat.cards1_go.renderer.enabled);
			Assert.False(seat.cards2_go.renderer.enabled);
			Assert.Contains(seat.gameObject.name + " back", screen);
		}
	}

	[Fact]
	public void AShortStackPostsItsBlindAllInAndOwesTheRest()
	{
		Table t = Host.NewTable();
		t.melissa.cash = 3;
		t.kelly.Dealer = true;
		Game.GameState = 2;
		t.game.UpdateLogic();
		Assert.Equal(5, t.you.raise);
		Assert.Equal(3, t.melissa.raise);
		Assert.Equal(7, t.melissa.cashD);
		Assert.Equal(0, t.melissa.cash);
		// The first seat with nothing posted opens the betting.
		Assert.True(t.laura.start && t.laura.activ);
	}

	[Theory]
	[InlineData(50, "check", "call")]
	[InlineData(0, "call", "check")]
	public void OnYourTurnOnlyTheOfferedButtonsTakeAClick(int bet, string covered, string offered)
	{
		Table t = Host.YourTurn(bet);
		t.Type(covered);
		Assert.True(t.you.activ);

		t.Type(offered);
		Assert.False(t.you.activ);
		Assert.True(t.melissa.activ);
		Assert.Equal(bet, t.you.raise);
		Assert.Equal(2000 - bet, t.you.cash);

		// With the turn passed every button is covered again.
		t.Frames(1);
		t.Type("fold");
		t.Type("all-in");
		Assert.False(t.you.Out);
		Assert.Equal(bet, t.you.raise);
	}

	[Theory]
	// Short: you go all-in for 30 and owe the other 70.
	[InlineData("call", 100, 30, 30, 70)]
	// Covered to the last chip: nothing owed, whatever the last computer turn left in kD.
	[InlineData("call", 100, 100, 100, 0)]
	// All-in from an earlier round, with nothing to match: nothing more owed.
	[InlineData("check", 0, 0, 0, 0)]
	public void YourCallOrCheckRecordsWhatItFallsShort(string button, int bet, int cash, int raise, int shortfall)
	{
		Table t = Host.YourTurn(bet);
		t.you.cash = cash;
		t.game.kD = 20;
		t.Type(button);
		Assert.Equal(raise, t.you.raise);
		Assert.Equal(0, t.you.cash);
		Assert.Equal(shortfall, t.you.cashD);
	}

	[Fact]
	public void FoldAndAllInActOnYourTurn()
	{
		Table t = Host.YourTurn(50);
		t.Type("all-in");
		Assert.Equal(2000, t.you.raise);
		Assert.Equal(0, t.you.cash);
		Assert.True(t.melissa.activ);

		t = Host.YourTurn(50);
		Game.players = 5;
		t.Type("fold");
		Assert.True(t.you.Out);
		Assert.Equal(4, Game.players);
	}

	[Fact]
	public void TheRaiseDialogStepsByFiveBetweenItsBoundsAndBets()
	{
		Table t = Host.YourTurn(20);
		TextMesh shown = t.raiseDialog.raiseText1;
		t.Type("raise");
		t.Frames(0.5f);
		Assert.True(t.raiseDialog.raisebutton.renderer.enabled);
		Assert.Equal("25", shown.text);
		t.Type("minusbutton");
		Assert.Equal("25", shown.text);
		t.Type("plusbutton");
		Assert.Equal("30", shown.text);
		// Held, plus repeats, up to 45 above the minimum.
		t.Type("plusbutton 0.5");
		Assert.InRange(int.Parse(shown.text), 40, 60);
		t.Type("plusbutton 2");
		Assert.Equal("70", shown.text);
		t.Type("minusbutton");
		Assert.Equal("65", shown.text);
		// And not past your cash.
		t.you.cash = 62;
		t.Type("plusbutton");
		Assert.Equal("62", shown.text);

		t.Type("raisebutton");
		Assert.False(Game.raise);
		Assert.Equal(62, t.you.raise);
		Assert.Equal(0, t.you.cash);
		Assert.True(t.melissa.activ);

		// With less cash than the smallest raise, the dialog starts at your cash.
		t = Host.YourTurn(100);
		t.you.cash = 60;
		t.Type("raise");
		t.Frames(0.5f);
		Assert.Equal("60", t.raiseDialog.raiseText1.text);
		t.Type("raisebutton");
		Assert.Equal(60, t.you.raise);
		Assert.Equal(0, t.you.cash);
	}

	[Fact]
	public void CancelClosesTheRaiseDialogAndLeavesYourTurn()
	{
		Table t = Host.YourTurn(20);
		t.Type("raise");
		t.Frames(0.5f);
		t.Type("cancelbutton");
		t.Frames(0.5f);
		Assert.False(Game.raise);
		Assert.False(t.raiseDialog.raisebutton.renderer.enabled);
		Assert.True(t.you.activ);
		Assert.Equal(0, t.you.raise);
	}

	[Fact]
	public void TheSeatsBetInTurnAndEachStreetIsDealtFromTheDeck()
	{
		Table t = Host.Dealt(4);
		dynamic[] seats = Host.Seats(t);
		int turn = 2;
		for (int street = 0; street < 4; street++)
		{
			for (int i = 0; i < 100 && Game.GameState == 4; i++)
			{
				Assert.True(seats[turn].activ);
				Host.Act(t);
				turn = (turn + 1) % 5;
			}
			Assert.Equal(5, Game.GameState);
			int bets = seats.Sum(s => (int)s.raise);
			int pot = Game.bankS;
			t.game.UpdateLogic();
			Assert.Equal(pot + bets, Game.bankS);
			Assert.All(seats, s => Assert.Equal(0, (int)s.raise));
			if (street == 3) break;

			t.game.UpdateLogic();
			Assert.Equal(new[] { 13, 14, 15 }[street], t.data.cards.Count);
			// The seat after the dealer opens the next round.
			turn = 0;
		}
		Assert.Equal(7, Game.GameState);
		Vector2[] board = { Game.card1, Game.card2, Game.card3, Game.card4, Game.card5 };
		Assert.Equal(15, t.data.cards.Select(c => c.cards1).Distinct().Count());
		Assert.All(board, card => Assert.Contains(card, t.data.cards.Select(c => c.cards1)));
	}

	[Theory]
	[InlineData(10, 2, 10, 2000, true)]
	[InlineData(10, 2, 30, 2000, false)]
	// A seat that is all-in for less does not hold the round open, nor, when it is you, set the
	// bet the others must match.
	[InlineData(30, 2, 10, 0, true)]
	[InlineData(30, 0, 10, 0, true)]
	public void TheOpeningRoundClosesWhenTheTurnIsBackAndTheBetsAreLevel(int bet, int seat, int seatsBet, int seatsCash, bool closes)
	{
		Table t = Host.NewTable();
		Game.GameState = 4;
		dynamic[] seats = Host.Seats(t);
		foreach (dynamic s in seats) s.raise = bet;
		seats[seat].raise = seatsBet;
		seats[seat].cash = seatsCash;
		t.you.start = true;
		t.you.activ = true;
		t.game.Refer47();
		Assert.Equal(closes ? 5 : 4, Game.GameState);
	}

	[Fact]
	public void AComputerSeatCallsRatherThanFoldTheTableBelowThreeAndBetsAtLeastTheHighestBet()
	{
		Table t = Host.NewTable();
		Game.GameState = 4;
		Game.players = 3;
		for (int i = 0; i < 40; i++)
		{
			// You, the seat its raise is drawn from, bet less than melissa; kelly bet more.
			t.you.raise = 10;
			t.melissa.raise = 50;
			t.melissa.cash = 1950;
			t.kelly.raise = 100;
			t.laura.activ = false;
			t.melissa.activ = true;
			t.game.UpdateLogic();
			Assert.False(t.melissa.Out);
			Assert.True(t.laura.activ);
			Assert.InRange(t.melissa.raise, 100, 2000);
			Assert.Equal(2000, t.melissa.raise + t.melissa.cash);
		}
	}

	[Theory]
	[InlineData(false, 0, 400, 0)]
	[InlineData(true, 0, 200, 200)]
	// Your share is cut by your shortfall; the rest goes to the first seat that owes nothing.
	[InlineData(false, 100, 300, 100)]
	public void TheShowdownRanksTheHandsAndPaysThePot(bool tie, int youShort, int youWin, int melissaWin)
	{
		Table t = Showdown(tie);
		dynamic[] seats = Host.Seats(t);
		t.you.cashD = youShort;

		Game.GameState = 7;
		t.game.UpdateLogic();
		t.Frame();
		Assert.Equal(1920 + youWin, t.you.cash);
		Assert.Equal(1920 + melissaWin, t.melissa.cash);
		Assert.Equal(10000, seats.Sum(s => (int)s.cash));
		string[] screen = Host.Lines(t);
		Assert.Contains("you hand Pair", screen);
		Assert.Contains("you wins", screen);
		Assert.Equal(tie, screen.Contains("melissa wins"));
		// The computer seats still in turn their cards up; the one that folded does not.
		Assert.True(t.melissa.cards1_go.renderer.enabled && t.kelly.cards2_go.renderer.enabled);
		Assert.False(t.laura.cards1_go.renderer.enabled);
	}

	[Theory]
	[InlineData(0, 0, 100)]
	// With every seat still in short, the seat that folded owing nothing takes it.
	[InlineData(50, 100, 0)]
	public void WhatAShortWinnerCannotTakeGoesToASeatStillInOwingNothing(int othersShort, int youGet, int sydneyGets)
	{
		Table t = Showdown(false);
		t.you.Out = true;
		t.melissa.cashD = 100;
		t.sydney.cashD = t.kelly.cashD = othersShort;
		Game.GameState = 7;
		t.game.UpdateLogic();
		Assert.Equal(1920 + 300, t.melissa.cash);
		Assert.Equal(1920 + youGet, t.you.cash);
		Assert.Equal(1920 + sydneyGets, t.sydney.cash);
	}

	/// <summary>A dealt table at the showdown: 400 in the pot, 1920 a seat, laura folded.</summary>
	static Table Showdown(bool tie)
	{
		Table t = Host.Dealt(4);
		dynamic[] seats = Host.Seats(t);
		Game.card1 = new Vector2(0, 0);
		Game.card2 = new Vector2(1, 3);
		Game.card3 = new Vector2(2, 5);
		Game.card4 = new Vector2(3, 7);
		Game.card5 = new Vector2(0, 9);
		Vector2[] hole =
		{
			new Vector2(1, 12), new Vector2(2, 12),
			tie ? new Vector2(0, 12) : new Vector2(0, 11), tie ? new Vector2(3, 12) : new Vector2(3, 11),
			new Vector2(1, 10), new Vector2(2, 10),
			new Vector2(1, 1), new Vector2(2, 2),
			new Vector2(1, 8), new Vector2(2, 10),
		};
		for (int i = 0; i < 5; i++)
		{
			seats[i].cards1 = hole[2 * i];
			seats[i].cards2 = hole[2 * i + 1];
			seats[i].raise = 0;
			seats[i].cash = 1920;
		}
		t.laura.Out = true;
		Game.bankS = 400;
		return t;
	}

	[Fact]
	public void TheNextHandClearsTheTableMovesTheButtonAndSeatsOutABrokeComputer()
	{
		Table t = Host.Dealt(0);
		Host.PlayTo(t, 8);
		GameObject[] old = { t.you.cards1_go, t.melissa.cards2_go, t.game.card5_go };
		t.you.cash = t.laura.cash = t.sydney.cash = t.kelly.cash = 2000;
		t.melissa.cash = 0;
		Game.players = 5;
		while (Game.GameState == 8) t.game.UpdateLogic();

		t.game.UpdateLogic();
		t.Frame();
		Assert.All(old, card => Assert.False(card));
		Assert.All(Host.Seats(t), s => Assert.False((bool)s.Win));
		Assert.DoesNotContain(Host.Lines(t), line => line.EndsWith(" back"));
		Assert.True(t.melissa.Out && t.melissa.OutEnd);
		Assert.False(t.you.Dealer);
		Assert.True(t.laura.Dealer);

		Host.PlayTo(t, 4);
		Assert.Equal(5, t.sydney.raise);
		Assert.Equal(10, t.kelly.raise);
		Assert.False(t.melissa.cards1_go);
		Assert.True(t.laura.cards1_go);
	}

	/// <summary>A hand played to its end, then the game ends with your cash and the seats in.</summary>
	static Table GameOver(int yourCash, int players)
	{
		Table t = Host.Dealt(1);
		Host.PlayTo(t, 8);
		t.you.cash = yourCash;
		Game.players = players;
		Host.PlayTo(t, 9);
		t.Frames(1);
		Assert.True(Game.exit);
		return t;
	}

	[Fact]
	public void WhenYouAreBrokeTheGameEndsLostAndExitQuits()
	{
		Table t = GameOver(0, 5);
		string[] screen = Host.Lines(t);
		Assert.Contains("text_L You lose", screen);
		Assert.DoesNotContain("text_W You win", screen);
		t.Type("EXIT");
		Assert.False(t.running);
	}

	[Fact]
	public void WithFewerThanThreeSeatsInYouWinAndReplayDealsAgain()
	{
		Table t = GameOver(500, 2);
		Assert.Contains("text_W You win", Host.Lines(t));
		t.Type("REPLAY");
		Host.PlayTo(t, 4);
		Assert.False(Game.exit);
		dynamic[] seats = Host.Seats(t);
		Assert.All(seats, s => Assert.Equal(2000, (int)s.cash + (int)s.raise));
		Assert.All(seats, s => Assert.True((bool)(s.cards1_go as GameObject)));
		t.Frames(1);
		Assert.DoesNotContain("text_W You win", Host.Lines(t));
	}

	[Fact]
	public void HelpOpensOnItsButtonAndClosesOnAClick()
	{
		Table t = Host.NewTable();
		t.Type("help_bt");
		t.Frames(1);
		Assert.Contains("help", Host.Lines(t));
		// While help is up it covers every button.
		Assert.Contains("all-in cover x2", Host.Lines(t));
		t.Type("help");
		t.Frames(1);
		Assert.False(Game.help);
		Assert.DoesNotContain("help", Host.Lines(t));
	}

	[Theory]
	[InlineData(2000, "2.000$")]
	[InlineData(1050, "1.050$")]
	[InlineData(999, "999$")]
	public void MoneyIsShownWithADotForThousands(int money, string shown)
	{
		Table t = Host.NewTable();
		t.you.cash = t.melissa.cash = money;
		t.you.raise = t.melissa.raise = money;
		Game.bankS = money;
		t.Frame();
		string[] screen = Host.Lines(t);
		foreach (string line in new[] { "you cash ", "melissa cash ", "you bet ", "melissa bet ", "pot " })
			Assert.Contains(line + shown, screen);
	}
}
