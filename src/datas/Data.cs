using UnityEngine;
using System.Collections.Generic;

namespace datas
{
	/// <summary>
	/// One dealt card as (suit, rank).
	/// </summary>
	public class Card 
	{
		public Vector2 cards1;
	}
	/// <summary>
	/// Shared deck record: cards lists every card dealt since the last DelCard, so _Deal never
	/// repeats one.
	/// </summary>
	public class Data : MonoBehaviour
	{ 
		public List<Card> cards = new List<Card>();
		public Vector2 cards2;
		public void AddCard (Vector2 cards1) {
			Card card = new Card();
			card.cards1 = cards1;
			cards.Add(card);
		}
		public void DelCard () {
			cards.Clear ();
		}
		
		
		/// <summary>
		/// Picks a random (suit 0..3, rank 0..12), each value as likely, and redraws on a repeat.
		/// With all 52 dealt it never returns.
		/// </summary>
		public Vector2 _Deal () {
			
			int card = Random.Range(0, 4);
			int card1 = Random.Range(0, 13);
			bool a = true;
			cards2 = new Vector2 (card, card1);
			foreach (Card cardTemp in cards) {
				if (cardTemp.cards1 == cards2)
				{
					a = false;
					cards2 = _Deal ();
					break;
				}
			}
			// Only the innermost successful call records the card, so each dealt card is added
			// once.
			if (a == true) {
				AddCard (cards2);
			}
			return cards2;
			
		}
		
	}
}
