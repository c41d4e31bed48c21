using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Player and AiPlayer rank hands with two separate copies of the same rules, so each case runs on
/// both. A card is (suit, rank), rank 0 the two to 12 the ace; two hole cards, then the board.
/// </summary>
public class HandTests
{
	public static IEnumerable<object[]> Hands()
	{
		object[][] hands =
		{
			new object[] { new float[] { 0,12, 0,11,  0,10, 0,9, 0,8, 1,2, 2,3 }, 9, 50, "Royal Flush" },
			new object[] { new float[] { 1,5, 1,6,  1,3, 1,4, 1,7, 2,11, 3,0 }, 8, 25, "Straight\nFlush" },
			// A card of another suit with a rank inside the run does not break it.
			new object[] { new float[] { 1,5, 1,6,  1,7, 3,7, 1,8, 1,9, 2,0 }, 8, 35, "Straight\nFlush" },
			// Of six in a row the highest five count.
			new object[] { new float[] { 1,2, 1,3,  1,4, 1,5, 1,6, 1,7, 2,0 }, 8, 25, "Straight\nFlush" },
			new object[] { new float[] { 0,12, 0,11,  0,10, 2,10, 0,9, 0,8, 1,2 }, 9, 50, "Royal Flush" },
			new object[] { new float[] { 0,12, 1,12,  2,12, 3,12, 0,3, 1,5, 2,7 }, 7, 48, "Four of\na Kind" },
			new object[] { new float[] { 0,10, 1,10,  2,10, 0,2, 1,2, 2,5, 3,7 }, 6, 34, "Full House" },
			// Two threes of a kind make a full house; y sums all six.
			new object[] { new float[] { 0,10, 1,10,  2,10, 0,2, 1,2, 2,2, 3,7 }, 6, 36, "Full House" },
			new object[] { new float[] { 2,12, 2,1,  2,4, 2,7, 2,9, 0,3, 1,10 }, 5, 33, "Flush" },
			// Six of one suit are a flush too; y sums all six.
			new object[] { new float[] { 2,12, 0,3,  2,1, 2,4, 2,7, 2,9, 2,10 }, 5, 43, "Flush" },
			new object[] { new float[] { 0,3, 1,4,  2,5, 3,6, 0,7, 1,11, 2,0 }, 4, 25, "Straight" },
			new object[] { new float[] { 0,3, 1,4,  2,4, 3,5, 0,6, 1,7, 2,11 }, 4, 25, "Straight" },
			new object[] { new float[] { 0,0, 1,1,  2,2, 3,3, 0,4, 1,5, 2,11 }, 4, 15, "Straight" },
			// Ace to five, the ace below the two.
			new object[] { new float[] { 0,12, 1,0,  2,1, 3,2, 0,3, 1,8, 2,10 }, 4, 5, "Straight" },
			new object[] { new float[] { 0,10, 1,10,  2,10, 3,2, 0,5, 1,7, 2,12 }, 3, 30, "Three of\na Kind" },
			new object[] { new float[] { 0,2, 1,9,  2,2, 3,9, 0,5, 1,7, 2,12 }, 2, 22, "Two Pair" },
			new object[] { new float[] { 0,5, 1,9,  2,5, 3,0, 0,2, 1,7, 2,12 }, 1, 10, "Pair" },
			new object[] { new float[] { 0,0, 1,3,  2,5, 3,7, 0,9, 1,11, 2,12 }, 0, 47, "High Card" },
			// A made hand must hold a hole card: the straight on the board alone falls to the
			// pair of kings in the hand.
			new object[] { new float[] { 1,11, 2,11,  0,3, 1,4, 2,5, 3,6, 0,7 }, 1, 22, "Pair" },
		};
		foreach (object[] hand in hands)
		{
			yield return new object[] { false, hand[0], hand[1], hand[2], hand[3] };
			yield return new object[] { true, hand[0], hand[1], hand[2], hand[3] };
		}
	}

	[Theory]
	[MemberData(nameof(Hands))]
	public void EachCategoryIsRankedAndNamed(bool computer, float[] cards, int category, int sum, string text)
	{
		Vector2[] c = new Vector2[7];
		for (int i = 0; i < 7; i++) c[i] = new Vector2(cards[2 * i], cards[2 * i + 1]);
		Game.card1 = c[2];
		Game.card2 = c[3];
		Game.card3 = c[4];
		Game.card4 = c[5];
		Game.card5 = c[6];
		TextMesh winstext = new GameObject("hand").AddComponent<TextMesh>();

		// The two classes share no type, so the same calls go to either.
		GameObject go = new GameObject("seat");
		dynamic seat = computer ? (Component)go.AddComponent<AiPlayer>() : go.AddComponent<Player>();
		seat.winstext = winstext;
		seat.cards1 = c[0];
		seat.cards2 = c[1];
		seat.Check();
		Vector2 mass = seat.mass;
		Assert.Equal(category, mass.x);
		Assert.Equal(sum, mass.y);
		Assert.Equal(text, winstext.text);
	}
}
