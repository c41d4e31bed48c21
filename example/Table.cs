using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part, done in code where the engine would load a scene: builds the table's objects,
/// sets the fields the scripts leave to the Inspector, runs the frames, turns typed lines into
/// mouse clicks and reads what is shown.
/// </summary>
public class Table
{
	public const float FrameTime = 1f / 30f;

	public Game game;
	public datas.Data data;
	public Player you;
	public AiPlayer melissa;
	public AiPlayer laura;
	public AiPlayer sydney;
	public AiPlayer kelly;
	public ShiftR raiseDialog;
	/// <summary>False once EXIT has called Application.Quit.</summary>
	public bool running = true;

	AudioClip Butt = new AudioClip("Butt");
	AudioClip Rais = new AudioClip("Rais");

	public Table()
	{
		new GameObject("camera").AddComponent<Camera>();
		// Game goes first, so its UI.ButtonPick(0) runs before the scripts that read UI.button.
		game = Sounding<Game>(new GameObject("game"));
		data = new GameObject("data").AddComponent<datas.Data>();
		game.data = data;
		game.Butt = Butt;
		game.Rais = Rais;
		game.Bank = new AudioClip("Bank");
		game.Fold = new AudioClip("Fold");
		game.Check = new AudioClip("Check");
		game.bankChip = Shown("pot chip", -1, -1);
		game.bankCash = Text("pot", 0, -1);
		game.x1 = -4;
		game.x2 = -2;
		game.x3 = 0;
		game.x4 = 2;
		game.x5 = 4;
		game.y = 1;

		you = Seat(new GameObject("you").AddComponent<Player>(), 0, -4);
		melissa = Computer("melissa", -9, 0);
		laura = Computer("laura", -5, 5);
		sydney = Computer("sydney", 5, 5);
		kelly = Computer("kelly", 9, 0);
		game.you = you;
		game.melissa = melissa;
		game.laura = laura;
		game.sydney = sydney;
		game.kelly = kelly;

		// The buttons under your seat, each with the cover that blocks it while not offered: at
		// x-scale 1 the cover leaves the button's centre free, at x-scale 2 it takes the click.
		Clickable("help_bt", -9, -7);
		Cover<ShiftF>(Clickable("fold", -6, -7));
		Cover<ShiftCH>(Clickable("check", -3, -7));
		Cover<ShiftC>(Clickable("call", 0, -7));
		Cover<ShiftRA>(Clickable("raise", 3, -7));
		Cover<ShiftA>(Clickable("all-in", 6, -7));

		GameObject help = Dialog("help", 0, 0, -3);
		help.AddComponent<Collider>().size = new Vector3(10, 4, 1);
		Sounding<ShiftH>(help).Butt = Butt;

		raiseDialog = Sounding<ShiftR>(Dialog("raise dialog", 0, 4, -2));
		raiseDialog.Butt = Butt;
		raiseDialog.Rais = Rais;
		raiseDialog.you = you;
		raiseDialog.melissa = melissa;
		raiseDialog.laura = laura;
		raiseDialog.sydney = sydney;
		raiseDialog.kelly = kelly;
		raiseDialog.cancelbutton = Hide(Clickable("cancelbutton", -4.5f, 3, -2));
		raiseDialog.minusbutton = Hide(Clickable("minusbutton", -1.5f, 3, -2));
		raiseDialog.plusbutton = Hide(Clickable("plusbutton", 1.5f, 3, -2));
		raiseDialog.raisebutton = Hide(Clickable("raisebutton", 4.5f, 3, -2));
		raiseDialog.raiseText = Hide(Text("raiseText", -2, 4, "Raise to").gameObject);
		raiseDialog.raiseText1 = Text("raiseText1", 1, 4);
		Hide(raiseDialog.raiseText1.gameObject);

		ShiftExit end = Sounding<ShiftExit>(Dialog("end dialog", 0, 7, -2));
		end.Butt = Butt;
		end.you = you;
		end.exit_i = Hide(Clickable("EXIT", -3, 6, -2));
		end.exit_t = Hide(Text("exit_t", -3, 6, "Exit").gameObject);
		end.replay_i = Hide(Clickable("REPLAY", 3, 6, -2));
		end.replay_t = Hide(Text("replay_t", 3, 6, "Replay").gameObject);
		end.text_W = Hide(Text("text_W", 0, 8, "You win").gameObject);
		end.text_L = Hide(Text("text_L", 0, 8, "You lose").gameObject);
	}

	T Seat<T>(T seat, float x, float y) where T : Component
	{
		// Player and AiPlayer share these fields but no type.
		dynamic fields = seat;
		string name = seat.gameObject.name;
		fields.data = data;
		fields.cashtext = Text(name + " cash", x, y - 1);
		fields.raisetext = Text(name + " bet", x, y + 2);
		fields.chip = Shown(name + " chip", x - 1, y + 2);
		fields.dealer1 = Shown(name + " dealer", x + 2, y);
		fields.Wins = Shown(name + " wins", x, y + 3);
		fields.winstext = Text(name + " hand", x, y + 3);
		fields.x1 = x - 0.5f;
		fields.x2 = x + 0.5f;
		fields.y = y;
		return seat;
	}

	AiPlayer Computer(string name, float x, float y)
	{
		AiPlayer seat = Seat(new GameObject(name).AddComponent<AiPlayer>(), x, y);
		seat.avatar = Shown(name + " avatar", x, y - 2);
		seat.avatarOut = Shown(name + " out", x, y - 2);
		seat.back_face = Hide(Shown(name + " back", x, y));
		return seat;
	}

	static GameObject Shown(string name, float x, float y, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		go.AddComponent<Renderer>();
		return go;
	}

	static GameObject Hide(GameObject go)
	{
		go.renderer.enabled = false;
		return go;
	}

	/// <summary>Closed, as its script leaves it: hidden at scale 0.</summary>
	static GameObject Dialog(string name, float x, float y, float z)
	{
		GameObject go = Hide(Shown(name, x, y, z));
		go.transform.localScale = new Vector3(0, 0, 1);
		return go;
	}

	static TextMesh Text(string name, float x, float y, string text = "")
	{
		TextMesh mesh = Shown(name, x, y).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static GameObject Clickable(string name, float x, float y, float z = 0)
	{
		GameObject go = Shown(name, x, y, z);
		go.AddComponent<Collider>();
		go.AddComponent<Button>();
		return go;
	}

	static void Cover<T>(GameObject button) where T : MonoBehaviour, new()
	{
		Vector3 at = button.transform.position;
		GameObject cover = Shown(button.name + " cover", at.x + 0.75f, at.y, at.z - 1);
		cover.AddComponent<Collider>();
		cover.AddComponent<T>();
	}

	static T Sounding<T>(GameObject go) where T : MonoBehaviour, new()
	{
		go.AddComponent<AudioSource>();
		return go.AddComponent<T>();
	}

	/// <summary>One frame of 1/30 s.</summary>
	public void Frame()
	{
		if (running) running = PlayerLoop.Frame(FrameTime);
	}

	/// <summary>
	/// A typed line: the name of an object to click, pressed over its centre for one frame, or for
	/// SECONDS with "NAME SECONDS", then released. An empty line clicks nothing. Returns the answer
	/// to a name that is on no object, else null.
	/// </summary>
	public string Type(string line)
	{
		line = line.Trim();
		if (line == "") return null;
		float seconds = 0;
		int space = line.LastIndexOf(' ');
		if (space > 0 && float.TryParse(line.Substring(space + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			line = line.Substring(0, space);
		GameObject target = null;
		foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
		{
			if (go.name != line) continue;
			target = go;
			break;
		}
		if (target == null) return "Nothing here is called " + line + ".";
		Input.mousePosition = target.transform.position;
		Input.leftButton = true;
		for (int frames = System.Math.Max(1, (int)System.Math.Round(seconds / FrameTime)); frames > 0; frames--) Frame();
		Input.leftButton = false;
		Frame();
		return null;
	}

	/// <summary>Plays frames until the screen has stayed the same for 3 s of game time, at most 60 s.</summary>
	public void Settle()
	{
		string last = Screen();
		for (float same = 0, played = 0; running && same < 3 && played < 60; played += FrameTime)
		{
			Frame();
			string now = Screen();
			same = now == last ? same + FrameTime : 0;
			last = now;
		}
	}

	/// <summary>
	/// A line for each object whose renderer is shown, in the order built: its name, its text if it
	/// has one, and its x-scale where that is not 1.
	/// </summary>
	public string Screen()
	{
		StringBuilder screen = new StringBuilder();
		foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
		{
			if (go.renderer == null || !go.renderer.enabled) continue;
			screen.Append(go.name);
			TextMesh text = go.GetComponent<TextMesh>();
			if (text != null) screen.Append(' ').Append(text.text.Replace('\n', ' '));
			float scale = go.transform.localScale.x;
			if (scale != 1) screen.Append(" x").Append(scale.ToString("0.##", CultureInfo.InvariantCulture));
			screen.AppendLine();
		}
		return screen.ToString();
	}

	/// <summary>The sounds played since the last call, on one line.</summary>
	public string Sounds()
	{
		StringBuilder sounds = new StringBuilder("sounds:");
		foreach (AudioClip clip in AudioSource.played) sounds.Append(' ').Append(clip.name);
		AudioSource.played.Clear();
		return sounds.AppendLine().ToString();
	}
}
