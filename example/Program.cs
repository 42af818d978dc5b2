// The start: does the Unity player's part on the engine stand-in. It builds the game's scenes
// from code, in build order, with blank placeholder art (a sprite is only a size), loads scene 0,
// then reads the player's commands from standard input, one a line:
//   tap NAME, drag NAME TARGET, wait SECONDS, show
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		// Clearing first lets Start run again, as each test's constructor does, without the list
		// growing past seven builders; list position is the build index, so Splash is 0, Menu 1
		// and Freezing 6.
		Host.scenes.Clear();
		Host.scenes.AddRange(new Action[] { Splash, Menu, Selection, Making, Mix, Filling, Freezing });
		// Load runs the builder at once, so every object of scene 0 exists before the first
		// command, while the scripts' Start waits for the first frame.
		Host.Load(0);
	}

	public static void Run(string line)
	{
		// RemoveEmptyEntries makes extra spaces harmless, so " tap  play" gives two words and a
		// blank line gives none and returns.
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float seconds;
		if (words.Length == 0)
			return;
		// Invariant culture reads "7.1" with a dot in any locale; Host.Wait rounds to 0.02 s
		// frames, so "wait 7.1" runs 355 frames, and a number that does not parse falls through to
		// the usage line.
		if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Host.Wait(seconds);
		else if (words[0] == "show" && words.Length == 1)
			Show();
		else if (words[0] == "tap" && words.Length == 2)
		{
			GameObject item = Found(words[1]);
			if (item == null)
				return;
			// A tap presses and releases at the object's centre on screen; Press and Release each
			// step one frame, so a tap lets 0.04 s of game time pass.
			Host.Press(Camera.main.WorldToScreenPoint(item.transform.position));
			Host.Release();
		}
		else if (words[0] == "drag" && words.Length == 3)
		{
			GameObject item = Found(words[1]), target = Found(words[2]);
			if (item == null || target == null)
				return;
			// Camera.main maps world to screen at 100 pixels a unit from (640, 360): the jug at
			// (9, 0.19) becomes (1540, 379) and rct1 at (-1, 1) becomes (540, 460).
			Vector3 from = Camera.main.WorldToScreenPoint(item.transform.position);
			Vector3 to = Camera.main.WorldToScreenPoint(target.transform.position);
			Host.Press(from);
			// i / 5 runs 0.2 to 1, so the last move lands exactly on the target; with the press
			// and release a drag costs seven frames, 0.14 s.
			for (int i = 1; i <= 5; i++)
				Host.Move(from + (to - from) * (i / 5f));
			Host.Release();
		}
		else
			Console.WriteLine("commands: tap NAME, drag NAME TARGET, wait SECONDS, show");
	}

	/// <summary>
	/// GameObject.Find matches only objects active in the hierarchy, so a button under the inactive
	/// slider reports not found.
	/// </summary>
	static GameObject Found(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
			Console.WriteLine(name + " not found");
		return found;
	}

	/// <summary>
	/// The loaded scene and what a player sees of it: each object that is active and not at
	/// scale 0.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		foreach (GameObject o in Host.objects)
		{
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
			Transform t = o.transform;
			// Objects without a SpriteRenderer (sound, particle and script holders) are skipped,
			// and so is anything Hidden made until a script scales it up.
			if (sprite == null || !o.activeInHierarchy || t.localScale.x == 0 || t.localScale.y == 0)
				continue;
			string notes = "";
			if (!sprite.enabled)
				notes += ", renderer off";
			// Alpha is listed only below 1, as for Selection's next button, built at 0.5.
			if (sprite.color.a < 1)
				notes += ", alpha " + sprite.color.a.ToString(CultureInfo.InvariantCulture);
			if (t.localEulerAngles.z != 0)
				notes += string.Format(CultureInfo.InvariantCulture, ", turned {0:0.#} degrees", t.localEulerAngles.z);
			if (o.GetComponent<tk2dButton>() != null && !o.GetComponent<tk2dButton>().enabled)
				notes += ", button off";
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} at ({1:0.##}, {2:0.##}) scale ({3:0.##}, {4:0.##}){5}",
				o.name, t.position.x, t.position.y, t.localScale.x, t.localScale.y, notes));
		}
	}

	/// <summary>
	/// The renderer's bounds are size times scale around the position, and Host.Press tests that
	/// box, so a sprite at scale 0 has no area to hit.
	/// </summary>
	static GameObject Sprite(string name, float x, float y, float size, float scale)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector2(x, y);
		o.transform.localScale = new Vector2(scale, scale);
		o.AddComponent<SpriteRenderer>().size = new Vector2(size, size);
		return o;
	}

	/// <summary>
	/// Objects that the scripts show later, at scale 0.
	/// </summary>
	static void Hidden(params string[] names)
	{
		// Every hidden object sits at the origin with size 2, so once scaled to 1 it covers a
		// two-unit square there.
		foreach (string name in names)
			Sprite(name, 0, 0, 2, 0);
	}

	/// <summary>
	/// The collider is what lets Host.Press pick the object; with on false, tk2dButton.OnMouseUp
	/// sends nothing, so taps do nothing until a script enables the button.
	/// </summary>
	static GameObject Button(string name, float x, float y, GameObject target, string message, bool on)
	{
		GameObject o = Sprite(name, x, y, 1, 1);
		o.AddComponent<BoxCollider2D>();
		tk2dButton button = o.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = on;
		return o;
	}

	static GameObject Draggable(string name, float x, float y)
	{
		GameObject o = Sprite(name, x, y, 1, 1);
		// Order 10 sorts the item above plain sprites, which keep 0, when Host.Press picks among
		// hits.
		o.GetComponent<SpriteRenderer>().sortingOrder = 10;
		return o;
	}

	static void Sounds(params string[] names)
	{
		foreach (string name in names)
			new GameObject(name).AddComponent<AudioSource>();
	}

	static void Animations(params string[] names)
	{
		foreach (string name in names)
			Sprite(name, 0, 0, 2, 0).AddComponent<Animator>().enabled = false;
	}

	/// <summary>
	/// What scenes 3 to 6 share: the celebration, the sounds of picking and dropping, the hidden
	/// next button, the drop zone and its hint.
	/// </summary>
	static GameObject Stage<T>(string name) where T : MonoBehaviour
	{
		GameObject script = new GameObject(name);
		// Start runs on the first frame after the builder returns, so the objects made below
		// already exist when the script looks for them.
		script.AddComponent<T>();
		new GameObject("taskparticles").AddComponent<ParticleSystem>();
		Sounds("task_s", "pick_s", "drop_s");
		// The next button starts unpressable and unseen: its button is off and its renderer
		// disabled.
		Button("next", 5.5f, -3, script, "next", false).GetComponent<SpriteRenderer>().enabled = false;
		// rct1 at (-1, 1) is the drop zone the tests drag onto; ind_bowl shares its spot at scale
		// 0.
		Sprite("rct1", -1, 1, 2, 1);
		Sprite("ind_bowl", -1, 1, 1, 0);
		return script;
	}

	static void Splash()
	{
		new GameObject("loading").AddComponent<loading>();
		Sprite("spinner", 0, -2, 1, 1).AddComponent<Rotation>();
	}

	static void Menu()
	{
		GameObject menu = new GameObject("main_menu");
		menu.AddComponent<main_menu>();
		Sprite("title", 0, 2, 3, 1).AddComponent<bouncyEffect>();
		Button("play", 0, 0, menu, "play", true).AddComponent<PlayButtonTween>();
		Button("rate", -3, -2, menu, "rate", true).AddComponent<ScaleBtnEffect>();
		Button("policy", 3, -2, menu, "policy", true);
	}

	static void Selection()
	{
		GameObject script = new GameObject("selection");
		script.AddComponent<selection>();
		Button("item", 0, 0, script, "btn", true);
		GameObject next = Button("next", 5, -3, script, "next", false);
		next.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
		next.AddComponent<LeftArrowEffect>();
	}

	static void Making()
	{
		GameObject script = Stage<making>("making");
		Sprite("rail", 0, -1, 2, 1).AddComponent<_2dxFX_Heat>();
		Sprite("rail1", 0, -1.5f, 2, 1).AddComponent<_2dxFX_Heat>();
		Sprite("plate", -9, -0.3f, 2, 1);
		Draggable("jug", 9, 0.19f);
		Draggable("bowl", 9, 0.19f);
		Sprite("frnt", 9, 0.19f, 1, 1);
		Sprite("inner", 9, 0.19f, 1, 1);
		new GameObject("water").AddComponent<ParticleSystem>();
		new GameObject("powder").AddComponent<ParticleSystem>();
		Sounds("water_s", "powder_s");
		Hidden("layer1", "layer2", "layer3", "layer4", "layer5", "layer6", "flavours");
		Sprite("add_items", 0, 2.5f, 2, 1);
		GameObject slider = Sprite("slider", 0, -2.5f, 6, 1);
		// x = i * 1.5 - 3.75 gives -2.25, -0.75, 0.75 and 2.25, four buttons centred on the
		// slider.
		for (int i = 1; i <= 4; i++)
			Button("btn" + i, i * 1.5f - 3.75f, -2.5f, script, "ChooseFlavour" + i, true).transform.parent = slider.transform;
		// Parenting to the slider lets this one call hide all four, since activeInHierarchy checks
		// the parent.
		slider.SetActive(false);
		// The script is handed the slider directly because GameObject.Find cannot see an inactive
		// object.
		script.GetComponent<making>().slider = slider;
	}

	static void Mix()
	{
		GameObject script = Stage<MixStage>("mix");
		Hidden("layer3", "layer4", "layer5", "layer6", "btn_on", "final1", "final2", "final3", "final4");
		Animations("anim1", "anim2", "anim3", "anim4");
		Sprite("plate", -9, -0.1f, 2, 1);
		Button("btn", 4, -1.5f, script, "btn", true);
		GameObject smokes = new GameObject("smokes");
		smokes.AddComponent<ParticleSystem>();
		smokes.AddComponent<AudioSource>();
		Draggable("sapoon", 9, 0.11f);
		iTweenPath path = new GameObject("sapoon_path").AddComponent<iTweenPath>();
		path.pathName = "sapoon_path";
		// Five nodes, the first repeated as the last, trace a closed loop around (-1.84, 0.5),
		// 0.44 across and 0.24 up and down.
		path.nodes = new Vector3[] { new Vector3(-1.84f, 0.74f, 0), new Vector3(-1.4f, 0.5f, 0), new Vector3(-1.84f, 0.26f, 0), new Vector3(-2.28f, 0.5f, 0), new Vector3(-1.84f, 0.74f, 0) };
		Sounds("mix_s");
	}

	static void Filling()
	{
		Stage<filling>("filling");
		Hidden("1", "2", "3", "4", "fill1", "fill2", "fill3", "fill4");
		Hidden("straw1", "straw2", "straw3", "bnana1", "bnana2", "bnana3", "grapes1", "grapes2", "grapes3", "oranges1", "oranges2", "oranges3");
		Draggable("s1", 9, 0.84f);
	}

	static void Freezing()
	{
		GameObject script = Stage<freezing>("freezing");
		Hidden("1", "2", "3", "4", "11", "22", "33", "44", "open");
		Animations("numb");
		Sprite("freezer", 1.42f, 0.2f, 3, 1);
		Button("open_btn", 4, -1.5f, script, "open_btn", false);
		// At scale 0 the close button overlaps the open button yet cannot be hit, since Host.Holds
		// needs a point strictly inside a box of zero size.
		Button("close_btn", 4, -1.5f, script, "close_btn", false).transform.localScale = Vector3.zero;
		Draggable("bar", -3.32f, -1.3f);
		new GameObject("smoke_p").AddComponent<ParticleSystem>();
	}
}
