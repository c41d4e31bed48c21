/*
 * Runs a five-seat card game with blinds of 5 and 10 and five shared cards dealt three, one and
 * one, as a state machine held in GameState. Update turns frame time into fixed logic ticks that
 * call UpdateLogic, and it also handles the human seat's button presses, which pass the turn on
 * and call Refer47. The first hand opens at state 0 to pick a dealer. Every hand then runs 2
 * blinds, 3 deal, 4 betting turns, 5 collecting bets into bankS, and 6 shared cards back to 4.
 * After the fourth collection come 7 showdown, 8 pause, and then 1 reset or 9 end. The seat flags
 * activ, start, Out and Dealer carry the turn from one tick to the next.
 */
using UnityEngine;

public class Game : MonoBehaviour
{
	/// <summary>
	/// One hand value per seat in seat order you, melissa, laura, sydney, kelly. Identification
	/// rebuilds it and sorts it so that Win[4] holds the best, and a folded seat is entered as
	/// (-1,-1).
	/// </summary>
	public Vector2[] Win;
    public Player you;
    public AiPlayer melissa;
    public AiPlayer laura;
    public AiPlayer sydney;
	public AiPlayer kelly;
	
	/// <summary>
	/// Card source. Deal1 to Deal3 read one card per _Deal call as x = suit index 0 to 3 and y =
	/// rank index 0 to 12, and state 1 calls DelCard before each new hand.
	/// </summary>
	public datas.Data data;
	public bool deals;
	
	/// <summary>
	/// Scene objects of the five shared cards, created by Deal1 to Deal3 and destroyed when state 1
	/// starts the next hand.
	/// </summary>
	public GameObject card1_go;
	public GameObject card2_go;
	public GameObject card3_go;
	public GameObject card4_go;
	public GameObject card5_go;
	
	/// <summary>
	/// Values of the shared cards as last dealt. State 1 destroys their objects but leaves these
	/// values until the next deal overwrites them.
	/// </summary>
	public static Vector2 card1;
	public static Vector2 card2;
	public static Vector2 card3;
	public static Vector2 card4;
	public static Vector2 card5;
	
	/// <summary>
	/// Scratch prefab name built per card in Deal1 to Deal3: the suit assignment restarts it and
	/// the rank suffix is appended.
	/// </summary>
	public string name;
	
    /// <summary>
    /// Table positions of the five shared cards along one row at height y; every card is placed at
    /// z = -6.
    /// </summary>
    public float x1;
    public float x2;
    public float x3;
    public float x4;
    public float x5;
    public float y;
	
	public ScreenFader screenFader;
	public AudioClip Butt;

    /// <summary>
    /// help flips on each press of help_bt, and raise is set by the raise button. exit is set when
    /// the game ends in state 8, and the next time state 1 runs it restores every stack to 2000.
    /// </summary>
    public static bool help;
    public static bool raise;
    public static bool exit;

    /// <summary>
    /// Action offers for the human seat, set in state 4 on its turn from its cash and the bet to
    /// match. Any of its all-in, check, call or fold presses clears all of them together.
    /// </summary>
    public static bool shiftF;
    public static bool shiftRA;
    public static bool shiftA;
    public static bool shiftCH;
    public static bool shiftC;
	
	public AudioClip Rais;
	public AudioClip Bank;
	public AudioClip Fold;
	public AudioClip Check;
	
	/// <summary>
	/// Bet that _Refer compares the other seats against, taken from the first seat still in that
	/// has cash.
	/// </summary>
	public int refer;
	
	public GameObject bankChip;
	public TextMesh bankCash;
	/// <summary>
	/// Pot total. State 5 adds each round's bets to it, Identification pays it out and leaves it at
	/// 0, and _Bank shows it every frame.
	/// </summary>
	public static int bankS;
	
	/// <summary>
	/// Scratch amount. It holds the chips moved by the latest computer or human call or raise, the
	/// bet to match on the human's turn, and in Identification the count of seats sharing the
	/// remainder.
	/// </summary>
	public int k;
	/// <summary>
	/// Number of seats tied for the best hand, counted in Identification. It is at least 1, since
	/// Win[4] equals itself.
	/// </summary>
	public int kw;
	/// <summary>
	/// Shortfall of a call that the stack could not cover. It is added to the seat's cashD only
	/// once that seat's cash is 0.
	/// </summary>
	public int kD;
	
	public bool bank;
	
	/// <summary>
	/// Tick counter for the pauses in state 1 (three ticks) and state 8 (six ticks), reset to 0
	/// when each pause ends.
	/// </summary>
	public int t;
	/// <summary>
	/// Seats taking part in the hand: counted in state 2, lowered by each fold and recounted after
	/// showdown. A computer seat folds only while more than 3 remain, and state 8 ends the game
	/// below 3.
	/// </summary>
	public static int players;
    /// <summary>
    /// Step of the hand machine run by UpdateLogic. Refer47 and _Refer move it to 5 when a betting
    /// round closes.
    /// </summary>
    public static int GameState;
    /// <summary>
    /// Betting round within the hand: 0 before any shared card, 1 after three, 2 after the fourth
    /// and 3 after the fifth. State 5 advances it and wraps it to 0 for showdown.
    /// </summary>
    public static int GameSt;

    /// <summary>
    /// Milliseconds of frame time not yet spent on logic ticks.
    /// </summary>
    private float ellipsedTime;
    public float timeStep;

    private void Awake()
    {
        // 1000/1.5 = 666.67 ms per tick, so the game logic runs 1.5 steps a second whatever the
        // frame rate.
        timeStep = 1000f/1.5f;
        // Both counters start at 0, so the first tick picks a dealer in state 0 and the first
        // betting round counts as round 0.
        GameState = 0;
        GameSt = 0;
    }

    public void UpdateLogic()
    {	
        if (GameState == 0)
        {
            // A float in 0..4 rounded to the nearest integer. The values 0 and 4 each cover half a
            // unit and 1 to 3 a full unit, so the end seats are picked with odds 1/8 and the
            // middle ones with odds 1/4.
            int chance = Mathf.RoundToInt(Random.Range(0f, 4f));
            
			if (chance == 0)
                you.Dealer = true;
			else if (chance == 1)
                melissa.Dealer = true;
			else if (chance == 2)
                laura.Dealer = true;
			else if (chance == 3)
                sydney.Dealer = true;
			else if (chance == 4)
                kelly.Dealer = true;
			
			// The first hand has nothing to clean up, so state 1 is skipped.
			GameState = 2;
        }
		else if (GameState == 1)
        {
            // Clean-up runs on the first tick of state 1 only. The next two ticks just count t up
            // to 2, a pause of about 2 s before the blinds are posted.
            if (t == 0)
			{
				// After a finished game every stack restarts at 2000, and the pot is emptied. Five
				// stacks of 2000 make the 10000 total that Identification works from.
				if (exit)
				{
					you.cash = 2000;
					melissa.cash = 2000;
					laura.cash = 2000;
					sydney.cash = 2000;
					kelly.cash = 2000;
					
	                exit = false;
					
            		you.cashD = 0;
            		melissa.cashD = 0;
            		laura.cashD = 0;
            		sydney.cashD = 0;
            		kelly.cashD = 0;
					
					bankS = 0;
				}
				
				// Shortfalls belong to one hand only and are cleared on every new hand.
				you.cashD = 0;
            	melissa.cashD = 0;
            	laura.cashD = 0;
            	sydney.cashD = 0;
            	kelly.cashD = 0;
				
				melissa.back_face.renderer.enabled = false;
				laura.back_face.renderer.enabled = false;
				sydney.back_face.renderer.enabled = false;
				kelly.back_face.renderer.enabled = false;
				
				data.DelCard();
				
				// The human seat is dealt on every hand, so its card objects are destroyed without
				// a check.
				Object.Destroy(you.cards1_go.gameObject);
				Object.Destroy(you.cards2_go.gameObject);
				
				// A computer seat that sat the last hand out was dealt no cards; its old ones are
				// already gone.
				if (melissa.cards1_go) Object.Destroy(melissa.cards1_go.gameObject);
				if (melissa.cards2_go) Object.Destroy(melissa.cards2_go.gameObject);
				
				if (laura.cards1_go) Object.Destroy(laura.cards1_go.gameObject);
				if (laura.cards2_go) Object.Destroy(laura.cards2_go.gameObject);
				
				if (sydney.cards1_go) Object.Destroy(sydney.cards1_go.gameObject);
				if (sydney.cards2_go) Object.Destroy(sydney.cards2_go.gameObject);
				
				if (kelly.cards1_go) Object.Destroy(kelly.cards1_go.gameObject);
				if (kelly.cards2_go) Object.Destroy(kelly.cards2_go.gameObject);
				
				// Every shared card object is destroyed here; the deals in state 6 create new
				// ones.
				Object.Destroy(card1_go.gameObject);
				Object.Destroy(card2_go.gameObject);
				Object.Destroy(card3_go.gameObject);
				Object.Destroy(card4_go.gameObject);
				Object.Destroy(card5_go.gameObject);
				
				// Turn, round-start, win and payout flags are cleared for the new hand.
				you.activ = false;
				melissa.activ = false;
				laura.activ = false;
				sydney.activ = false;
				kelly.activ = false;
				
				you.start = false;
				melissa.start = false;
				laura.start = false;
				sydney.start = false;
				kelly.start = false;
				
				you.Win = false;
				melissa.Win = false;
				laura.Win = false;
				sydney.Win = false;
				kelly.Win = false;
				
				// The human is always back in; only computer seats sit a hand out.
				you.Out = false;
				
				// A computer seat with no cash sits the whole hand out, and OutEnd marks this. A
				// fold sets only Out, which lets Identification tell busted seats from folded
				// ones.
				if (melissa.cash <= 0)
				{
					melissa.Out = true;
					melissa.OutEnd = true;
				}
				else
				{
					melissa.Out = false;
					melissa.OutEnd = false;
				}
				if (laura.cash <= 0)
				{
					laura.Out = true;
					laura.OutEnd = true;
				}
				else
				{
					laura.Out = false;
					laura.OutEnd = false;
				}
				if (sydney.cash <= 0)
				{
					sydney.Out = true;
					sydney.OutEnd = true;
				}
				else
				{
					sydney.Out = false;
					sydney.OutEnd = false;
				}
				if (kelly.cash <= 0)
				{
					kelly.Out = true;
					kelly.OutEnd = true;
				}
				else
				{
					kelly.Out = false;
					kelly.OutEnd = false;
				}
				
				you.bankWin = false;
				melissa.bankWin = false;
				laura.bankWin = false;
				sydney.bankWin = false;
				kelly.bankWin = false;
				
				// The dealer mark moves to the next seat in the order you, melissa, laura, sydney,
				// kelly that is not out, wrapping round; if none qualifies it stays put. Example:
				// laura deals and sydney is busted, so kelly deals next.
				if (you.Dealer)
				{
					if (!melissa.Out) { you.Dealer = false; melissa.Dealer = true; }
					else if (!laura.Out) { you.Dealer = false; laura.Dealer = true; }
					else if (!sydney.Out) { you.Dealer = false; sydney.Dealer = true; }
					else if (!kelly.Out) { you.Dealer = false; kelly.Dealer = true; }
				}
				else if (melissa.Dealer)
				{
					if (!laura.Out) { melissa.Dealer = false; laura.Dealer = true; }
					else if (!sydney.Out) { melissa.Dealer = false; sydney.Dealer = true; }
					else if (!kelly.Out) { melissa.Dealer = false; kelly.Dealer = true; }
					else if (!you.Out) { melissa.Dealer = false; you.Dealer = true; }
				}
				else if (laura.Dealer)
				{
					if (!sydney.Out) { laura.Dealer = false; sydney.Dealer = true; }
					else if (!kelly.Out) { laura.Dealer = false; kelly.Dealer = true; }
					else if (!you.Out) { laura.Dealer = false; you.Dealer = true; }
					else if (!melissa.Out) { laura.Dealer = false; melissa.Dealer = true; }
				}
				else if (sydney.Dealer)
				{
					if (!kelly.Out) { sydney.Dealer = false; kelly.Dealer = true; }
					else if (!you.Out) { sydney.Dealer = false; you.Dealer = true; }
					else if (!melissa.Out) { sydney.Dealer = false; melissa.Dealer = true; }
					else if (!laura.Out) { sydney.Dealer = false; laura.Dealer = true; }
				}
				else if (kelly.Dealer)
				{
					if (!you.Out) { kelly.Dealer = false; you.Dealer = true; }
					else if (!melissa.Out) { kelly.Dealer = false; melissa.Dealer = true; }
					else if (!laura.Out) { kelly.Dealer = false; laura.Dealer = true; }
					else if (!sydney.Out) { kelly.Dealer = false; sydney.Dealer = true; }
				}
			}
            if (t == 2)
            {
                t = 0;
                GameState = 2;
            }
            else t += 1;
        }
        else if (GameState == 2)
        {
			// you.Out is false after state 1, so this sets players to 1, and each computer seat
			// still in adds one; with all five in the count is 5.
			if (!you.Out)
			{
				players = 1;
			}
			if (!melissa.Out)
			{
		        players += 1;
			}
			if (!laura.Out)
			{
		        players += 1;
			}
			if (!sydney.Out)
			{
		        players += 1;
			}
			if (!kelly.Out)
			{
		        players += 1;
			}
			
            // Small blind of 5, taken from the nearest seat after the dealer that is in. A stack
            // under 5 goes in whole and the missing part is kept as cashD: cash 3 gives raise 3,
            // cashD 2, cash 0.
            if (you.Dealer)
            {
				if (!melissa.Out)
				{
	                if (melissa.cash >= 5)
	                {
	                    melissa.raise = 5;
	                    melissa.cash -= melissa.raise;
	                }
	                else
	                {
	                    melissa.raise = melissa.cash;
						melissa.cashD = 5 - melissa.cash;
						melissa.cash = 0;
	                }
				}
				else if (!laura.Out)
				{
	                if (laura.cash >= 5)
	                {
	                    laura.raise = 5;
	                    laura.cash -= laura.raise;
	                }
	                else
	                {
	                    laura.raise = laura.cash;
						laura.cashD = 5 - laura.cash;
						laura.cash = 0;
	                }
				}
				else if (!sydney.Out)
				{
	                if (sydney.cash >= 5)
	                {
	                    sydney.raise = 5;
	                    sydney.cash -= sydney.raise;
	                }
	                else
	                {
	                    sydney.raise = sydney.cash;
						sydney.cashD = 5 - sydney.cash;
						sydney.cash = 0;
	                }
				}
				
				// Big blind of 10, taken from the next seat that has posted nothing, tested by
				// raise and cashD both being 0; this is why the small-blind seat is passed over. A
				// short stack is handled as for the small blind.
				if (!laura.Out && laura.raise == 0 && laura.cashD == 0)
				{
	                if (laura.cash >= 10)
	                {
	                    laura.raise = 10;
	                    laura.cash -= laura.raise;
	                }
	                else
	                {
	                    laura.raise = laura.cash;
						laura.cashD = 10 - laura.cash;
						laura.cash = 0;
	                }
				}
				else if (!sydney.Out && sydney.raise == 0 && sydney.cashD == 0)
				{
	                if (sydney.cash >= 10)
	                {
	                    sydney.raise = 10;
	                    sydney.cash -= sydney.raise;
	                }
	                else
	                {
	                    sydney.raise = sydney.cash;
						sydney.cashD = 10 - sydney.cash;
						sydney.cash = 0;
	                }
				}
				else if (!kelly.Out && kelly.raise == 0 && kelly.cashD == 0)
				{
	                if (kelly.cash >= 10)
	                {
	                    kelly.raise = 10;
	                    kelly.cash -= kelly.raise;
	                }
	                else
	                {
	                    kelly.raise = kelly.cash;
						kelly.cashD = 10 - kelly.cash;
						kelly.cash = 0;
	                }
				}
				
				// The turn goes to the next seat that posted no blind. start marks it as the seat
				// that opened the round, so Refer47 can tell when the turn has come back to it.
				if (!sydney.Out && sydney.raise == 0 && sydney.cashD == 0)
				{
					sydney.start = true;
		            sydney.activ = true;
		        }
		        else if (!kelly.Out && kelly.raise == 0 && kelly.cashD == 0)
				{
					kelly.start = true;
		            kelly.activ = true;
		        }
				else if (!you.Out && you.raise == 0 && you.cashD == 0)
				{
					you.start = true;
		            you.activ = true;
		        }
				
				audio.PlayOneShot(Rais);
            }
            else if (melissa.Dealer)
            {
				if (!laura.Out)
				{
	                if (laura.cash >= 5)
	                {
	                    laura.raise = 5;
	                    laura.cash -= laura.raise;
	                }
	                else
	                {
	                    laura.raise = laura.cash;
						laura.cashD = 5 - laura.cash;
						laura.cash = 0;
	                }
				}
				else if (!sydney.Out)
				{
	                if (sydney.cash >= 5)
	                {
	                    sydney.raise = 5;
	                    sydney.cash -= sydney.raise;
	                }
	                else
	                {
	                    sydney.raise = sydney.cash;
						sydney.cashD = 5 - sydney.cash;
						sydney.cash = 0;
	                }
				}
				else if (!kelly.Out)
				{
	                if (kelly.cash >= 5)
	                {
	                    kelly.raise = 5;
	                    kelly.cash -= kelly.raise;
	                }
	                else
	                {
	                    kelly.raise = kelly.cash;
						kelly.cashD = 5 - kelly.cash;
						kelly.cash = 0;
	                }
				}
				
				if (!sydney.Out && sydney.raise == 0 && sydney.cashD == 0)
				{
	                if (sydney.cash >= 10)
	                {
	                    sydney.raise = 10;
	                    sydney.cash -= sydney.raise;
	                }
	                else
	                {
	                    sydney.raise = sydney.cash;
						sydney.cashD = 10 - sydney.cash;
						sydney.cash = 0;
	                }
				}
				else if (!kelly.Out && kelly.raise == 0 && kelly.cashD == 0)
				{
	                if (kelly.cash >= 10)
	                {
	                    kelly.raise = 10;
	                    kelly.cash -= kelly.raise;
	                }
	                else
	                {
	                    kelly.raise = kelly.cash;
						kelly.cashD = 10 - kelly.cash;
						kelly.cash = 0;
	                }
				}
				else if (!you.Out && you.raise == 0 && you.cashD == 0)
				{
	                if (you.cash >= 10)
	                {
	                    you.raise = 10;
	                    you.cash -= you.raise;
	                }
	                else
	                {
	                    you.raise = you.cash;
						you.cashD = 10 - you.cash;
						you.cash = 0;
	                }
				}
				
				if (!kelly.Out && kelly.raise == 0 && kelly.cashD == 0)
				{
					kelly.start = true;
		            kelly.activ = true;
		        }
		        else if (!you.Out && you.raise == 0 && you.cashD == 0)
				{
					you.start = true;
		            you.activ = true;
		        }
				else if (!melissa.Out && melissa.raise == 0 && melissa.cashD == 0)
				{
					melissa.start = true;
					melissa.activ = true;
				}
				
				audio.PlayOneShot(Rais);
            }
            else if (laura.Dealer)
            {
				if (!sydney.Out)
				{
	                if (sydney.cash >= 5)
	                {
	                    sydney.raise = 5;
	                    sydney.cash -= sydney.raise;
	                }
	                else
	                {
	                    sydney.raise = sydney.cash;
						sydney.cashD = 5 - sydney.cash;
						sydney.cash = 0;
	                }
				}
				else if (!kelly.Out)
				{
	                if (kelly.cash >= 5)
	                {
	                    kelly.raise = 5;
	                    kelly.cash -= kelly.raise;
	                }
	                else
	                {
	                    kelly.raise = kelly.cash;
						kelly.cashD = 5 - kelly.cash;
						kelly.cash = 0;
	                }
				}
				else if (!you.Out)
				{
	                if (you.cash >= 5)
	                {
	                    you.raise = 5;
	                    you.cash -= you.raise;
	                }
	                else
	                {
	                    you.raise = you.cash;
						you.cashD = 5 - you.cash;
						you.cash = 0;
	                }
				}
				
				if (!kelly.Out && kelly.raise == 0 && kelly.cashD == 0)
				{
	                if (kelly.cash >= 10)
	                {
	                    kelly.raise = 10;
	                    kelly.cash -= kelly.raise;
	                }
	                else
	                {
	                    kelly.raise = kelly.cash;
						kelly.cashD = 10 - kelly.cash;
						kelly.cash = 0;
	                }
				}
				else if (!you.Out && you.raise == 0 && you.cashD == 0)
				{
	                if (you.cash >= 10)
	                {
	                    you.raise = 10;
	                    you.cash -= you.raise;
	                }
	                else
	                {
	                    you.raise = you.cash;
						you.cashD = 10 - you.cash;
						you.cash = 0;
	                }
				}
				else if (!melissa.Out && melissa.raise == 0 && melissa.cashD == 0)
				{
	                if (melissa.cash >= 10)
	                {
	                    melissa.raise = 10;
	                    melissa.cash -= melissa.raise;
	                }
	                else
	                {
	                    melissa.raise = melissa.cash;
						melissa.cashD = 10 - melissa.cash;
						melissa.cash = 0;
	                }
				}
				
				if (!you.Out && you.raise == 0 && you.cashD == 0)
				{
					you.start = true;
		            you.activ = true;
		        }
		        else if (!melissa.Out && melissa.raise == 0 && melissa.cashD == 0)
				{
					melissa.start = true;
					melissa.activ = true;
				}
				else if (!laura.Out && laura.raise == 0 && laura.cashD == 0)
				{
					laura.start = true;
					laura.activ = true;
				}
				
				audio.PlayOneShot(Rais);
            }
            else if (sydney.Dealer)
            {
				if (!kelly.Out)
				{
	                if (kelly.cash >= 5)
	                {
	                    kelly.raise = 5;
	                    kelly.cash -= kelly.raise;
	                }
	                else
	                {
	                    kelly.raise = kelly.cash;
						kelly.cashD = 5 - kelly.cash;
						kelly.cash = 0;
	                }
				}
				else if (!you.Out)
				{
	                if (you.cash >= 5)
	                {
	                    you.raise = 5;
	                    you.cash -= you.raise;
	                }
	                else
	                {
	                    you.raise = you.cash;
						you.cashD = 5 - you.cash;
						you.cash = 0;
	                }
				}
				else if (!melissa.Out)
				{
	                if (melissa.cash >= 5)
	                {
	                    melissa.raise = 5;
	                    melissa.cash -= melissa.raise;
	                }
	                else
	                {
	                    melissa.raise = melissa.cash;
						melissa.cashD = 5 - melissa.cash;
						melissa.cash = 0;
	                }
				}
				
				if (!you.Out && you.raise == 0 && you.cashD == 0)
				{
	                if (you.cash >= 10)
	                {
	                    you.raise = 10;
	                    you.cash -= you.raise;
	                }
	                else
	                {
	                    you.raise = you.cash;
						you.cashD = 10 - you.cash;
						you.cash = 0;
	                }
				}
				else if (!melissa.Out && melissa.raise == 0 && melissa.cashD == 0)
				{
	                if (melissa.cash >= 10)
	                {
	                    melissa.raise = 10;
	                    melissa.cash -= melissa.raise;
	                }
	                else
	                {
	                    melissa.raise = melissa.cash;
						melissa.cashD = 10 - melissa.cash;
						melissa.cash = 0;
	                }
				}
				else if (!laura.Out && laura.raise == 0 && laura.cashD == 0)
				{
	                if (laura.cash >= 10)
	                {
	                    laura.raise = 10;
	                    laura.cash -= laura.raise;
	                }
	                else
	                {
	                    laura.raise = laura.cash;
						laura.cashD = 10 - laura.cash;
						laura.cash = 0;
	                }
				}
				
				if (!melissa.Out && melissa.raise == 0 && melissa.cashD == 0)
				{
					melissa.start = true;
					melissa.activ = true;
				}
				else if (!laura.Out && laura.raise == 0 && laura.cashD == 0)
				{
					laura.start = true;
					laura.activ = true;
				}
				else if (!sydney.Out && sydney.raise == 0 && sydney.cashD == 0)
				{
					sydney.start = true;
					sydney.activ = true;
				}
				
				audio.PlayOneShot(Rais);
            }
            else if (kelly.Dealer)
            {
				if (!you.Out)
				{
	                if (you.cash >= 5)
	                {
	                    you.raise = 5;
	                    you.cash -= you.raise;
	                }
	                else
	                {
	                    you.raise = you.cash;
						you.cashD = 5 - you.cash;
						you.cash = 0;
	                }
				}
				else if (!melissa.Out)
				{
	                if (melissa.cash >= 5)
	                {
	                    melissa.raise = 5;
	                    melissa.cash -= melissa.raise;
	                }
	                else
	                {
	                    melissa.raise = melissa.cash;
						melissa.cashD = 5 - melissa.cash;
						melissa.cash = 0;
	                }
				}
				else if (!laura.Out)
				{
	                if (laura.cash >= 5)
	                {
	                    laura.raise = 5;
	                    laura.cash -= laura.raise;
	                }
	                else
	                {
	                    laura.raise = laura.cash;
						laura.cashD = 5 - laura.cash;
						laura.cash = 0;
	                }
				}
				
				if (!melissa.Out && melissa.raise == 0 && melissa.cashD == 0)
				{
	                if (melissa.cash >= 10)
	                {
	                    melissa.raise = 10;
	                    melissa.cash -= melissa.raise;
	                }
	                else
	                {
	                    melissa.raise = melissa.cash;
						melissa.cashD = 10 - melissa.cash;
						melissa.cash = 0;
	                }
				}
				else if (!laura.Out && laura.raise == 0 && laura.cashD == 0)
				{
	                if (laura.cash >= 10)
	                {
	                    laura.raise = 10;
	                    laura.cash -= laura.raise;
	                }
	                else
	                {
	                    laura.raise = laura.cash;
						laura.cashD = 10 - laura.cash;
						laura.cash = 0;
	                }
				}
				else if (!sydney.Out && sydney.raise == 0 && sydney.cashD == 0)
				{
	                if (sydney.cash >= 10)
	                {
	                    sydney.raise = 10;
	                    sydney.cash -= sydney.raise;
	                }
	                else
	                {
	                    sydney.raise = sydney.cash;
						sydney.cashD = 10 - sydney.cash;
						sydney.cash = 0;
	                }
				}
				
				if (!laura.Out && laura.raise == 0 && laura.cashD == 0)
				{
					laura.start = true;
					laura.activ = true;
				}
				else if (!sydney.Out && sydney.raise == 0 && sydney.cashD == 0)
				{
					sydney.start = true;
					sydney.activ = true;
				}
				else if (!kelly.Out && kelly.raise == 0 && kelly.cashD == 0)
				{
					kelly.start = true;
					kelly.activ = true;
				}
				
				audio.PlayOneShot(Rais);
            }
			
            GameState = 3;
        }
        else if (GameState == 3)
        {
			// Cards are dealt only to seats still in, and only their face-down backs are shown;
			// state 1 hid every back at the start of the hand.
			if (!you.Out)
			{
	            you.DealPlayer();
			}
			if (!melissa.Out)
			{
	            melissa.DealAiPlayer();
            }
			if (!laura.Out)
			{
	            laura.DealAiPlayer();
            }
			if (!sydney.Out)
			{
	            sydney.DealAiPlayer();
            }
			if (!kelly.Out)
			{
	            kelly.DealAiPlayer();
            }
			
			if (!melissa.Out)
			{
            	melissa.back_face.renderer.enabled = true;
			}
			if (!laura.Out)
			{
            	laura.back_face.renderer.enabled = true;
			}
			if (!sydney.Out)
			{
            	sydney.back_face.renderer.enabled = true;
			}
			if (!kelly.Out)
			{
            	kelly.back_face.renderer.enabled = true;
			}
            GameState = 4;
        }
        else if (GameState == 4)
        {
            // One seat acts per tick: the first seat in order whose activ flag is set. The human
            // seat acts through Update, so on its turn this tick only sets its offers and waits.
            if (you.activ)
            {
				if (!you.Out)
				{
					// The bet to match is read from the last seat, in the order kelly, sydney,
					// laura, melissa, that is still in.
					if (!kelly.Out)
						k = kelly.raise;
					else if (!sydney.Out)
						k = sydney.raise;
					else if (!laura.Out)
						k = laura.raise;
					else if (!melissa.Out)
						k = melissa.raise;
					
	                // Example: with k = 10, own bet 5 and cash 100, shiftC is set; an own bet of
	                // 10, or cash 0, sets shiftCH instead. Fold is always offered, all-in and
	                // raise only when there is cash.
	                if (k > 0 &&
		                you.raise != k &&
		                you.cash > 0) shiftC = true;
					
					else if (you.raise == k ||
		                    you.cash == 0) shiftCH = true;
					
					if (you.cash > 0) shiftA = true;
					
					shiftF = true;
					if (you.cash > 0) shiftRA = true;
				}
            }
            else if (melissa.activ)
			{
				if (!melissa.Out)
				{
					// Rounded over 0..2, the roll folds with odds 1/4, calls with 1/2 and raises
					// with 1/4. A seat with no cash rolls over 0..1 and folds or calls at 1/2
					// each.
					int chance;
					if  (melissa.cash != 0) chance = Mathf.RoundToInt(Random.Range(0f, 2f));
					else chance = Mathf.RoundToInt(Random.Range(0f, 1f));
					
	                // With three or fewer seats left, a fold roll becomes a call.
	                if (chance == 0 && players <= 3)
	                {
	                    chance = 1;
	                }
					
	                // k and kD are cleared so that a fold moves no chips and a call records only
	                // its own shortfall.
	                k = 0;
	                kD = 0;
	                if (chance == 0)
	                {
	                    melissa.Out = true;
	                    audio.PlayOneShot(Fold);
						players--;
	                }
	                else if (chance == 1)
	                {
						// p is the highest bet among seats still in, this seat included, the same
						// value that HighestBet returns.
						int p = 0;
						
						if (you.raise > p && !you.Out) {
							p = you.raise;
						}
						if (melissa.raise > p && !melissa.Out) {
						    p = melissa.raise;
						}
						if (laura.raise > p && !laura.Out) {
						    p = laura.raise;
						}
						if (sydney.raise > p && !sydney.Out) {
						    p = sydney.raise;
						}
						if (kelly.raise > p && !kelly.Out) {
						    p = kelly.raise;
						}
						
	                    // A stack that cannot reach p goes in whole: bet 10, cash 50 and p 100
	                    // give bet 60, k 50, kD 40 and cash 0. Otherwise k is the gap, which is 0
	                    // when the bets are already level.
	                    if (p > melissa.cash)
	                    {
	                        melissa.raise += melissa.cash;
	                        k = melissa.cash;
							kD = p - melissa.raise;
	                    }
	                    else
	                    {
	                        k = p - melissa.raise;
	                        melissa.raise = p;
	                    }
	                    melissa.cash -= k;
						
						// The shortfall is kept only when the stack is empty, so that
						// Identification can cut this seat's share of the pot.
						if (melissa.cash <= 0) melissa.cashD += kD;
						
						// A call that moves chips sounds as a bet; a zero call is a check.
						if (k != 0) audio.PlayOneShot(Rais);
						else audio.PlayOneShot(Check);
	                }
	                else if (chance == 2)
	                {
						// In a raise, a 1 on a 0..4 roll after the opening round bets cash/5 in
						// units of 5, which is the whole stack rounded down to 5. Otherwise the
						// unit count is drawn from the gap to a reference seat.
						chance = Mathf.RoundToInt(Random.Range(0f, 4f));
						
						if (chance == 1 && GameSt != 0) k = melissa.cash/5;
						else {
							// The reference is the nearest seat before this one, going back round
							// the table, that is still in. Example: you bet 10 and melissa 5, so
							// the draw spans 1 to 11 units, that is 5 to 55 chips. If no reference
							// seat is in, k stays 0.
							if (!you.Out) k = Mathf.RoundToInt(Random.Range(((float)you.raise - (float)melissa.raise)/5f, 10f + ((float)you.raise - (float)melissa.raise)/5f));
							else if (!kelly.Out) k = Mathf.RoundToInt(Random.Range(((float)kelly.raise - (float)melissa.raise)/5f, 10f + ((float)kelly.raise - (float)melissa.raise)/5f));
							else if (!sydney.Out) k = Mathf.RoundToInt(Random.Range(((float)sydney.raise - (float)melissa.raise)/5f, 10f + ((float)sydney.raise - (float)melissa.raise)/5f));
							else if (!laura.Out) k = Mathf.RoundToInt(Random.Range(((float)laura.raise - (float)melissa.raise)/5f, 10f + ((float)laura.raise - (float)melissa.raise)/5f));
						}
						
						// Units become chips here. A negative draw, possible when this seat leads
						// its reference, is lifted to the call just below.
						k = k*5;
						
						// A draw short of the call to the highest bet still in is raised to that
						// call, so a raise never falls below the call nor takes chips back.
						int p = HighestBet();
						if (k < p - melissa.raise) k = p - melissa.raise;
						
						// Capping at the stack turns a raise larger than the cash into an all-in;
						// no cashD is recorded here.
						if (k > melissa.cash) k = melissa.cash;
						melissa.raise += k; melissa.cash -= k;
						
						audio.PlayOneShot(Rais);
	                }
				}
			}
            else if (laura.activ)
			{
				// Same turn logic as melissa's seat, applied to laura's stack and bet.
				if (!laura.Out)
				{
					int chance;
					if  (laura.cash != 0) chance = Mathf.RoundToInt(Random.Range(0f, 2f));
					else chance = Mathf.RoundToInt(Random.Range(0f, 1f));
					
	                if (chance == 0 && players <= 3)
	                {
	                    chance = 1;
	                }
					
	                k = 0;
	                kD = 0;
	                if (chance == 0)
	                {
	                    laura.Out = true;
	                    audio.PlayOneShot(Fold);
						players--;
	                }
	                else if (chance == 1)
	                {
						int p = 0;
						
						if (you.raise > p && !you.Out) {
							p = you.raise;
						}
						if (melissa.raise > p && !melissa.Out) {
						    p = melissa.raise;
						}
						if (laura.raise > p && !laura.Out) {
						    p = laura.raise;
						}
						if (sydney.raise > p && !sydney.Out) {
						    p = sydney.raise;
						}
						if (kelly.raise > p && !kelly.Out) {
						    p = kelly.raise;
						}
						
	                    if (p > laura.cash)
	                    {
	                        laura.raise += laura.cash;
	                        k = laura.cash;
							kD = p - laura.raise;
	                    }
	                    else
	                    {
	                        k = p - laura.raise;
	                        laura.raise = p;
	                    }
	                    laura.cash -= k;
						
						if (laura.cash <= 0) laura.cashD += kD;
						
						if (k != 0) audio.PlayOneShot(Rais);
						else audio.PlayOneShot(Check);
	                }
	                else if (chance == 2)
	                {
						chance = Mathf.RoundToInt(Random.Range(0f, 4f));
						
						if (chance == 1 && GameSt != 0) k = laura.cash/5;
						else {
							// Reference seats for laura run melissa, you, kelly, sydney: the
							// nearest still in, going back round the table.
							if (!melissa.Out) k = Mathf.RoundToInt(Random.Range(((float)melissa.raise - (float)laura.raise)/5f, 10f + ((float)melissa.raise - (float)laura.raise)/5f));
							else if (!you.Out) k = Mathf.RoundToInt(Random.Range(((float)you.raise - (float)laura.raise)/5f, 10f + ((float)you.raise - (float)laura.raise)/5f));
							else if (!kelly.Out) k = Mathf.RoundToInt(Random.Range(((float)kelly.raise - (float)laura.raise)/5f, 10f + ((float)kelly.raise - (float)laura.raise)/5f));
							else if (!sydney.Out) k = Mathf.RoundToInt(Random.Range(((float)sydney.raise - (float)laura.raise)/5f, 10f + ((float)sydney.raise - (float)laura.raise)/5f));
						}
						
						k = k*5;
						
						int p = HighestBet();
						if (k < p - laura.raise) k = p - laura.raise;
						
						if (k > laura.cash) k = laura.cash;
						laura.raise += k; laura.cash -= k;
						
						audio.PlayOneShot(Rais);
	                }
				}
			}
            else if (sydney.activ)
			{
				// Same turn logic as melissa's seat, applied to sydney's stack and bet.
				if (!sydney.Out)
				{
					int chance;
					if  (sydney.cash != 0) chance = Mathf.RoundToInt(Random.Range(0f, 2f));
					else chance = Mathf.RoundToInt(Random.Range(0f, 1f));
					
	                if (chance == 0 && players <= 3)
	                {
	                    chance = 1;
	                }
					
	                k = 0;
	                kD = 0;
	                if (chance == 0)
	                {
	                    sydney.Out = true;
	                    audio.PlayOneShot(Fold);
						players--;
	                }
	                else if (chance == 1)
	                {
						int p = 0;
						
						if (you.raise > p && !you.Out) {
							p = you.raise;
						}
						if (melissa.raise > p && !melissa.Out) {
						    p = melissa.raise;
						}
						if (laura.raise > p && !laura.Out) {
						    p = laura.raise;
						}
						if (sydney.raise > p && !sydney.Out) {
						    p = sydney.raise;
						}
						if (kelly.raise > p && !kelly.Out) {
						    p = kelly.raise;
						}
						
	                    if (p > sydney.cash)
	                    {
	                        sydney.raise += sydney.cash;
	                        k = sydney.cash;
							kD = p - sydney.raise;
	                    }
	                    else
	                    {
	                        k = p - sydney.raise;
	                        sydney.raise = p;
	                    }
	                    sydney.cash -= k;
						
						if (sydney.cash <= 0) sydney.cashD += kD;
						
						if (k != 0) audio.PlayOneShot(Rais);
						else audio.PlayOneShot(Check);
	                }
	                else if (chance == 2)
	                {
						chance = Mathf.RoundToInt(Random.Range(0f, 4f));
						
						if (chance == 1 && GameSt != 0) k = sydney.cash/5;
						else {
							// Reference seats for sydney run laura, melissa, you, kelly.
							if (!laura.Out) k = Mathf.RoundToInt(Random.Range(((float)laura.raise - (float)sydney.raise)/5f, 10f + ((float)laura.raise - (float)sydney.raise)/5f));
							else if (!melissa.Out) k = Mathf.RoundToInt(Random.Range(((float)melissa.raise - (float)sydney.raise)/5f, 10f + ((float)melissa.raise - (float)sydney.raise)/5f));
							else if (!you.Out) k = Mathf.RoundToInt(Random.Range(((float)you.raise - (float)sydney.raise)/5f, 10f + ((float)you.raise - (float)sydney.raise)/5f));
							else if (!kelly.Out) k = Mathf.RoundToInt(Random.Range(((float)kelly.raise - (float)sydney.raise)/5f, 10f + ((float)kelly.raise - (float)sydney.raise)/5f));
						}
						
						k = k*5;
						
						int p = HighestBet();
						if (k < p - sydney.raise) k = p - sydney.raise;
						
						if (k > sydney.cash) k = sydney.cash;
						sydney.raise += k; sydney.cash -= k;
						
						audio.PlayOneShot(Rais);
	                }
				}
			}
            else if (kelly.activ)
			{
				// Same turn logic as melissa's seat, applied to kelly's stack and bet.
				if (!kelly.Out)
				{
					int chance;
					if  (kelly.cash != 0) chance = Mathf.RoundToInt(Random.Range(0f, 2f));
					else chance = Mathf.RoundToInt(Random.Range(0f, 1f));
					
	                if (chance == 0 && players <= 3)
	                {
	                    chance = 1;
	                }
					
	                k = 0;
	                kD = 0;
	                if (chance == 0)
	                {
	                    kelly.Out = true;
	                    audio.PlayOneShot(Fold);
						players--;
	                }
	                else if (chance == 1)
	                {
						int p = 0;
						
						if (you.raise > p && !you.Out) {
							p = you.raise;
						}
						if (melissa.raise > p && !melissa.Out) {
						    p = melissa.raise;
						}
						if (laura.raise > p && !laura.Out) {
						    p = laura.raise;
						}
						if (sydney.raise > p && !sydney.Out) {
						    p = sydney.raise;
						}
						if (kelly.raise > p && !kelly.Out) {
						    p = kelly.raise;
						}
						
	                    if (p > kelly.cash)
	                    {
	                        kelly.raise += kelly.cash;
	                        k = kelly.cash;
							kD = p - kelly.raise;
	                    }
	                    else
	                    {
	                        k = p - kelly.raise;
	                        kelly.raise = p;
	                    }
	                    kelly.cash -= k;
						
						if (kelly.cash <= 0) kelly.cashD += kD;
						
						if (k != 0) audio.PlayOneShot(Rais);
						else audio.PlayOneShot(Check);
	                }
	                else if (chance == 2)
	                {
						chance = Mathf.RoundToInt(Random.Range(0f, 4f));
						
						if (chance == 1 && GameSt != 0) k = kelly.cash/5;
						else {
							// Reference seats for kelly run sydney, laura, melissa, you.
							if (!sydney.Out) k = Mathf.RoundToInt(Random.Range(((float)sydney.raise - (float)kelly.raise)/5f, 10f + ((float)sydney.raise - (float)kelly.raise)/5f));
							else if (!laura.Out) k = Mathf.RoundToInt(Random.Range(((float)laura.raise - (float)kelly.raise)/5f, 10f + ((float)laura.raise - (float)kelly.raise)/5f));
							else if (!melissa.Out) k = Mathf.RoundToInt(Random.Range(((float)melissa.raise - (float)kelly.raise)/5f, 10f + ((float)melissa.raise - (float)kelly.raise)/5f));
							else if (!you.Out) k = Mathf.RoundToInt(Random.Range(((float)you.raise - (float)kelly.raise)/5f, 10f + ((float)you.raise - (float)kelly.raise)/5f));
						}
						
						k = k*5;
						
						int p = HighestBet();
						if (k < p - kelly.raise) k = p - kelly.raise;
						
						if (k > kelly.cash) k = kelly.cash;
						kelly.raise += k; kelly.cash -= k;
						
						audio.PlayOneShot(Rais);
	                }
				}
            }
			
			// Once the human has acted, or while it is out, each tick passes the turn with Next
			// and lets Refer47 check whether the round is over. While the human is still to act,
			// nothing advances.
			if (!you.Out)
			{
				if (!you.activ) { Next(); Refer47(); }
			}
			else { Next(); Refer47(); }
        }
        else if (GameState == 5)
        {
        	// Each round's bets move into the pot and every raise returns to 0. Bets in the next
        	// round therefore count from zero, and the blind tests in state 2 see 0 at the start
        	// of a hand.
        	if (GameSt == 0)
        	{
				audio.PlayOneShot(Bank);
				// The first collection assigns rather than adds; Identification always leaves
				// bankS at 0 beforehand.
				bankS = you.raise + melissa.raise + laura.raise + sydney.raise + kelly.raise;
				you.raise = 0;
				melissa.raise = 0;
				laura.raise = 0;
				sydney.raise = 0;
				kelly.raise = 0;
				
				GameState = 6; GameSt = 1;
			}
			else if (GameSt == 1)
			{
				audio.PlayOneShot(Bank);
				bankS += you.raise + melissa.raise + laura.raise + sydney.raise + kelly.raise;
				you.raise = 0;
				melissa.raise = 0;
				laura.raise = 0;
				sydney.raise = 0;
				kelly.raise = 0;
				
				GameState = 6; GameSt = 2;
        	}
			else if (GameSt == 2)
			{
				audio.PlayOneShot(Bank);
				bankS += you.raise + melissa.raise + laura.raise + sydney.raise + kelly.raise;
				you.raise = 0;
				melissa.raise = 0;
				laura.raise = 0;
				sydney.raise = 0;
				kelly.raise = 0;
				
				GameState = 6; GameSt = 3;
			}
			else if (GameSt == 3)
			{
				audio.PlayOneShot(Bank);
				bankS += you.raise + melissa.raise + laura.raise + sydney.raise + kelly.raise;
				you.raise = 0;
				melissa.raise = 0;
				laura.raise = 0;
				sydney.raise = 0;
				kelly.raise = 0;
				
				// After the fourth collection the hand goes to showdown, and GameSt wraps to 0 for
				// the next hand.
				GameState = 7; GameSt = 0;
			}
        }
		else if (GameState == 6)
        {
			// Round 1 deals three shared cards, round 2 the fourth and round 3 the fifth.
			if (GameSt == 1)
			{
				Deal1();
			}
			else if (GameSt == 2)
			{
				Deal2();
			}
			else if (GameSt == 3)
			{
				Deal3();
			}
			
			// The turn restarts at the seat after the dealer, which is marked start even when it
			// is out. State 4 then skips that seat's turn, but the lap still ends when the turn
			// returns to it.
			you.activ = false;
			melissa.activ = false;
			laura.activ = false;
			sydney.activ = false;
			kelly.activ = false;
			
			you.start = false;
			melissa.start = false;
			laura.start = false;
			sydney.start = false;
			kelly.start = false;
			
            if (you.Dealer)
            {
                melissa.start = true;
				melissa.activ = true;
            }
			else if (melissa.Dealer)
			{
                laura.start = true;
				laura.activ = true;
			}
			else if (laura.Dealer)
			{
                sydney.start = true;
				sydney.activ = true;
			}
			else if (sydney.Dealer)
			{
                kelly.start = true;
				kelly.activ = true;
			}
			else if (kelly.Dealer)
			{
                you.start = true;
				you.activ = true;
			}
			
			GameState = 4;
		}
		else if (GameState == 7)
        {
			// The pot is paid out before players is recounted for the next hand.
			Identification();
			
			// Counts the human plus each computer seat with cash; the human's own stack is tested
			// separately in state 8.
			players = 5;
			
			if (melissa.cash == 0) players--;
			if (laura.cash == 0) players--;
			if (sydney.cash == 0) players--;
			if (kelly.cash == 0) players--;
			
			GameState = 8;
		}
        else if (GameState == 8)
        {
            // Six ticks of pause, about 4 s. Then the game ends if the human is broke or fewer
            // than 3 seats are counted; otherwise a new hand starts in state 1.
            if (t == 5)
            {
                t = 0;
                if (you.cash <= 0 || players < 3) { exit = true; GameState = 9; }
                else { GameState = 1; }
            }
            else t += 1;
        }
        else if (GameState == 9)
        {
		}
    }

    private void LateUpdate()
    {
        // UI.ButtonPick is called with 1 here, late in each frame, and with 0 at the start of
        // Update.
        UI.ButtonPick(1);
    }

    private void Update()
    {	
		UI.ButtonPick(0);
		
        // Time.deltaTime is in seconds, so this adds up milliseconds. A 1500 ms frame runs two
        // ticks of 666.67 ms and carries 166.67 ms forward, so slow frames catch up instead of
        // losing steps.
        ellipsedTime += Time.deltaTime * 1000;
        while (ellipsedTime >= timeStep)
        {
            ellipsedTime -= timeStep;
            UpdateLogic();
        }
		// The pot display refreshes every frame, after any ticks have run.
		_Bank();
		
        // Each press is handled once: UI.button is cleared and UI.butt reset to 0 straight after
        // it is read.
        if (UI.button == "help_bt")
        {
            if (UI.butt == 1)
            {
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.butt = 0;
                if (!help) { help = true; }
                else { help = false; }
            }
        }
		else if (UI.button == "raise")
        {
            if (UI.butt == 1)
            {
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.butt = 0;
				
                // Only the flag is set here; no chips move and this method does not pass the turn.
                raise = true;
            }
        }
		else if (UI.button == "all-in")
        {
            if (UI.butt == 1)
            {
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.butt = 0;
                // The whole stack joins the bet with no shortfall recorded. The turn then goes to
                // melissa, and Refer47 checks whether the round has closed.
                you.raise += you.cash;
				you.cash = 0;
				
                shiftF = false;
				shiftRA = false;
				shiftC = false;
				shiftCH = false;
				shiftA = false;
				
                // melissa follows the human in seat order, so the turn moves to her directly, and
                // her branch in state 4 runs on the next tick.
                you.activ = false;
				melissa.activ = true;
				
				Refer47();
            }
        }
		else if (UI.button == "check")
        {
            if (UI.butt == 1)
            {
				audio.PlayOneShot(Check);
				UI.button = null;
				UI.butt = 0;
				
                shiftF = false;
                shiftRA = false;
				shiftC = false;
				shiftCH = false;
				shiftA = false;
				
                you.activ = false;
				melissa.activ = true;
				
				// The shortfall is measured against the last seat, in the order kelly, sydney,
				// laura, melissa, that is still in, and only when that seat's bet exceeds the
				// human's cash. Example: kelly bet 50, human bet 20 and cash 0 give kD 30.
				kD = 0;
				if (!kelly.Out)
				{
					if (kelly.raise > you.cash) kD = kelly.raise - you.raise;
				}
				else if (!sydney.Out)
				{
					if (sydney.raise > you.cash) kD = sydney.raise - you.raise;
				}
				else if (!laura.Out)
				{
					if (laura.raise > you.cash) kD = laura.raise - you.raise;
				}
				else if (!melissa.Out)
				{
					if (melissa.raise > you.cash) kD = melissa.raise - you.raise;
				}
				
				
				// The shortfall counts only once the stack is empty.
				if (you.cash <= 0) you.cashD += kD;
				
				Refer47();
            }
        }
		else if (UI.button == "call")
        {
            if (UI.butt == 1)
            {
				audio.PlayOneShot(Rais);
				UI.button = null;
				UI.butt = 0;
				
				// Same call rule as the computer seats: p is the highest bet still in, and a stack
				// that cannot reach it goes in whole with the gap kept as kD.
				int p = 0;
			
				if (you.raise > p && !you.Out) {
					p = you.raise;
				}
				if (melissa.raise > p && !melissa.Out) {
				    p = melissa.raise;
				}
				if (laura.raise > p && !laura.Out) {
				    p = laura.raise;
				}
				if (sydney.raise > p && !sydney.Out) {
				    p = sydney.raise;
				}
				if (kelly.raise > p && !kelly.Out) {
				    p = kelly.raise;
				}
				
				kD = 0;
                if (p > you.cash)
                {
                    you.raise += you.cash;
                    k = you.cash;
					kD = p - you.raise;
                }
                else
                {
                    k = p - you.raise;
                    you.raise = p;
                }
                you.cash -= k;
				
				if (you.cash <= 0) you.cashD += kD;
				
                shiftF = false;
                shiftRA = false;
				shiftC = false;
				shiftCH = false;
				shiftA = false;
				
                you.activ = false;
				melissa.activ = true;
				
				Refer47();
            }
        }
		else if (UI.button == "fold")
        {
            if (UI.butt == 1)
            {
				audio.PlayOneShot(Fold);
				UI.button = null;
				UI.butt = 0;
				
                shiftF = false;
                shiftRA = false;
				shiftC = false;
				shiftCH = false;
				shiftA = false;
				
				// Folding leaves the chips already bet in raise, so state 5 still sums them into
				// the pot.
				you.Out = true;
				
                you.activ = false;
				melissa.activ = true;
				
				players--;
				
				Refer47();
            }
        }
    }

    public void Identification()
    {
        // Each seat's Check is called before its mass is read into Win.
        you.Check();
        melissa.Check();
        laura.Check();
        sydney.Check();
        kelly.Check();
		
		Win = new Vector2[5];
		
		// A folded seat enters as (-1,-1), below any hand value with x above -1, so it sorts to
		// the low end.
		if (!you.Out) Win[0] = you.mass;
		else Win[0] = new Vector2(-1,-1);
		
		if (!melissa.Out) Win[1] = melissa.mass;
		else Win[1] = new Vector2(-1,-1);
		
		if (!laura.Out) Win[2] = laura.mass;
		else Win[2] = new Vector2(-1,-1);
		
		if (!sydney.Out) Win[3] = sydney.mass;
		else Win[3] = new Vector2(-1,-1);
		
		if (!kelly.Out) Win[4] = kelly.mass;
		else Win[4] = new Vector2(-1,-1);
		
		// Bubble sort by x ascending, five passes over the five entries.
		for (int i=0; i<Win.Length; i++)
        {
            for (int j = 0; j < Win.Length - 1; j++)
            {
                if (Win[j].x > Win[j + 1].x)
                {
                    Vector2 temp = Win[j];
                    Win[j] = Win[j + 1];
                    Win[j + 1] = temp;
                }
            }
        }
		
		// This second pass orders entries of equal x by y, which leaves Win ascending by x and
		// then y, with the best hand in Win[4].
		for (int i=0; i<Win.Length; i++)
        {
            for (int j = 0; j < Win.Length - 1; j++)
            {
                if (Win[j].x == Win[j + 1].x && Win[j].y > Win[j + 1].y)
                {
                    Vector2 temp = Win[j];
                    Win[j] = Win[j + 1];
                    Win[j + 1] = temp;
                }
            }
        }
		
		// Ties with the best hand are the entries equal to Win[4] in both x and y.
		kw = 0;
		
		for (int i=0; i<Win.Length; i++)
        {
			if (Win[i] == Win[4]) kw++;
		}
		
		// Logs the pot before payout, after the winners are paid, and after the remainder is
		// handed out.
		Debug.Log(bankS);
		
		// Each tied winner is paid once, guarded by bankWin, an equal share of the pot as it
		// stood before paying. Their share is reduced by their cashD, so a seat that went in
		// short takes less and the difference stays in bankS.
		int share = bankS/kw;
		// Each pass pays one seat: the first in table order that matches, is still in and is not
		// yet paid, so kw passes pay every tied seat. Example: pot 300 and two tied give a share
		// of 150. One seat with cashD 40 gets 110 and the other 150, leaving 40 in bankS.
		for (int i=0; i<kw; i++)
		{
			if (you.mass == Win[4] && !you.Out && !you.bankWin)
			{
				you.cash += share - you.cashD;
				bankS -= share - you.cashD;
				you.bankWin = true;
			}
			else if (melissa.mass == Win[4] && !melissa.Out && !melissa.bankWin)
			{
				melissa.cash += share - melissa.cashD;
				bankS -= share - melissa.cashD;
				melissa.bankWin = true;
			}
			else if (laura.mass == Win[4] && !laura.Out && !laura.bankWin)
			{
				laura.cash += share - laura.cashD;
				bankS -= share - laura.cashD;
				laura.bankWin = true;
			}
			else if (sydney.mass == Win[4] && !sydney.Out && !sydney.bankWin)
			{
				sydney.cash += share - sydney.cashD;
				bankS -= share - sydney.cashD;
				sydney.bankWin = true;
			}
			else if (kelly.mass == Win[4] && !kelly.Out && !kelly.bankWin)
			{
				kelly.cash += share - kelly.cashD;
				bankS -= share - kelly.cashD;
				kelly.bankWin = true;
			}
		}
		Debug.Log(bankS);
		
		k = 0;
		
		// Any chips left after paying winners are worked out from the fixed total of 10000 (five
		// stacks of 2000) minus all stacks. The else-if chain gives the whole remainder to the
		// first seat in table order still in with no shortfall; when every seat still in is short,
		// to the first seat with none that folded.
		if(bankS != 0)
		{
			// Every raise is 0 after state 5, so all chips outside the stacks are the remainder.
			// Example: stacks summing to 9960 leave 40 to hand out.
			bankS = 10000 - (you.cash + melissa.cash + laura.cash + sydney.cash + kelly.cash);
			
			// The chain adds at most one, so k is 1 when any seat qualifies, and the next chain
			// gives that seat the whole of bankS.
			if (you.cashD == 0 && !you.Out)					{ k += 1; }
			else if (melissa.cashD == 0 && !melissa.Out)	{ k += 1; }
			else if (laura.cashD == 0 && !laura.Out)	{ k += 1; }
			else if (sydney.cashD == 0 && !sydney.Out)	{ k += 1; }
			else if (kelly.cashD == 0 && !kelly.Out)	{ k += 1; }
			else if (you.cashD == 0)					{ k += 1; }
			else if (melissa.cashD == 0 && !melissa.OutEnd)	{ k += 1; }
			else if (laura.cashD == 0 && !laura.OutEnd)	{ k += 1; }
			else if (sydney.cashD == 0 && !sydney.OutEnd)	{ k += 1; }
			else if (kelly.cashD == 0 && !kelly.OutEnd)	{ k += 1; }	
			
			Debug.Log(k);
			
			if (you.cashD == 0 && !you.Out)				{ you.cash += bankS/k; }
			else if (melissa.cashD == 0 && !melissa.Out)	{ melissa.cash += bankS/k; }
			else if (laura.cashD == 0 && !laura.Out)	{ laura.cash += bankS/k; }
			else if (sydney.cashD == 0 && !sydney.Out)	{ sydney.cash += bankS/k; }
			else if (kelly.cashD == 0 && !kelly.Out)	{ kelly.cash += bankS/k; }
			else if (you.cashD == 0)				{ you.cash += bankS/k; }
			else if (melissa.cashD == 0 && !melissa.OutEnd)	{ melissa.cash += bankS/k; }
			else if (laura.cashD == 0 && !laura.OutEnd)	{ laura.cash += bankS/k; }
			else if (sydney.cashD == 0 && !sydney.OutEnd)	{ sydney.cash += bankS/k; }
			else if (kelly.cashD == 0 && !kelly.OutEnd)	{ kelly.cash += bankS/k; }
			
			// The pot ends every showdown at 0.
			bankS = 0;
		}
		
		Debug.Log(bankS);
		

		audio.PlayOneShot(Bank);
    }

    public void Refer47()
    {
		// In the first round, the turn coming back to the seat marked start only asks _Refer,
		// which closes the round if the bets are level. In later rounds its return closes the
		// round after one lap, whatever the bets.
		if (GameSt == 0)
		{
			// Only the first seat in order with start set is considered; states 2 and 6 each mark
			// a single seat.
			if (you.start)
			{
				if (you.activ)
				{
					_Refer();
				}
			}
			else if (melissa.start)
			{
				if (melissa.activ)
				{
					_Refer();
				}
			}
			else if (laura.start)
			{
				if (laura.activ)
				{
					_Refer();
				}
			}
			else if (sydney.start)
			{
				if (sydney.activ)
				{
					_Refer();
				}
			}
			else if (kelly.start && kelly.activ)
			{
				_Refer();
			}
		}
		else
		{
			if (you.start)
			{
				if (you.activ)
				{
					GameState = 5;
				}
			}
			else if (melissa.start)
			{
				if (melissa.activ)
				{
					GameState = 5;
				}
			}
			else if (laura.start)
			{
				if (laura.activ)
				{
					GameState = 5;
				}
			}
			else if (sydney.start)
			{
				if (sydney.activ)
				{
					GameState = 5;
				}
			}
			else if (kelly.start && kelly.activ)
			{
				GameState = 5;
			}
		}
    }

    /// <summary>
    /// The highest bet among seats still in, the call that a computer raise must at least reach.
    /// </summary>
    int HighestBet()
    {
        return Mathf.Max(you.Out ? 0 : you.raise, melissa.Out ? 0 : melissa.raise, laura.Out ? 0 : laura.raise, sydney.Out ? 0 : sydney.raise, kelly.Out ? 0 : kelly.raise);
    }

    public void Next()
    {
        // Hands the turn to the next seat in the order you, melissa, laura, sydney, kelly,
        // wrapping round. It does not skip seats that are out; state 4 passes over those on their
        // tick.
        if (you.activ)
        {
            you.activ = false;
			melissa.activ = true;
        }
		else if (melissa.activ)
		{
			melissa.activ = false;
			laura.activ = true;
		}
		else if (laura.activ)
		{
			laura.activ = false;
			sydney.activ = true;
		}
		else if (sydney.activ)
		{
			sydney.activ = false;
			kelly.activ = true;
		}
		else if (kelly.activ)
		{
			kelly.activ = false;
			you.activ = true;
		}
    }
	
	/// <summary>
	/// Closes the round, setting GameState to 5, when every seat still in has bet the same as the
	/// first seat in that still has cash, or has no cash left. Seats with no cash cannot match, so
	/// they neither block closing nor set the bet to match.
	/// </summary>
	public void _Refer()
	{
		// If no seat still in has cash, refer keeps its last value, but every seat then passes on
		// cash == 0. The human needs no test of its own: when it is in with cash, refer is its own
		// bet.
		if (!you.Out && you.cash != 0)
		{
			refer = you.raise;
		}
		else if (!melissa.Out && melissa.cash != 0)
		{
			refer = melissa.raise;
		}
		else if (!laura.Out && laura.cash != 0)
		{
			refer = laura.raise;
		}
		else if (!sydney.Out && sydney.cash != 0)
		{
			refer = sydney.raise;
		}
		else if (!kelly.Out && kelly.cash != 0)
		{
			refer = kelly.raise;
		}
	
		// The nest walks melissa, laura, sydney, kelly, skipping seats that are out. It sets
		// GameState to 5 only if each one still in matches refer or has no cash; any mismatch
		// leaves the round open.
		if (!melissa.Out)
		{
			// This unbraced if governs the whole if / else-if chain that follows, up to its final
			// else.
			if (refer == melissa.raise || melissa.cash == 0)
				if (!laura.Out)
				{
		            if (refer == laura.raise || laura.cash == 0)
					{
		                if (!sydney.Out)
						{
			                if (refer == sydney.raise || sydney.cash == 0)
							{
				                if (!kelly.Out)
				                {
					                if (refer == kelly.raise || kelly.cash == 0)
					                {
					                    GameState = 5;
					                }
				                }
				                else
				                    GameState = 5;
			                }
			            }
						else if (!kelly.Out)
					    {
			                if (refer == kelly.raise || kelly.cash == 0)
			                    GameState = 5;
						}
					    else GameState = 5;
					}
				}
				else if (!sydney.Out)
				{
	                if (refer == sydney.raise || sydney.cash == 0)
					{
		                if (!kelly.Out)
		                {
			                if (refer == kelly.raise || kelly.cash == 0)
			                {
			                    GameState = 5;
			                }
		                }
		                else GameState = 5;
		            }
		        }
				else if (!kelly.Out)
				{
	                if (refer == kelly.raise || kelly.cash == 0)
	                    GameState = 5;
				}
		        else GameState = 5;
		}
		else if (!laura.Out)
		{
            // With melissa out, the same walk starts at laura, then sydney, then kelly.
            if (refer == laura.raise || laura.cash == 0)
			{
                if (!sydney.Out)
				{
	                if (refer == sydney.raise || sydney.cash == 0)
					{
		                if (!kelly.Out)
		                {
			                if (refer == kelly.raise || kelly.cash == 0)
			                {
			                    GameState = 5;
			                }
		                }
		                else
		                    GameState = 5;
		            }
		        }
				else if (!kelly.Out)
				{
	                if (refer == kelly.raise || kelly.cash == 0)
	                    GameState = 5;
				}
		        else GameState = 5;
			}
		}
		else if (!sydney.Out)
		{
            if (refer == sydney.raise || sydney.cash == 0)
			{
                if (!kelly.Out)
				{
	                if (refer == kelly.raise || kelly.cash == 0)
	                    GameState = 5;
				}
		        else GameState = 5;
			}
		}   
		else if (!kelly.Out)
		{
            if (refer == kelly.raise || kelly.cash == 0)
                GameState = 5;
		}
        else GameState = 5; 
		
	}
	
	public void _Bank()
	{
		// Formats the pot as thousands and a three-digit remainder: 2045 shows 2.045$, 1500 shows
		// 1.500$ and 1005 shows 1.005$. Anything under 1000 prints plainly, as in 950$.
		int _did1, _did2;
		_did1 = bankS/1000;
		
		if (_did1 >= 1)
		{
			_did2 = bankS - _did1*1000;
			
			// The branches zero-pad the remainder to three digits.
			if (_did2 >= 100)
			{
				bankCash.text = "" + _did1 + "." + _did2 + "$";
			}
			else if (_did2 >= 10)
			{
				bankCash.text = "" + _did1 + ".0" + _did2 + "$";
			}
			else if (_did2 >= 0)
			{
				bankCash.text = "" + _did1 + ".00" + _did2 + "$";
			}
		}
		else
		{
			bankCash.text = "" + bankS + "$";
		}
		
		// The pot chip and text are visible only while the pot is above 0.
		if (bankS > 0)
		{
			bankChip.renderer.enabled = true;
			bankCash.renderer.enabled = true;
		}
		else
		{
			bankChip.renderer.enabled = false;
			bankCash.renderer.enabled = false;
		}
	}

    public void Deal1()
    {
        // Draws the first of three shared cards. The suit index picks the prefab prefix, and the
        // rank index 0 to 12 picks the suffix 2 to 10, j, q, k or a. Example: (1, 9) gives
        // b_hearts_j.
        card1 = data._Deal();
		
		if (card1.x == 0)
		{
            name = "b_diamonds";
		}
		else if (card1.x == 1)
		{
            name = "b_hearts";
		}
		else if (card1.x == 2)
		{
            name = "b_pikas";
		}
		else if (card1.x == 3)
		{
            name = "b_trebold";
		}
		
		if (card1.y == 0)
		{
            name +=  "_2";
		}
		else if (card1.y == 1)
		{
            name +=  "_3";
		}
		else if (card1.y == 2)
		{
            name +=  "_4";
		}
		else if (card1.y == 3)
		{
            name +=  "_5";
		}
		else if (card1.y == 4)
		{
            name +=  "_6";
		}
		else if (card1.y == 5)
		{
            name +=  "_7";
		}
		else if (card1.y == 6)
		{
            name +=  "_8";
		}
		else if (card1.y == 7)
		{
            name +=  "_9";
		}
		else if (card1.y == 8)
		{
            name +=  "_10";
		}
		else if (card1.y == 9)
		{
            name +=  "_j";
		}
		else if (card1.y == 10)
		{
            name +=  "_q";
		}
		else if (card1.y == 11)
		{
            name +=  "_k";
		}
		else if (card1.y == 12)
		{
            name +=  "_a";
		}
		
		// The prefab is loaded from Resources under Prefabs/ by that name, its clone is renamed to
		// match, and it is placed at (x1, y, -6).
		card1_go = (GameObject)Instantiate(Resources.Load("Prefabs/" + name, typeof(GameObject)));
        card1_go.name = name;
         
        card1_go.transform.position = new Vector3(x1, y, -6);
		
		
        // Second shared card, built with the same mapping and placed at x2.
        card2 = data._Deal();
		
		if (card2.x == 0)
		{
            name = "b_diamonds";
		}
		else if (card2.x == 1)
		{
            name = "b_hearts";
		}
		else if (card2.x == 2)
		{
            name = "b_pikas";
		}
		else if (card2.x == 3)
		{
            name = "b_trebold";
		}
		
		if (card2.y == 0)
		{
            name +=  "_2";
		}
		else if (card2.y == 1)
		{
            name +=  "_3";
		}
		else if (card2.y == 2)
		{
            name +=  "_4";
		}
		else if (card2.y == 3)
		{
            name +=  "_5";
		}
		else if (card2.y == 4)
		{
            name +=  "_6";
		}
		else if (card2.y == 5)
		{
            name +=  "_7";
		}
		else if (card2.y == 6)
		{
            name +=  "_8";
		}
		else if (card2.y == 7)
		{
            name +=  "_9";
		}
		else if (card2.y == 8)
		{
            name +=  "_10";
		}
		else if (card2.y == 9)
		{
            name +=  "_j";
		}
		else if (card2.y == 10)
		{
            name +=  "_q";
		}
		else if (card2.y == 11)
		{
            name +=  "_k";
		}
		else if (card2.y == 12)
		{
            name +=  "_a";
		}
		
		card2_go = (GameObject)Instantiate(Resources.Load("Prefabs/" + name, typeof(GameObject)));
        card2_go.name = name;
         
        card2_go.transform.position = new Vector3(x2, y, -6);
		
		
        // Third shared card, placed at x3.
        card3 = data._Deal();

		if (card3.x == 0)
		{
            name = "b_diamonds";
		}
		else if (card3.x == 1)
		{
            name = "b_hearts";
		}
		else if (card3.x == 2)
		{
            name = "b_pikas";
		}
		else if (card3.x == 3)
		{
            name = "b_trebold";
		}
		
		if (card3.y == 0)
		{
            name +=  "_2";
		}
		else if (card3.y == 1)
		{
            name +=  "_3";
		}
		else if (card3.y == 2)
		{
            name +=  "_4";
		}
		else if (card3.y == 3)
		{
            name +=  "_5";
		}
		else if (card3.y == 4)
		{
            name +=  "_6";
		}
		else if (card3.y == 5)
		{
            name +=  "_7";
		}
		else if (card3.y == 6)
		{
            name +=  "_8";
		}
		else if (card3.y == 7)
		{
            name +=  "_9";
		}
		else if (card3.y == 8)
		{
            name +=  "_10";
		}
		else if (card3.y == 9)
		{
            name +=  "_j";
		}
		else if (card3.y == 10)
		{
            name +=  "_q";
		}
		else if (card3.y == 11)
		{
            name +=  "_k";
		}
		else if (card3.y == 12)
		{
            name +=  "_a";
		}
		
		card3_go = (GameObject)Instantiate(Resources.Load("Prefabs/" + name, typeof(GameObject)));
        card3_go.name = name;
         
        card3_go.transform.position = new Vector3(x3, y, -6);
    }

    public void Deal2()
    {
		// Fourth shared card, dealt in round 2 with the same mapping as Deal1 and placed at x4.
		card4 = data._Deal();

		if (card4.x == 0)
		{
            name = "b_diamonds";
		}
		else if (card4.x == 1)
		{
            name = "b_hearts";
		}
		else if (card4.x == 2)
		{
            name = "b_pikas";
		}
		else if (card4.x == 3)
		{
            name = "b_trebold";
		}
		
		if (card4.y == 0)
		{
            name +=  "_2";
		}
		else if (card4.y == 1)
		{
            name +=  "_3";
		}
		else if (card4.y == 2)
		{
            name +=  "_4";
		}
		else if (card4.y == 3)
		{
            name +=  "_5";
		}
		else if (card4.y == 4)
		{
            name +=  "_6";
		}
		else if (card4.y == 5)
		{
            name +=  "_7";
		}
		else if (card4.y == 6)
		{
            name +=  "_8";
		}
		else if (card4.y == 7)
		{
            name +=  "_9";
		}
		else if (card4.y == 8)
		{
            name +=  "_10";
		}
		else if (card4.y == 9)
		{
            name +=  "_j";
		}
		else if (card4.y == 10)
		{
            name +=  "_q";
		}
		else if (card4.y == 11)
		{
            name +=  "_k";
		}
		else if (card4.y == 12)
		{
            name +=  "_a";
		}
		
		card4_go = (GameObject)Instantiate(Resources.Load("Prefabs/" + name, typeof(GameObject)));
        card4_go.name = name;
         
        card4_go.transform.position = new Vector3(x4, y, -6);
    }
    
	public void Deal3()
    {
		// Fifth shared card, dealt in round 3 and placed at x5.
		card5 = data._Deal();
		
		if (card5.x == 0)
		{
            name = "b_diamonds";
		}
		else if (card5.x == 1)
		{
            name = "b_hearts";
		}
		else if (card5.x == 2)
		{
            name = "b_pikas";
		}
		else if (card5.x == 3)
		{
            name = "b_trebold";
		}
		
		if (card5.y == 0)
		{
            name +=  "_2";
		}
		else if (card5.y == 1)
		{
            name +=  "_3";
		}
		else if (card5.y == 2)
		{
            name +=  "_4";
		}
		else if (card5.y == 3)
		{
            name +=  "_5";
		}
		else if (card5.y == 4)
		{
            name +=  "_6";
		}
		else if (card5.y == 5)
		{
            name +=  "_7";
		}
		else if (card5.y == 6)
		{
            name +=  "_8";
		}
		else if (card5.y == 7)
		{
            name +=  "_9";
		}
		else if (card5.y == 8)
		{
            name +=  "_10";
		}
		else if (card5.y == 9)
		{
            name +=  "_j";
		}
		else if (card5.y == 10)
		{
            name +=  "_q";
		}
		else if (card5.y == 11)
		{
            name +=  "_k";
		}
		else if (card5.y == 12)
		{
            name +=  "_a";
		}
		
		card5_go = (GameObject)Instantiate(Resources.Load("Prefabs/" + name, typeof(GameObject)));
        card5_go.name = name;
         
        card5_go.transform.position = new Vector3(x5, y, -6);
    }
}
