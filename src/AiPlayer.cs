/*
 * Holds one computer player's table state and scores its hand. DealAiPlayer draws two hole cards
 * from data and spawns hidden card objects. Every frame, Update redraws the dealer marker, bet
 * chip, cash text, revealed cards and fold avatar from the public fields. Check joins the hole
 * cards with the five board cards from Game in Cards and tries hands from royal flush down to high
 * card, stopping at the first that sets Win. The result lands in mass, with x the hand category
 * and y a rank sum that orders hands within a category. The evaluators share Cards, mass, k and n,
 * and the sorts in Royal_Flush and Straight reorder Cards for the evaluators that follow them.
 */
using UnityEngine;

public class AiPlayer : MonoBehaviour
{	
	/// <summary>
	/// Seven cards for evaluation: the two hole cards at 0 and 1, then the five board cards. Sorts
	/// in Royal_Flush, Straight_Flush and Straight reorder them in place.
	/// </summary>
	public Vector2[] Cards;
	public bool activ = false;
	public bool start = false;
	/// <summary>
	/// Card source: _Deal records each card it hands out in data's list and redraws on a repeat, so
	/// a card already drawn from this data is never dealt again.
	/// </summary>
	public datas.Data data;
	/// <summary>
	/// Hole cards as (suit, rank): x is 0 to 3 and y is 0 to 12. DealAiPlayer maps rank 0 to the
	/// two, 8 to the ten and 12 to the ace.
	/// </summary>
	public Vector2 cards1;
	public Vector2 cards2;
	/// <summary>
	/// Current bet; _Raise shows the chip and its text only while this is above zero.
	/// </summary>
	public int raise = 0;
	public bool OutEnd = false;
	/// <summary>
	/// Folded: Check then scores the hand as (0, 0) without evaluating it, and _Out shows avatarOut
	/// instead of avatar.
	/// </summary>
	public bool Out = false;
	/// <summary>
	/// Set by whichever evaluator finds a hand, so it both stops Check's chain and makes _Win
	/// reveal the hole cards. It has to be false when Check starts.
	/// </summary>
	public bool Win = false;
	public bool Dealer = false;
	public TextMesh cashtext;
	public GameObject Wins;
	public TextMesh winstext;
	public GameObject avatar;
	public GameObject avatarOut;
	public GameObject back_face;
	public GameObject chip;
	public TextMesh raisetext;
	public GameObject dealer1;
	public GameObject cards1_go;
	public GameObject cards2_go;
	/// <summary>
	/// Scratch buffer for the prefab name while dealing; after DealAiPlayer it holds the second
	/// card's name.
	/// </summary>
	public string name;
	/// <summary>
	/// World x of the first and second card objects; y is their shared height, and both sit at z
	/// -6.
	/// </summary>
	public float x1;
	public float x2;
	public float y;
	/// <summary>
	/// Scratch counters for the count-based evaluators: k counts matching cards, and n keeps the
	/// rank of the first group in Two_Pair and Full_House.
	/// </summary>
	public int k;
	public int n;
	/// <summary>
	/// Hand score from Check. x is the category: 0 high card, 1 pair, 2 two pair, 3 three of a
	/// kind, 4 straight, 5 flush, 6 full house, 7 four of a kind, 8 straight flush, 9 royal flush.
	/// y sums the ranks in the hand to order hands of one category.
	/// </summary>
	public Vector2 mass;
	public int cash = 2000;
	/// <summary>
	/// When true alongside Win, _Win also shows the Wins banner and winstext; without it only the
	/// cards are revealed.
	/// </summary>
	public bool bankWin = false;
	public int cashD = 0;
	/// <summary>
	/// Resets the bankroll to 2000 and clears raise and cashD when the component starts, replacing
	/// any values set in the Inspector.
	/// </summary>
	void Start()
	{
		cashD = 0;
		cash = 2000;
		raise = 0;
	}
	/// <summary>
	/// The display is rebuilt from the public fields each frame, so other code only needs to set
	/// Dealer, raise, cash, Win, bankWin and Out.
	/// </summary>
	void Update () {
		_Dealer();
		_Raise ();
		_Cash ();
		_Win ();
		_Out ();
	}
	/// <summary>
	/// Draws two cards from data and turns each into a prefab name of suit plus rank label. Each is
	/// spawned hidden at (x1, y) or (x2, y) until _Win reveals it.
	/// </summary>
	public void DealAiPlayer () {
		cards1 = data._Deal ();
		if (cards1.x == 0)
		{
			name = "diamonds";
		}
		else if (cards1.x == 1)
		{
			name = "hearts";
		}
		else if (cards1.x == 2)
		{
			name = "pikas";
		}
		else if (cards1.x == 3)
		{
			name = "trebold";
		}
		
		
		// Rank index to label: 0 to 8 give 2 to 10, then 9 j, 10 q, 11 k, 12 a. For example, card
		// (1, 9) builds hearts_j.
		if (cards1.y == 0)
		{
			name+="_2";
		}
		else if (cards1.y == 1)
		{
			name+="_3";
		}
		else if (cards1.y == 2)
		{
			name+="_4";
		}
		else if (cards1.y == 3)
		{
			name+="_5";
		}
		else if (cards1.y == 4)
		{
			name+="_6";
		}
		else if (cards1.y == 5)
		{
			name+="_7";
		}
		else if (cards1.y == 6)
		{
			name+="_8";
		}
		else if (cards1.y == 7)
		{
			name+="_9";
		}
		else if (cards1.y == 8)
		{
			name+="_10";
		}
		else if (cards1.y == 9)
		{
			name+="_j";	
		}
		else if (cards1.y == 10)
		{
			name+="_q";
		}
		else if (cards1.y == 11)
		{
			name+="_k";
		}
		else if (cards1.y == 12)
		{
			name+="_a";
		}
		
		// Loads Prefabs/ plus the name from a Resources folder, so a prefab must exist under every
		// suit and rank name built above.
		cards1_go = (GameObject)Instantiate(Resources.Load("Prefabs/"+name, typeof(GameObject)));
		cards1_go.name = name;
		cards1_go.transform.position = new Vector3 (x1, y, -6);
		// Hidden until _Win turns the renderer on.
		cards1_go.renderer.enabled = false;
		
		cards2 = data._Deal ();
		if (cards2.x == 0)
		{
			name = "diamonds";
		}
		else if (cards2.x == 1)
		{
			name = "hearts";
		}
		else if (cards2.x == 2)
		{
			name = "pikas";
		}
		else if (cards2.x == 3)
		{
			name = "trebold";
		}
		
		
		if (cards2.y == 0)
		{
			name+="_2";
		}
		else if (cards2.y == 1)
		{
			name+="_3";
		}
		else if (cards2.y == 2)
		{
			name+="_4";
		}
		else if (cards2.y == 3)
		{
			name+="_5";
		}
		else if (cards2.y == 4)
		{
			name+="_6";
		}
		else if (cards2.y == 5)
		{
			name+="_7";
		}
		else if (cards2.y == 6)
		{
			name+="_8";
		}
		else if (cards2.y == 7)
		{
			name+="_9";
		}
		else if (cards2.y == 8)
		{
			name+="_10";
		}
		else if (cards2.y == 9)
		{
			name+="_j";	
		}
		else if (cards2.y == 10)
		{
			name+="_q";
		}
		else if (cards2.y == 11)
		{
			name+="_k";
		}
		else if (cards2.y == 12)
		{
			name+="_a";
		}
		
		cards2_go = (GameObject)Instantiate(Resources.Load("Prefabs/"+name, typeof(GameObject)));
		cards2_go.name = name;
		cards2_go.transform.position = new Vector3 (x2, y, -6f);
		cards2_go.renderer.enabled = false;
	}
	public void _Dealer () {
		if (Dealer == false)
		{
			dealer1.renderer.enabled = false;
		}
		else
		{
			dealer1.renderer.enabled = true;
		}
	}
	/// <summary>
	/// Formats raise with a dot as the thousands separator and pads the remainder to three digits.
	/// For example, 2050 gives m 2 and j 50, so the text is 2.050$; 3000 gives 3.000$; anything
	/// below 1000 prints as is, such as 750$.
	/// </summary>
	public void _Raise () {
		int m = raise / 1000;
		if (m >= 1)
		{
			int j = raise - m*1000;
			if (j >= 100)
			{	
				raisetext.text = string.Empty + m + "." + j + "$";
			}
			else if (j >= 10)
			{
				raisetext.text = string.Empty + m + ".0" + j + "$";
			}
			else if (j >= 0)
			{
				raisetext.text = string.Empty + m + ".00" + j + "$";
			}
		}
		else
		{
			raisetext.text = string.Empty + raise + "$";
		}
		
		if (raise  > 0) {
			chip.renderer.enabled = true;
			raisetext.renderer.enabled = true;
		}
		else
		{
			chip.renderer.enabled = false;
			raisetext.renderer.enabled = false;
		}
		
	}
	/// <summary>
	/// Same format as _Raise applied to cash, so the starting 2000 shows as 2.000$ and 12345 as
	/// 12.345$.
	/// </summary>
	public void _Cash () {
		int m = cash / 1000;
		if (m >= 1)
		{
			int j = cash - m*1000;
			if (j >= 100)
			{	
				cashtext.text = string.Empty + m + "." + j + "$";
			}
			else if (j >= 10)
			{
				cashtext.text = string.Empty + m + ".0" + j + "$";
			}
			else if (j >= 0)
			{
				cashtext.text = string.Empty + m + ".00" + j + "$";
			}
		}
		else
		{
			cashtext.text = string.Empty + cash + "$";
		}
	}
	/// <summary>
	/// While Win is set, both hole cards are shown each frame, and the banner too if bankWin is
	/// set. Otherwise the banner, its label and the cards are hidden.
	/// </summary>
	public void _Win () {
		if (Win == true)
		{
			if (bankWin == true)
			{
				Wins.renderer.enabled = true;
				winstext.renderer.enabled = true;
			}
			// Unity's object test is false before the first deal or after the card objects are
			// destroyed, so these guards let _Win run every frame.
			if (cards1_go)
			{
				cards1_go.renderer.enabled = true;
			}
			if (cards2_go)
			{
				cards2_go.renderer.enabled = true;
			}
		}
		else
		{
			Wins.renderer.enabled = false;
			winstext.renderer.enabled = false;
			if (cards1_go)
			{
				cards1_go.renderer.enabled = false;
			}
			if (cards2_go)
			{
				cards2_go.renderer.enabled = false;
			}
		}
	}
	/// <summary>
	/// Only the folded branch touches back_face; clearing Out brings avatar back but leaves
	/// back_face as it was.
	/// </summary>
	public void _Out () {
		if (Out == true)
		{
			avatarOut.renderer.enabled = true;
			avatar.renderer.enabled = false;
			back_face.renderer.enabled = false;
		}
		else
		{
			avatarOut.renderer.enabled = false;
			avatar.renderer.enabled = true;
		}
	}
	/// <summary>
	/// Tries hands from strongest to weakest. Royal_Flush always runs, and each later evaluator
	/// runs only while Win is still false, so the first hand found fixes mass and winstext.
	/// High_Card always sets Win, so a player still in the hand always ends with Win true.
	/// </summary>
	public void Check () {
		if (Out == false)
		{
			Identif_INIT ();
			Royal_Flush ();
			if (Win == false)
			Straight_Flush ();
			if (Win == false)
			Four_of_a_Kind ();
			if (Win == false)
			Full_House ();
			if (Win == false)
			Flush ();
			if (Win == false)
			Straight ();
			if (Win == false)
			Three_of_a_Kind ();
			if (Win == false)
			Two_Pair ();
			if (Win == false)
			Pair ();
			if (Win == false)
			High_Card ();
		}
		else
		{
			// A folded player gets the lowest score without touching Cards or Win.
			mass = new Vector2 (0, 0);
		}
	}
	/// <summary>
	/// Rebuilds Cards from scratch with the hole cards first and the board from Game's static card1
	/// to card5. Calling it again undoes earlier sorts.
	/// </summary>
	public void Identif_INIT () {
		Cards = new Vector2[7];
		Cards[0] = cards1;
		Cards[1] = cards2;
		Cards[2] = Game.card1;
		Cards[3] = Game.card2;
		Cards[4] = Game.card3;
		Cards[5] = Game.card4;
		Cards[6] = Game.card5;
	}
	/// <summary>
	/// Fallback when nothing else matched: x stays 0 and y is the sum of all seven ranks.
	/// </summary>
	public void High_Card ()
	{
		mass = new Vector2 (0, 0);
		for(int i = 0; i < 7;  i++)
		{
			mass.y += Cards[i].y;
		}
		Win = true;
		mass.x = 0;
		winstext.text = "High Card";
	}
	/// <summary>
	/// Bubble sorts by suit, then rank ascending, then looks for five consecutive same-suit ranks
	/// starting at index 8 (ten to ace). Only g 0..2 is tried, which covers every five-card window
	/// in seven cards.
	/// </summary>
	public void Royal_Flush () {
		// Seven bubble passes sort by suit and then rank, so runs of one suit sit side by side.
		// Later evaluators see this order until Straight rebuilds Cards.
		for (int j = 0; j < Cards.Length; j++)
		{
			for (int n = 0; n < Cards.Length-1; n++)
			{
				if (Cards[n].x > Cards[n+1].x || (Cards[n].x == Cards[n+1].x && Cards[n].y > Cards[n+1].y))
				{
					Vector2 card1;
					card1 = Cards[n];
					Cards[n] = Cards[n+1];
					Cards[n+1] = card1;
				}
			}
		}
		for (int g = 0; g < 3; g++)
		{
			mass = new Vector2 (0, 0);
			if (Cards[g].y + 1 == Cards[g+1].y && Cards[g].x == Cards[g+1].x &&
			    Cards[g].y == 8 &&
			    Cards[g+1].y + 1 == Cards[g+2].y && Cards[g+1].x == Cards[g+2].x && 
			    Cards[g+2].y + 1 == Cards[g+3].y && Cards[g+2].x == Cards[g+3].x && 
			    Cards[g+3].y + 1 == Cards[g+4].y && Cards[g+3].x == Cards[g+4].x)
			{
				// At least one hole card must be in the run, so a royal flush made only of board
				// cards does not count for this player.
				if (Cards[g] == cards1 || Cards[g] == cards2 ||
				    Cards[g+1] == cards1 || Cards[g+1] == cards2 ||
				    Cards[g+2] == cards1 || Cards[g+2] == cards2 ||
				    Cards[g+3] == cards1 || Cards[g+3] == cards2 ||
				    Cards[g+4] == cards1 || Cards[g+4] == cards2)
				{
					Win = true;
					winstext.text = "Royal Flush";
					mass.x = 9;
					// y here is always 8 + 9 + 10 + 11 + 12 = 50.
					mass.y = Cards[g].y + Cards[g+1].y  + Cards[g+2].y + Cards[g+3].y + Cards[g+4].y;
					// Setting g to 3 ends the loop. Because mass is reset at each window, a miss
					// leaves it at (0, 0).
					g = 3;
				}
			}
		}
	}
	/// <summary>
	/// As Royal_Flush without the ten-start rule.
	/// </summary>
	public void Straight_Flush () {
		// After Royal_Flush the array is already in this order, so these passes change nothing
		// there but keep the method correct when called alone.
		for (int j = 0; j < Cards.Length; j++)
		{
			for (int n = 0; n < Cards.Length-1; n++)
			{
				if (Cards[n].x > Cards[n+1].x || (Cards[n].x == Cards[n+1].x && Cards[n].y > Cards[n+1].y))
				{
					Vector2 card1;
					card1 = Cards[n];
					Cards[n] = Cards[n+1];
					Cards[n+1] = card1;
				}
			}
		}
		// The highest window first.
		for (int g = 2; g >= 0; g--)
		{
			mass = new Vector2 (0, 0);
			if (Cards[g].y + 1 == Cards[g+1].y && Cards[g].x == Cards[g+1].x &&
			    Cards[g+1].y + 1 == Cards[g+2].y && Cards[g+1].x == Cards[g+2].x && 
			    Cards[g+2].y + 1 == Cards[g+3].y && Cards[g+2].x == Cards[g+3].x && 
			    Cards[g+3].y + 1 == Cards[g+4].y && Cards[g+3].x == Cards[g+4].x)
			{
				if (Cards[g] == cards1 || Cards[g] == cards2 ||
				    Cards[g+1] == cards1 || Cards[g+1] == cards2 ||
				    Cards[g+2] == cards1 || Cards[g+2] == cards2 ||
				    Cards[g+3] == cards1 || Cards[g+3] == cards2 ||
				    Cards[g+4] == cards1 || Cards[g+4] == cards2)
				{
					Win = true;
					winstext.text = "Straight\nFlush";
					mass.x = 8;
					// Example: a run of ranks 3 to 7, the fives through the nines, gives y = 25.
					mass.y = Cards[g].y + Cards[g+1].y  + Cards[g+2].y + Cards[g+3].y + Cards[g+4].y;
					// Setting g to -1 keeps the highest window found.
					g = -1;
				}
			}
		}
	}
	/// <summary>
	/// Five adjacent ranks after sorting, suit ignored; a duplicated rank is moved behind the
	/// distinct ranks, and an ace also counts below the two.
	/// </summary>
	public void Straight () {
		// From the dealt order again, so that a hole card comes first among cards of its rank.
		Identif_INIT ();
		for (int j = 0; j < Cards.Length; j++)
		{
			for (int n = 0; n < Cards.Length-1; n++)
			{
				// Swapping only on a strictly greater rank keeps equal ranks in dealt order.
				if (Cards[n].y > Cards[n+1].y)
				{
					Vector2 card1;
					card1 = Cards[n];
					Cards[n] = Cards[n+1];
					Cards[n+1] = card1;
				}
			}
		}
		// A card whose rank is already in front of it moves on past the higher ranks, so the
		// distinct ranks come first in order and a run of five stands in one window.
		for (int j = 0; j < Cards.Length; j++)
		{
			// Example with ranks 2 3 3 4 5 6 9: one pass pushes the second 3 past 4, 5, 6 and 9,
			// leaving 2 3 4 5 6 9 3. Window 0 then holds the straight, with y = 20.
			for (int n = 1; n < Cards.Length-1; n++)
			{
				if (Cards[n].y <= Cards[n-1].y)
				{
					Vector2 card1;
					card1 = Cards[n];
					Cards[n] = Cards[n+1];
					Cards[n+1] = card1;
				}
			}
		}
		// The highest window first.
		for (int g = 2; g >= 0; g--)
		{
			mass = new Vector2 (0, 0);
			if (Cards[g].y + 1 == Cards[g+1].y && 
			    Cards[g+1].y + 1 == Cards[g+2].y && 
			    Cards[g+2].y + 1 == Cards[g+3].y && 
			    Cards[g+3].y + 1 == Cards[g+4].y)
			{
				if (Cards[g] == cards1 || Cards[g] == cards2 ||
				    Cards[g+1] == cards1 || Cards[g+1] == cards2 ||
				    Cards[g+2] == cards1 || Cards[g+2] == cards2 ||
				    Cards[g+3] == cards1 || Cards[g+3] == cards2 ||
				    Cards[g+4] == cards1 || Cards[g+4] == cards2)
				{
					Win = true;
					winstext.text = "Straight";
					mass.x = 4;
					mass.y = Cards[g].y + Cards[g+1].y  + Cards[g+2].y + Cards[g+3].y + Cards[g+4].y;
					g = -1;
				}
			}
		}
		// Ace to five: the ace counts below the two, so y = -1 + 0 + 1 + 2 + 3 = 5, the lowest.
		for (int g = 4; g < 7 && Win == false; g++)
		{
			// Runs only while no straight has been accepted. It looks for an ace at index 4, 5 or
			// 6 behind ranks 0 to 3 at the front.
			if (Cards[g].y == 12 && Cards[0].y == 0 && Cards[1].y == 1 && Cards[2].y == 2 && Cards[3].y == 3)
			{
				if (Cards[0] == cards1 || Cards[0] == cards2 ||
				    Cards[1] == cards1 || Cards[1] == cards2 ||
				    Cards[2] == cards1 || Cards[2] == cards2 ||
				    Cards[3] == cards1 || Cards[3] == cards2 ||
				    Cards[g] == cards1 || Cards[g] == cards2)
				{
					Win = true;
					winstext.text = "Straight";
					mass.x = 4;
					mass.y = 5;
				}
			}
		}
	}
	/// <summary>
	/// For each card j, counts the cards of its rank, j included, and sums their ranks into y.
	/// Exactly two, with card j a hole card, is a pair, so a pair of sixes (rank 4) gives y = 8.
	/// </summary>
	public void Pair () {
		for(int j = 0; j < 7; j ++)
		{ 
			k = 0;
			mass = new Vector2 (0,0);
			if (Cards[j].y == Cards[0].y)
			{
				k++;
				mass.y += Cards[0].y;
			}
			if (Cards[j].y == Cards[1].y)
			{
				k++;
				mass.y += Cards[1].y;
			}
			if (Cards[j].y == Cards[2].y)
			{
				k++;
				mass.y += Cards[2].y;
			}
			if (Cards[j].y == Cards[3].y)
			{
				k++;
				mass.y += Cards[3].y;
			}
			if (Cards[j].y == Cards[4].y)
			{
				k++;
				mass.y += Cards[4].y;
			}
			if (Cards[j].y == Cards[5].y)
			{
				k++;
				mass.y += Cards[5].y;
			}
			if (Cards[j].y == Cards[6].y)
			{
				k++;
				mass.y += Cards[6].y;
			}
			if (k == 2)
			{
				if (Cards[j] == cards1 || Cards[j] == cards2)
				{
					Win = true;
					winstext.text = "Pair";
					mass.x = 1;
					// Setting j to 8 ends the search. On a miss, mass keeps the last j's partial
					// sum, which High_Card then overwrites.
					j = 8;
				}
			}
		}
	}
	/// <summary>
	/// Finds a rank n held exactly twice, then a different rank held exactly twice, and needs card
	/// j or card j1 to be a hole card. y adds both pairs, so nines (7) and fours (2) give 14 + 4 =
	/// 18.
	/// </summary>
	public void Two_Pair () {
		for(int j = 0; j < 7; j ++)
		{ 
			k = 0;
			n = 0;
			mass = new Vector2 (0,0);
			if (Cards[j].y == Cards[0].y)
			{
				k++;
				// Card j always matches itself, so n ends up as card j's rank.
				n = (int)Cards[j].y;
				mass.y += Cards[0].y;
			}
			if (Cards[j].y == Cards[1].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[1].y;
			}
			if (Cards[j].y == Cards[2].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[2].y;
			}
			if (Cards[j].y == Cards[3].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[3].y;
			}
			if (Cards[j].y == Cards[4].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[4].y;
			}
			if (Cards[j].y == Cards[5].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[5].y;
			}
			if (Cards[j].y == Cards[6].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[6].y;
			}
			if (k == 2)
			{
				for(int j1 = 0; j1 < 7; j1 ++)
				{ 
					k = 0;
					int n1 = 0;
					// Skipping rank n keeps the first pair from being counted again as the second.
					if (Cards[j1].y == Cards[0].y&& (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[0].y;
					}
					if (Cards[j1].y == Cards[1].y&& (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[1].y;
					}
					if (Cards[j1].y == Cards[2].y&& (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[2].y;
					}
					if (Cards[j1].y == Cards[3].y&& (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[3].y;
					}
					if (Cards[j1].y == Cards[4].y&& (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[4].y;
					}
					if (Cards[j1].y == Cards[5].y&& (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[5].y;
					}
					if (Cards[j1].y == Cards[6].y&& (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[6].y;
					}
					if (k == 2)
					{
						if (Cards[j] == cards1 || Cards[j] == cards2 ||
						    Cards[j1] == cards1 || Cards[j1] == cards2)
						{
							Win = true;
							winstext.text = "Two Pair";
							mass.x = 2;
							mass.y +=  n1;
							// This leaves only the inner loop; the Win test below ends the outer
							// one.
							break;
						}
					}
				}
				
			}
			if (Win == true)
			{
				break;
			}
		}
	}
	/// <summary>
	/// Same count as Pair but for exactly three of a rank, so three queens (10) give y = 30.
	/// </summary>
	public void Three_of_a_Kind () {
		for(int j = 0; j < 7; j ++)
		{ 
			k = 0;
			mass = new Vector2 (0,0);
			if (Cards[j].y == Cards[0].y)
			{
				k++;
				mass.y += Cards[0].y;
			}
			if (Cards[j].y == Cards[1].y)
			{
				k++;
				mass.y += Cards[1].y;
			}
			if (Cards[j].y == Cards[2].y)
			{
				k++;
				mass.y += Cards[2].y;
			}
			if (Cards[j].y == Cards[3].y)
			{
				k++;
				mass.y += Cards[3].y;
			}
			if (Cards[j].y == Cards[4].y)
			{
				k++;
				mass.y += Cards[4].y;
			}
			if (Cards[j].y == Cards[5].y)
			{
				k++;
				mass.y += Cards[5].y;
			}
			if (Cards[j].y == Cards[6].y)
			{
				k++;
				mass.y += Cards[6].y;
			}
			if (k == 3)
			{
				if (Cards[j] == cards1 || Cards[j] == cards2)
				{
					Win = true;
					winstext.text = "Three of\na Kind";
					mass.x = 3;
					j = 8;
				}
			}
		}
	}
	/// <summary>
	/// Counts cards sharing card j's suit; five or more are needed, and y sums those ranks.
	/// </summary>
	public void Flush ()
	{
		for(int j = 0; j < 7; j ++)
		{ 
			k = 0;
			mass = new Vector2 (0,0);
			if (Cards[j].x == Cards[0].x)
			{
				k++;
				mass.y += Cards[0].y;
			}
			if (Cards[j].x == Cards[1].x)
			{
				k++;
				mass.y += Cards[1].y;
			}
			if (Cards[j].x == Cards[2].x)
			{
				k++;
				mass.y += Cards[2].y;
			}
			if (Cards[j].x == Cards[3].x)
			{
				k++;
				mass.y += Cards[3].y;
			}
			if (Cards[j].x == Cards[4].x)
			{
				k++;
				mass.y += Cards[4].y;
			}
			if (Cards[j].x == Cards[5].x)
			{
				k++;
				mass.y += Cards[5].y;
			}
			if (Cards[j].x == Cards[6].x)
			{
				k++;
				mass.y += Cards[6].y;
			}
			// Every card of the suit is counted and summed, so with six cards of one suit y adds
			// all six ranks, not just five.
			if (k >= 5)
			{
				// Since j visits every card, the flush is accepted whenever a hole card has that
				// suit.
				if (Cards[j] == cards1 || Cards[j] == cards2)
				{
					Win = true;
					winstext.text = "Flush";
					mass.x = 5;
					j = 8;
				}
			}
		}
	}
	/// <summary>
	/// Needs three of a rank (n) plus two or more of a different rank; y is the sum of those
	/// ranks.
	/// </summary>
	public void Full_House () {
		for(int j = 0; j < 7; j ++)
		{ 
			k = 0;
			n = 0;
			mass = new Vector2 (0,0);
			if (Cards[j].y == Cards[0].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[0].y;
			}
			if (Cards[j].y == Cards[1].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[1].y;
			}
			if (Cards[j].y == Cards[2].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[2].y;
			}
			if (Cards[j].y == Cards[3].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[3].y;
			}
			if (Cards[j].y == Cards[4].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[4].y;
			}
			if (Cards[j].y == Cards[5].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[5].y;
			}
			if (Cards[j].y == Cards[6].y)
			{
				k++;
				n = (int)Cards[j].y;
				mass.y += Cards[6].y;
			}
			// Three of rank n are found; the inner loop then looks for any other rank held at
			// least twice.
			if (k == 3)
			{
				for(int j1 = 0; j1 < 7; j1 ++)
				{ 
					k = 0;
					int n1 = 0;
					if (Cards[j1].y == Cards[0].y && (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[0].y;
					}
					if (Cards[j1].y == Cards[1].y && (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[1].y;
					}
					if (Cards[j1].y == Cards[2].y && (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[2].y;
					}
					if (Cards[j1].y == Cards[3].y && (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[3].y;
					}
					if (Cards[j1].y == Cards[4].y && (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[4].y;
					}
					if (Cards[j1].y == Cards[5].y && (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[5].y;
					}
					if (Cards[j1].y == Cards[6].y && (int)Cards[j1].y != n)
					{
						k++;
						n1 += (int)Cards[6].y;
					}
					// A k of 2 or more also accepts a second three of a kind as the pair part. The
					// first qualifying j1 in array order is taken, not the highest.
					if (k >= 2)
					{
						if (Cards[j] == cards1 || Cards[j] == cards2 ||
						    Cards[j1] == cards1 || Cards[j1] == cards2)
						{
							Win = true;
							winstext.text = "Full House";
							mass.x = 6;
							// Example: three kings (11) and two fours (2) give y = 33 + 4 = 37.
							mass.y +=  n1;
							break;
						}
					}
				}

			}
			if (Win == true)
			{
				break;
			}
		}
	}
	/// <summary>
	/// Four cards of card j's rank, accepted when any of the four is a hole card, since j visits
	/// each one. Four aces (12) give y = 48.
	/// </summary>
	public void Four_of_a_Kind () {
		for(int j = 0; j < 7; j ++)
		{ 
			k = 0;
			mass = new Vector2 (0,0);
			if (Cards[j].y == Cards[0].y)
			{
				k++;
				mass.y += Cards[0].y;
			}
			if (Cards[j].y == Cards[1].y)
			{
				k++;
				mass.y += Cards[1].y;
			}
			if (Cards[j].y == Cards[2].y)
			{
				k++;
				mass.y += Cards[2].y;
			}
			if (Cards[j].y == Cards[3].y)
			{
				k++;
				mass.y += Cards[3].y;
			}
			if (Cards[j].y == Cards[4].y)
			{
				k++;
				mass.y += Cards[4].y;
			}
			if (Cards[j].y == Cards[5].y)
			{
				k++;
				mass.y += Cards[5].y;
			}
			if (Cards[j].y == Cards[6].y)
			{
				k++;
				mass.y += Cards[6].y;
			}
			if (k >= 4)
			{
				if (Cards[j] == cards1 || Cards[j] == cards2)
				{
					Win = true;
					winstext.text = "Four of\na Kind";
					mass.x = 7;
					j = 8;
				}
			}
		}
	}
}
