using UnityEngine;
using Xunit;

/// <summary>The table as the example builds it, and the steps the tests drive it by.</summary>
static class Host
{
	/// <summary>A new table; the statics start as in a fresh process, the last test's objects gone.</summary>
	public static Table NewTable()
	{
		foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) Object.Destroy(go);
		Game.help = Game.raise = Game.exit = false;
		Game.shiftF = Game.shiftRA = Game.shiftA = Game.shiftCH = Game.shiftC = false;
		Game.players = 0;
		Game.bankS = 0;
		UI.button = null;
		UI.Click = UI.butt = 0;
		Input.leftButton = false;
		AudioSource.played.Clear();
		Table table = new Table();
		table.Frame();
		return table;
	}

	public static dynamic[] Seats(Table t)
	{
		return new dynamic[] { t.you, t.melissa, t.laura, t.sydney, t.kelly };
	}

	/// <summary>
	/// A new table with the button on seat dealer (0 you .. 4 kelly), blinds posted and cards dealt.
	/// From here the ticks come from the test alone; frames only animate.
	/// </summary>
	public static Table Dealt(int dealer)
	{
		Table t = NewTable();
		t.game.timeStep = float.PositiveInfinity;
		Seats(t)[dealer].Dealer = true;
		Game.GameState = 2;
		t.game.UpdateLogic();
		t.game.UpdateLogic();
		return t;
	}

	public static void Frames(this Table t, float seconds)
	{
		for (float played = 0; played < seconds; played += Table.FrameTime) t.Frame();
	}

	/// <summary>
	/// One step of the hand: on your turn check, else call, with the time for the covers to open
	/// and close again as at least four ticks give it in play; otherwise one tick.
	/// </summary>
	public static void Act(Table t)
	{
		bool yourTurn = t.you.activ && !t.you.Out && Game.GameState == 4;
		t.game.UpdateLogic();
		if (!yourTurn) return;
		t.Frames(0.5f);
		t.Type(Game.shiftCH ? "check" : "call");
		t.Frames(0.5f);
	}

	/// <summary>Acts until the game reaches state, at most 300 steps.</summary>
	public static void PlayTo(Table t, int state)
	{
		for (int i = 0; i < 300 && Game.GameState != state; i++) Act(t);
		Assert.Equal(state, Game.GameState);
	}

	/// <summary>Your turn with kelly's bet to match: the buttons the game offers are uncovered.</summary>
	public static Table YourTurn(int bet)
	{
		Table t = NewTable();
		Game.GameState = 4;
		t.kelly.raise = bet;
		t.you.activ = true;
		t.game.UpdateLogic();
		t.Frames(1);
		return t;
	}

	public static string[] Lines(Table t)
	{
		return t.Screen().Split('\n', '\r');
	}
}
