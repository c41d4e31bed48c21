/*
 * Checks the deck in datas.Data: a full table's fifteen deals never repeat a card and stay within
 * four suits and thirteen ranks, DelCard frees the whole deck again, and over many single draws
 * every suit and rank comes up about equally often.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DeckTests
{
	[Fact]
	public void AFullTableGetsNoCardTwiceAndDelCardFreesThemAll()
	{
		datas.Data data = new GameObject("data").AddComponent<datas.Data>();
		List<Vector2> dealt = new List<Vector2>();
		// Fifteen is five seats' two hole cards plus five board cards.
		for (int i = 0; i < 15; i++)
		{
			Vector2 card = data._Deal();
			Assert.DoesNotContain(card, dealt);
			Assert.InRange(card.x, 0, 3);
			Assert.InRange(card.y, 0, 12);
			Assert.Equal(card.x, (int)card.x);
			Assert.Equal(card.y, (int)card.y);
			dealt.Add(card);
		}
		Assert.Equal(15, data.cards.Count);

		// After DelCard the whole deck can come again, the fifteen first cards among it.
		data.DelCard();
		List<Vector2> again = new List<Vector2>();
		// Fifty-two draws without a repeat is the whole deck: 4 suits times 13 ranks.
		for (int i = 0; i < 52; i++) again.Add(data._Deal());
		Assert.Equal(52, new HashSet<Vector2>(again).Count);
		Assert.All(dealt, card => Assert.Contains(card, again));
	}

	[Fact]
	public void EverySuitAndRankIsDealtAsOften()
	{
		datas.Data data = new GameObject("data").AddComponent<datas.Data>();
		int[] suits = new int[4];
		int[] ranks = new int[13];
		for (int i = 0; i < 5200; i++)
		{
			// Freeing the deck before each draw makes every count come from a full 52-card deck.
			data.DelCard();
			Vector2 card = data._Deal();
			suits[(int)card.x]++;
			ranks[(int)card.y]++;
		}
		// 1300 a suit and 400 a rank, more than five deviations wide.
		Assert.All(suits, n => Assert.InRange(n, 1100, 1500));
		Assert.All(ranks, n => Assert.InRange(n, 300, 500));
	}
}
