/*
 * Keeps one poker seat's state on screen and scores its seven-card hand. Each frame Update copies
 * flags and amounts into renderers and text: the dealer marker, the raise chip and amount, the
 * cash, and the win banner. DealPlayer draws two hole cards from data and places a card prefab for
 * each. Check builds Cards from the hole cards and the five cards held in Game, then runs the hand
 * tests from strongest to weakest. The first test to match sets Win, the banner text and mass, and
 * the shared Cards, k and n fields carry working state from test to test, so the tests must run in
 * that order.
 */
using UnityEngine;

public class Player : MonoBehaviour
{

    public bool activ = false;
    public bool start = false;
    /// <summary>
    /// Source of dealt cards; DealPlayer calls its _Deal once per hole card.
    /// </summary>
    public datas.Data data;

    /// <summary>
    /// Hole cards: x is the suit index 0 to 3 and y the rank index 0 to 12, where 0 is the two and
    /// 12 the ace, as DealPlayer's name mapping shows.
    /// </summary>
    public Vector2 cards1;
    public Vector2 cards2;

    /// <summary>
    /// Amount shown beside the chip; at zero or below, _Raise hides both the chip and the text.
    /// </summary>
    public int raise;

    /// <summary>
    /// When set, Check skips every hand test.
    /// </summary>
    public bool Out;
    /// <summary>
    /// Set by the first hand test that matches. Check runs each later test only while this is
    /// false, and _Win shows the banner only while it is true.
    /// </summary>
    public bool Win;
    public bool Dealer;

    /// <summary>
    /// Update reaches all of these display objects every frame, so each must be assigned before
    /// play.
    /// </summary>
    public TextMesh cashtext;
    public GameObject Wins;
    public TextMesh winstext;
    public GameObject chip;
    public TextMesh raisetext;
    public GameObject dealer1;

    public GameObject cards1_go;
    public GameObject cards2_go;

    /// <summary>
    /// Shadows the inherited Object.name, so DealPlayer's writes build the prefab path in this
    /// string and never rename this player's GameObject. It keeps the name of the last card dealt.
    /// </summary>
    public string name;

    /// <summary>
    /// World positions for the two card objects; DealPlayer places both at z = -6.
    /// </summary>
    public float x1;
    public float x2;
    public float y;

    /// <summary>
    /// Scratch counters shared by the counting tests: k counts matches for one card, and n holds
    /// the rank of the first group found.
    /// </summary>
    public int k;
    public int n;
    /// <summary>
    /// Hand score. x is the category: 0 High_Card, 1 Pair, 2 Two_Pair, 3 Three_of_a_Kind, 4
    /// Straight, 5 Flush, 6 Full_House, 7 Four_of_a_Kind, 8 Straight_Flush, 9 Royal_Flush. y sums
    /// the rank indexes of the cards that make the hand.
    /// </summary>
    public Vector2 mass;

    /// <summary>
    /// Second condition for the win banner; _Win shows it only when both this and Win are true.
    /// </summary>
    public bool bankWin;

    public int cashD;
    /// <summary>
    /// Start sets this back to 2000, so a value typed in the Inspector does not last into play.
    /// </summary>
    public int cash = 2000;

    void Start()
    {
        cashD = 0;

        cash = 2000;
        raise = 0;
    }

    /// <summary>
    /// Only pushes state to the display; no dealing or hand scoring runs here.
    /// </summary>
    void Update()
    {

        _Dealer();
        _Raise();
        _Cash();
        _Win();
        _Out();
    }

    /// <summary>
    /// Each card's suit index picks the prefab prefix and its rank index the suffix, so (1, 10)
    /// becomes hearts_q, which is loaded from Resources under Prefabs and instantiated. Both cards
    /// share the same y and z = -6; the first goes to x1 and the second to x2.
    /// </summary>
    public void DealPlayer()
    {
        cards1 = data._Deal();

        if (cards1.x == 0)
            name = "diamonds";
        else if (cards1.x == 1)
            name = "hearts";
        else if (cards1.x == 2)
            name = "pikas";
        else if (cards1.x == 3)
            name = "trebold";

        if (cards1.y == 0)
            name += "_2";
        else if (cards1.y == 1)
            name += "_3";
        else if (cards1.y == 2)
            name += "_4";
        else if (cards1.y == 3)
            name += "_5";
        else if (cards1.y == 4)
            name += "_6";
        else if (cards1.y == 5)
            name += "_7";
        else if (cards1.y == 6)
            name += "_8";
        else if (cards1.y == 7)
            name += "_9";
        else if (cards1.y == 8)
            name += "_10";
        else if (cards1.y == 9)
            name += "_j";
        else if (cards1.y == 10)
            name += "_q";
        else if (cards1.y == 11)
            name += "_k";
        else if (cards1.y == 12)
            name += "_a";

        // Resources.Load returns null for a missing name, and Instantiate then throws, so a prefab
        // must exist for every suit and rank name.
        cards1_go = (GameObject)Instantiate(
            Resources.Load("Prefabs/" + name, typeof(GameObject)));

        // Replaces the default (Clone) suffix with the plain card name.
        cards1_go.name = name;
        cards1_go.transform.position = new Vector3(x1, y, -6);

        // The second card repeats the same mapping and overwrites name.
        cards2 = data._Deal();
        if (cards2.x == 0)
            name = "diamonds";
        else if (cards2.x == 1)
            name = "hearts";
        else if (cards2.x == 2)
            name = "pikas";
        else if (cards2.x == 3)
            name = "trebold";

        if (cards2.y == 0)
            name += "_2";
        else if (cards2.y == 1)
            name += "_3";
        else if (cards2.y == 2)
            name += "_4";
        else if (cards2.y == 3)
            name += "_5";
        else if (cards2.y == 4)
            name += "_6";
        else if (cards2.y == 5)
            name += "_7";
        else if (cards2.y == 6)
            name += "_8";
        else if (cards2.y == 7)
            name += "_9";
        else if (cards2.y == 8)
            name += "_10";
        else if (cards2.y == 9)
            name += "_j";
        else if (cards2.y == 10)
            name += "_q";
        else if (cards2.y == 11)
            name += "_k";
        else if (cards2.y == 12)
            name += "_a";

        cards2_go = (GameObject)Instantiate(
            Resources.Load("Prefabs/" + name, typeof(GameObject)));

        cards2_go.name = name;
        cards2_go.transform.position = new Vector3(x2, y, -6);
    }

    /// <summary>
    /// Mirrors Dealer into the marker's renderer every frame.
    /// </summary>
    public void _Dealer()
    {
        if (!Dealer)
        {
            dealer1.renderer.enabled = false;
        }
        else
        {
            dealer1.renderer.enabled = true;
        }
    }

    /// <summary>
    /// Puts a dot between the thousands and the rest and pads the rest to three digits. For
    /// example, 2050 gives hdd 2 and hdd2 50, so the text reads 2.050$, while 950 stays 950$.
    /// </summary>
    public void _Raise()
    {

        // Integer division drops the remainder, so hdd holds the whole thousands. A million or
        // more still gets a single dot: 1234567 gives 1234.567$.
        int hdd = raise / 1000;

        if (hdd >= 1)
        {
            int hdd2 = raise - (hdd * 1000);
            if (hdd2 >= 100)
                raisetext.text = "" + hdd + "." + hdd2 + "$";
            else if (hdd2 >= 10)
                raisetext.text = "" + hdd + ".0" + hdd2 + "$";
            else if (hdd2 >= 0)
                raisetext.text = "" + hdd + ".00" + hdd2 + "$";
        }
        else
            raisetext.text = "" + raise + "$";

        // The chip and its amount show only for a positive raise.
        if (raise > 0)
        {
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
    /// Uses the same format as _Raise, applied to cash: the starting 2000 shows as 2.000$ and 12345
    /// as 12.345$.
    /// </summary>
    public void _Cash()
    {
        int hdd = cash / 1000;
        if (hdd >= 1)
        {
            int hdd2 = cash - (hdd * 1000);
            if (hdd2 >= 100)
                cashtext.text = "" + hdd + "." + hdd2 + "$";
            else if (hdd2 >= 10)
                cashtext.text = "" + hdd + ".0" + hdd2 + "$";
            else if (hdd2 >= 0)
                cashtext.text = "" + hdd + ".00" + hdd2 + "$";
        }
        else
            cashtext.text = "" + cash + "$";

    }

    /// <summary>
    /// With Win set but bankWin false, the renderers keep whatever visibility they last had; only a
    /// cleared Win hides them.
    /// </summary>
    public void _Win()
    {
        if (Win)
        {
            if (bankWin)
            {
                Wins.renderer.enabled = true;
                winstext.renderer.enabled = true;
            }
        }
        else
        {
            Wins.renderer.enabled = false;
            winstext.renderer.enabled = false;
        }
    }

    public void _Out()
    {
        if (Out)
        {
        }
    }

    /// <summary>
    /// Call this after Game.card1 to card5 hold the board, since Identif_INIT copies them. Each
    /// test starts from the Cards order left by the test before it.
    /// </summary>
    public void Check()
    {
        // An Out seat skips every test and gets mass (0, 0), and Win is left as it was.
        if (!Out)
        {

            Identif_INIT();

            // Royal_Flush also sorts Cards by suit and rank in place, and the steps up to Flush see
            // that order; Straight orders them anew for the steps after it. Hole cards are matched
            // by value, so the reordering does not lose them.
            Royal_Flush();

            if (!Win)
                Straight_Flush();

            if (!Win)
                Four_of_a_Kind();

            if (!Win)
                Full_House();

            if (!Win)
                Flush();

            if (!Win)
                Straight();

            if (!Win)
                Three_of_a_Kind();

            if (!Win)
                Two_Pair();

            if (!Win)
                Pair();

            // High_Card always sets Win, so a seat that is not Out always ends with a score.
            if (!Win)
                High_Card();
        }
        else
            mass = Vector2.zero;
    }

    public Vector2[] Cards;

    /// <summary>
    /// Rebuilds Cards from scratch: the two hole cards at indexes 0 and 1, then the five board
    /// cards in order. Straight calls this again to undo the suit sort.
    /// </summary>
    public void Identif_INIT()
    {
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
    /// Fallback score: x is 0 and y adds all seven rank indexes, board cards included. For example,
    /// ranks 0, 2, 4, 5, 7, 9 and 11 give y = 38.
    /// </summary>
    public void High_Card()
    {
        mass = Vector2.zero;
        for (int i = 0; i < 7; i++)
        {
            mass.y += Cards[i].y;
        }

        Win = true;

        mass.x = 0;

        winstext.text = "High Card";
    }


    /// <summary>
    /// Looks for ten through ace of one suit. After the sort, a window of five cards of one suit
    /// with ranks 8 to 12 gives y = 8 + 9 + 10 + 11 + 12 = 50.
    /// </summary>
    public void Royal_Flush()
    {
     
        // Bubble sort by suit, then ascending rank, using seven passes over seven cards, so no card
        // of another suit stands inside a suited run.
        for (int i = 0; i < Cards.Length; i++)
        {
            for (int j = 0; j < Cards.Length - 1; j++)
            {
                if (Cards[j].x > Cards[j + 1].x || (Cards[j].x == Cards[j + 1].x && Cards[j].y > Cards[j + 1].y))
                {

                    Vector2 temp = Cards[j];
                    Cards[j] = Cards[j + 1];
                    Cards[j + 1] = temp;
                }
            }
        }

        // Only starts 0 to 2 leave room for five cards among seven. mass is cleared on each pass,
        // so it is zero when nothing matches.
        for (int j = 0; j < 3; j++)
        {
            mass = Vector2.zero;
            if (Cards[j].y + 1 == Cards[j + 1].y && Cards[j].x == Cards[j + 1].x && Cards[j].y == 8 && Cards[j + 1].y + 1 == Cards[j + 2].y && Cards[j + 1].x == Cards[j + 2].x && Cards[j + 2].y + 1 == Cards[j + 3].y && Cards[j + 2].x == Cards[j + 3].x && Cards[j + 3].y + 1 == Cards[j + 4].y && Cards[j + 3].x == Cards[j + 4].x)
            {
                // At least one hole card must lie among the five, so a royal flush made only of
                // board cards does not count for this seat.
                if (Cards[j] == cards1 || Cards[j] == cards2 || Cards[j + 1] == cards1 || Cards[j + 1] == cards2 || Cards[j + 2] == cards1 || Cards[j + 2] == cards2 || Cards[j + 3] == cards1 || Cards[j + 3] == cards2 || Cards[j + 4] == cards1 || Cards[j + 4] == cards2)
                {
                    Win = true;
                    winstext.text = "Royal Flush";
                    mass.x = 9;
                    mass.y = Cards[j].y + Cards[j + 1].y + Cards[j + 2].y + Cards[j + 3].y + Cards[j + 4].y;
                    break;
                }
            }
        }
    }

    public void Straight_Flush()
    {
      
        // Repeats the suit-then-rank order, so the windows below also hold when Cards has not just
        // passed through Royal_Flush.
        for (int i = 0; i < Cards.Length; i++)
        {
            for (int j = 0; j < Cards.Length - 1; j++)
            {
                if (Cards[j].x > Cards[j + 1].x || (Cards[j].x == Cards[j + 1].x && Cards[j].y > Cards[j + 1].y))
                {

                    Vector2 temp = Cards[j];
                    Cards[j] = Cards[j + 1];
                    Cards[j + 1] = temp;
                }
            }
        }

        // Same check as Royal_Flush but from any starting rank, the highest window first. Three
        // through seven of one suit (ranks 1 to 5) gives y = 15.
        for (int j = 2; j >= 0; j--)
        {
            mass = Vector2.zero;
            if (Cards[j].y + 1 == Cards[j + 1].y && Cards[j].x == Cards[j + 1].x && Cards[j + 1].y + 1 == Cards[j + 2].y && Cards[j + 1].x == Cards[j + 2].x && Cards[j + 2].y + 1 == Cards[j + 3].y && Cards[j + 2].x == Cards[j + 3].x && Cards[j + 3].y + 1 == Cards[j + 4].y && Cards[j + 3].x == Cards[j + 4].x)
            {
                if (Cards[j] == cards1 || Cards[j] == cards2 || Cards[j + 1] == cards1 || Cards[j + 1] == cards2 || Cards[j + 2] == cards1 || Cards[j + 2] == cards2 || Cards[j + 3] == cards1 || Cards[j + 3] == cards2 || Cards[j + 4] == cards1 || Cards[j + 4] == cards2)
                {
                    Win = true;
                    winstext.text = "Straight\nFlush";
                    mass.x = 8;
                    mass.y = Cards[j].y + Cards[j + 1].y + Cards[j + 2].y + Cards[j + 3].y + Cards[j + 4].y;
                    // The loop runs from j = 2 down, so breaking at the first match keeps the
                    // highest qualifying window's sum.
                    break;
                }
            }
        }
    }

    public void Straight()
    {
        // From the dealt order again, so that a hole card comes first among cards of its rank.
        Identif_INIT();

        // Sort Cards
        for (int i = 0; i < Cards.Length; i++)
        {
            for (int j = 0; j < Cards.Length - 1; j++)
            {
                if (Cards[j].y > Cards[j + 1].y)
                {

                    Vector2 temp = Cards[j];
                    Cards[j] = Cards[j + 1];
                    Cards[j + 1] = temp;
                }
            }
        }

        // A card whose rank is already in front of it moves on past the higher ranks, so the
        // distinct ranks come first in order and a run of five stands in one window.
        for (int i = 0; i < Cards.Length; i++)
        {
            // For rank indexes 3, 3, 4, 5, 6, 7, 9, these passes give 3, 4, 5, 6, 7, 9, 3. The
            // window at j = 0 then matches, with y = 25 if a hole card is among the five.
            for (int j = 1; j < Cards.Length - 1; j++)
            {
                if (Cards[j].y <= Cards[j - 1].y)
                {
                    Vector2 temp = Cards[j];
                    Cards[j] = Cards[j + 1];
                    Cards[j + 1] = temp;
                }
            }
        }

        // Check, the highest window first
        for (int j = 2; j >= 0; j--)
        {
            mass = Vector2.zero;
            if (Cards[j].y + 1 == Cards[j + 1].y && Cards[j + 1].y + 1 == Cards[j + 2].y && Cards[j + 2].y + 1 == Cards[j + 3].y && Cards[j + 3].y + 1 == Cards[j + 4].y)
            {
                if (Cards[j] == cards1 || Cards[j] == cards2 || Cards[j + 1] == cards1 || Cards[j + 1] == cards2 || Cards[j + 2] == cards1 || Cards[j + 2] == cards2 || Cards[j + 3] == cards1 || Cards[j + 3] == cards2 || Cards[j + 4] == cards1 || Cards[j + 4] == cards2)
                {
                    Win = true;
                    winstext.text = "Straight";
                    mass.x = 4;
                    mass.y = Cards[j].y + Cards[j + 1].y + Cards[j + 2].y + Cards[j + 3].y + Cards[j + 4].y;
                    break;
                }
            }
        }

        // Ace to five: the ace counts below the two, so y = -1 + 0 + 1 + 2 + 3 = 5, the lowest.
        for (int j = 4; j < 7 && !Win; j++)
        {
            // With the two to the five at indexes 0 to 3, any ace lies at index 4 or later, so
            // only those indexes are tried.
            if (Cards[j].y == 12 && Cards[0].y == 0 && Cards[1].y == 1 && Cards[2].y == 2 && Cards[3].y == 3)
            {
                if (Cards[0] == cards1 || Cards[0] == cards2 || Cards[1] == cards1 || Cards[1] == cards2 || Cards[2] == cards1 || Cards[2] == cards2 || Cards[3] == cards1 || Cards[3] == cards2 || Cards[j] == cards1 || Cards[j] == cards2)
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
    /// For each card i, counts the cards sharing its rank, itself included, in the order Straight
    /// left. Exactly two, with card i a hole card, makes a pair, and y adds both ranks: a pair of
    /// jacks (9) gives 18. A pair made only of board cards never qualifies.
    /// </summary>
    public void Pair()
    {
     

        for (int i = 0; i < 7; i++)
        {
            k = 0;
            mass = Vector2.zero;
            if (Cards[i].y == Cards[0].y)
            {
                k++;
                mass.y += Cards[0].y;
            }
            if (Cards[i].y == Cards[1].y)
            {
                k++;
                mass.y += Cards[1].y;
            }

            if (Cards[i].y == Cards[2].y)
            {
                k++;
                mass.y += Cards[2].y;
            }

            if (Cards[i].y == Cards[3].y)
            {
                k++;
                mass.y += Cards[3].y;
            }
            if (Cards[i].y == Cards[4].y)
            {
                k++;
                mass.y += Cards[4].y;
            }
            if (Cards[i].y == Cards[5].y)
            {
                k++;
                mass.y += Cards[5].y;
            }
            if (Cards[i].y == Cards[6].y)
            {
                k++;
                mass.y += Cards[6].y;
            }

            // Exactly two, so a rank held three or four times never scores as a pair.
            if (k == 2)
            {
                if (Cards[i] == cards1 || Cards[i] == cards2)
                {
                    Win = true;
                    winstext.text = "Pair";
                    mass.x = 1;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Finds a first pair at card i and keeps its rank in n, then looks for a card j of another
    /// rank held exactly twice. y adds all four ranks: fives (3) and kings (11) give 6 + 22 = 28.
    /// Either card i or card j must be a hole card.
    /// </summary>
    public void Two_Pair()
    {

        for (int i = 0; i < 7; i++)
        {
            k = 0;
            n = 0;
            mass = Vector2.zero;
            // Card i always matches itself, so k is at least 1 and n always ends as card i's rank.
            if (Cards[i].y == Cards[0].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[0].y;
            }
            if (Cards[i].y == Cards[1].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[1].y;
            }
            if (Cards[i].y == Cards[2].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[2].y;
            }
            if (Cards[i].y == Cards[3].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[3].y;
            }
            if (Cards[i].y == Cards[4].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[4].y;
            }
            if (Cards[i].y == Cards[5].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[5].y;
            }
            if (Cards[i].y == Cards[6].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[6].y;
            }

            if (k == 2)
            {
                for (int j = 0; j < 7; j++)
                {
                    k = 0;
                    int n2 = 0;
                    // Cards of rank n are left out, so the second pair is always a different rank.
                    if (Cards[j].y == Cards[0].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[0].y;
                    }
                    if (Cards[j].y == Cards[1].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[1].y;
                    }

                    if (Cards[j].y == Cards[2].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[2].y;
                    }

                    if (Cards[j].y == Cards[3].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[3].y;
                    }
                    if (Cards[j].y == Cards[4].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[4].y;
                    }
                    if (Cards[j].y == Cards[5].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[5].y;
                    }
                    if (Cards[j].y == Cards[6].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[6].y;
                    }

                    if (k == 2)
                    {
                        if (Cards[i] == cards1 || Cards[i] == cards2 || Cards[j] == cards1 || Cards[j] == cards2)
                        {
                            Win = true;
                            winstext.text = "Two Pair";
                            mass.x = 2;
                            mass.y += n2;
                            break;
                        }
                    }
                }
            }

            // Stops the outer scan once the inner loop has scored.
            if (Win)
                break;
        }
    }

    /// <summary>
    /// Same count as Pair, but with exactly three: three eights (6) give y = 18, and card i must be
    /// a hole card.
    /// </summary>
    public void Three_of_a_Kind()
    {

        for (int i = 0; i < 7; i++)
        {
            k = 0;
            mass = Vector2.zero;

            if (Cards[i].y == Cards[0].y)
            {
                k++;
                mass.y += Cards[0].y;
            }
            if (Cards[i].y == Cards[1].y)
            {
                k++;
                mass.y += Cards[1].y;
            }

            if (Cards[i].y == Cards[2].y)
            {
                k++;
                mass.y += Cards[2].y;
            }

            if (Cards[i].y == Cards[3].y)
            {
                k++;
                mass.y += Cards[3].y;
            }
            if (Cards[i].y == Cards[4].y)
            {
                k++;
                mass.y += Cards[4].y;
            }
            if (Cards[i].y == Cards[5].y)
            {
                k++;
                mass.y += Cards[5].y;
            }
            if (Cards[i].y == Cards[6].y)
            {
                k++;
                mass.y += Cards[6].y;
            }

            if (k == 3)
            {
                if (Cards[i] == cards1 || Cards[i] == cards2)
                {
                    Win = true;
                    winstext.text = "Three of\na Kind";
                    mass.x = 3;
                    break;
                }
            }
        }
    }

    public void Flush()
    {
    
        // Counts the cards sharing card i's suit. Five or more qualify, y sums their ranks, and
        // card i must be a hole card.
        for (int i = 0; i < 7; i++)
        {
            k = 0;
            mass = Vector2.zero;

            if (Cards[i].x == Cards[0].x)
            {
                k++;
                mass.y += Cards[0].y;
            }
            if (Cards[i].x == Cards[1].x)
            {
                k++;
                mass.y += Cards[1].y;
            }

            if (Cards[i].x == Cards[2].x)
            {
                k++;
                mass.y += Cards[2].y;
            }

            if (Cards[i].x == Cards[3].x)
            {
                k++;
                mass.y += Cards[3].y;
            }
            if (Cards[i].x == Cards[4].x)
            {
                k++;
                mass.y += Cards[4].y;
            }
            if (Cards[i].x == Cards[5].x)
            {
                k++;
                mass.y += Cards[5].y;
            }
            if (Cards[i].x == Cards[6].x)
            {
                k++;
                mass.y += Cards[6].y;
            }

            // Six or seven cards of one suit still qualify, and y then includes every one of them.
            if (k >= 5)
            {
                if (Cards[i] == cards1 || Cards[i] == cards2)
                {
                    Win = true;
                    winstext.text = "Flush";
                    mass.x = 5;
                    break;
                }
            }
        }
    }

    public void Full_House()
    {

        // Needs a rank held exactly three times, stored in n, and then another rank held at least
        // twice. Three queens (10) plus a pair of fours (2) give y = 30 + 4 = 34.
        for (int i = 0; i < 7; i++)
        {
            k = 0;
            n = 0;

            mass = Vector2.zero;
            if (Cards[i].y == Cards[0].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[0].y;
            }
            if (Cards[i].y == Cards[1].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[1].y;
            }
            if (Cards[i].y == Cards[2].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[2].y;
            }
            if (Cards[i].y == Cards[3].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[3].y;
            }
            if (Cards[i].y == Cards[4].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[4].y;
            }
            if (Cards[i].y == Cards[5].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[5].y;
            }
            if (Cards[i].y == Cards[6].y)
            {
                k++;
                n = (int)Cards[i].y;
                mass.y += Cards[6].y;
            }

            // Exactly three for the first group, so four of a rank never starts a full house here.
            if (k == 3)
            {
                for (int j = 0; j < 7; j++)
                {
                    k = 0;
                    int n2 = 0;
                    if (Cards[j].y == Cards[0].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[0].y;
                    }
                    if (Cards[j].y == Cards[1].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[1].y;
                    }
                    if (Cards[j].y == Cards[2].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[2].y;
                    }
                    if (Cards[j].y == Cards[3].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[3].y;
                    }
                    if (Cards[j].y == Cards[4].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[4].y;
                    }
                    if (Cards[j].y == Cards[5].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[5].y;
                    }
                    if (Cards[j].y == Cards[6].y && (int)Cards[j].y != n)
                    {
                        k++;
                        n2 += (int)Cards[6].y;
                    }
                    // At least two, so a second rank held three times also completes the hand and
                    // adds all three of its ranks to y.
                    if (k >= 2)
                    {
                        // Either card of the two groups being checked must be a hole card.
                        if (Cards[i] == cards1 || Cards[i] == cards2 || Cards[j] == cards1 || Cards[j] == cards2)
                        {
                            Win = true;
                            winstext.text = "Full House";
                            mass.x = 6;
                            mass.y += n2;

                            break;
                        }
                    }
                }
            }

            if (Win)
                break;
        }
    }

    /// <summary>
    /// Counts the cards sharing card i's rank; four or more qualify if card i is a hole card. Four
    /// nines (7) give y = 28.
    /// </summary>
    public void Four_of_a_Kind()
    {

        for (int i = 0; i < 7; i++)
        {
            k = 0;

            mass = Vector2.zero;

            if (Cards[i].y == Cards[0].y)
            {
                k++;
                mass.y += Cards[0].y;
            }
            if (Cards[i].y == Cards[1].y)
            {
                k++;
                mass.y += Cards[1].y;
            }

            if (Cards[i].y == Cards[2].y)
            {
                k++;
                mass.y += Cards[2].y;
            }

            if (Cards[i].y == Cards[3].y)
            {
                k++;
                mass.y += Cards[3].y;
            }
            if (Cards[i].y == Cards[4].y)
            {
                k++;
                mass.y += Cards[4].y;
            }
            if (Cards[i].y == Cards[5].y)
            {
                k++;
                mass.y += Cards[5].y;
            }
            if (Cards[i].y == Cards[6].y)
            {
                k++;
                mass.y += Cards[6].y;
            }

            if (k >= 4)
            {
                if (Cards[i] == cards1 || Cards[i] == cards2)
                {
                    Win = true;
                    winstext.text = "Four of\na Kind";
                    mass.x = 7;
                    break;
                }
            }
        }
    }
}
