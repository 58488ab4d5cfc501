// The start: does the engine's part for the game in src/. It loads the game's scene, runs
// frames of 1/60 s and passes on the commands typed on standard input, one a line (README.md lists them),
// then prints each text that changed on screen and what the speakers, ads, Android and Debug printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// All state is static: Load rebuilds the scene in Engine.objects and each command runs whole
/// frames against it, so calls must not overlap.
/// </summary>
public static class Game {
	/// <summary>
	/// Holds the text last printed for each TextMesh; Texts prints only the meshes whose text now
	/// differs from it.
	/// </summary>
	static Dictionary<TextMesh, string> shown = new Dictionary<TextMesh, string>();
	/// <summary>
	/// Holds the last finger position given; drag or up without coordinates reuse it.
	/// </summary>
	static Vector2 finger;

	/// <summary>
	/// Parts are added in the order given, which is the order Engine.Frame visits them on that
	/// object.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z, params Type[] parts) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		foreach (Type t in parts) o.AddComponent(t);
		return o;
	}

	/// <summary>
	/// Gives the earliest created object of that name; First throws when none exists.
	/// </summary>
	public static GameObject Find(string name) { return Engine.objects.First(o => o.name == name); }

	// Apple N in creation order: level 1's are 1-100, the next level's follow.
	public static GameObject Apple(int n) { return Engine.objects.Where(o => o.name == "app(Clone)").ElementAt(n - 1); }

	// A fresh scene and empty PlayerPrefs, or the PlayerPrefs kept when the game is opened again; returns what its first frames print.
	public static string Load(bool relaunch = false) {
		// Clears the old scene; PlayerPrefs survive only a relaunch, as a reopened game would find
		// them.
		Engine.objects.Clear();
		if (!relaunch) PlayerPrefs.DeleteAll();
		// Input is reset too, so no touch or held key carries into the new scene.
		Input.touches = new Touch[0];
		Input.keys.Clear();
		shown.Clear();
		// the car sits where the camera, following it, comes to (0, 0, -10)
		GameObject car = Obj("car", -2.072477f, 0.02666138f, -11.954361f, typeof(NewBehaviourScript), typeof(Rigidbody), typeof(AudioSource), typeof(Collider));
		GameObject mcqn = Obj("mcqn", 0, 0, 0, typeof(mcrightleft), typeof(Collider));
		GameObject gameover = Obj("gameover", 0, 4, 0, typeof(TextMesh)), level = Obj("level", 0, 6, 0, typeof(TextMesh));
		GameObject instructions = Obj("instructions", 0, 2, 0, typeof(TextMesh), typeof(spritescript_c_));
		GameObject count = Obj("count", 0, 0, 0), star = Obj("star", 0, 0, 0), star2 = Obj("star2", 0, 0, 0);
		GameObject apples = Obj("apples", 0, 0, 0, typeof(mila));
		GameObject app = Obj("app", 0, 0, 0, typeof(touchapple), typeof(sprite), typeof(SpriteRenderer), typeof(Collider));
		Engine.objects.Remove(app); // a prefab: mila clones it, the scene does not hold it
		Obj("total", -8, 6, 0, typeof(TextMesh), typeof(total));
		Obj("highscore", 8, 6, 0, typeof(TextMesh), typeof(highscore));
		GameObject sound = Obj("sound", 0, 0, 0, typeof(sound_c_), typeof(AudioSource));
		// The only object given a Camera, so Camera.main finds it.
		GameObject cam = Obj("camera", 0, 5, -20, typeof(Camera), typeof(camera));
		GameObject follower = Obj("follower", 0, 0, -100, typeof(akolouth), typeof(Rigidbody));
		Obj("opponent", 0, 0, 0, typeof(antipalos), typeof(Collider));
		GameObject marker = Obj("marker", 0, 0, 500, typeof(image), typeof(Renderer));
		GameObject billboard = Obj("billboard", 0, 0, 100, typeof(imageface));
		GameObject eyes = Obj("eyes", 0, 0, 0, typeof(pame), typeof(Collider));
		GameObject belosar = Obj("belosar", -6, -3, 0, typeof(Collider)), belosde = Obj("belosde", 6, -3, 0, typeof(Collider));
		Obj("baraplai", 0, 20, 0, typeof(baraplai), typeof(Collider));
		// The lap triggers all sit at the origin; as physics moves nothing, only the opponent and
		// middle2 commands reach them.
		foreach (string trigger in new[] { "start-finish", "middle1", "middle2" }) Obj(trigger, 0, 0, 0, typeof(Collider));

		// These are the fields an editor would fill, set before the first frame so every Start
		// finds them.
		NewBehaviourScript nb = car.GetComponent<NewBehaviourScript>();
		nb.aaaa = new AudioClip { name = "aaaa" };
		nb.aaaa1 = new AudioClip { name = "aaaa1" };
		nb.gameover = gameover;
		nb.mcqn = mcqn;
		nb.count = count;
		nb.star = star;
		nb.star2 = star2;
		nb.mi = apples.GetComponent<mila>();
		nb.sp = instructions.GetComponent<spritescript_c_>();
		nb.to = app.GetComponent<touchapple>();
		mcqn.GetComponent<mcrightleft>().belosar = belosar;
		mcqn.GetComponent<mcrightleft>().belosde = belosde;
		instructions.GetComponent<spritescript_c_>().lev = level;
		apples.GetComponent<mila>().app = app;
		app.GetComponent<touchapple>().car = nb;
		app.GetComponent<sprite>().sp = new[] { new Sprite { name = "coin" }, new Sprite { name = "rock" } };
		sound.GetComponent<sound_c_>().right = new AudioClip { name = "right" };
		sound.GetComponent<sound_c_>().wrong = new AudioClip { name = "wrong" };
		cam.GetComponent<camera>().car = car;
		follower.GetComponent<akolouth>().car = car;
		marker.GetComponent<image>().cam = cam;
		billboard.GetComponent<imageface>().cam = cam;
		eyes.GetComponent<pame>().cam = cam.GetComponent<Camera>();
		// 0.1 s is 6 frames, enough for each Start to run and the first output to print.
		return Do("wait 0.1");
	}

	// One command; returns what it printed.
	public static string Do(string line) {
		// Output goes to a buffer during the command and comes back as a string; finally restores
		// the real console even when the command throws, and the exception then reaches the
		// caller.
		TextWriter screen = Console.Out;
		StringWriter said = new StringWriter();
		Console.SetOut(said);
		try {
			// Runs of spaces are ignored; an empty line gives no words, hence the help text.
			Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		} finally {
			Console.SetOut(screen);
		}
		return said.ToString();
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Command(string[] w) {
		switch (w.Length > 0 ? w[0] : "") {
			case "wait":
				// Seconds become whole frames of 1/60 s, rounded: wait 0.02 is 1.2, so 1 frame;
				// wait 3.5 is 210; wait 0 runs none.
				for (int i = (int)Math.Round(Num(w[1]) * 60); i > 0; i--) Frame();
				break;
			case "click":
				// The release holds for one frame only, since Frame clears it afterwards.
				Input.mouseButtonUp = true;
				Frame();
				break;
			case "down": Finger(TouchPhase.Began, w); break;
			case "drag": Finger(TouchPhase.Moved, w); break;
			case "up": Finger(TouchPhase.Ended, w); break;
			case "left":
			case "right":
				KeyCode key = w[0] == "left" ? KeyCode.LeftArrow : KeyCode.RightArrow;
				Input.keys.Add(key);
				Command(new[] { "wait", w[1] });
				Input.keys.Remove(key);
				break;
			case "apple": Meet("mcqn", Apple(int.Parse(w[1]))); break;
			case "barrier": Meet("mcqn", Find("baraplai")); break;
			case "middle2": Meet("car", Find("middle2")); break;
			case "opponent": Meet("opponent", Find(w[1])); break;
			case "cache": Find("car").GetComponent<NewBehaviourScript>().cache(); break;
			case "show": Show(); break;
			default:
				Console.WriteLine("commands: wait S, click, down X Y, drag X Y, up, left S, right S, apple N, barrier, middle2, opponent TRIGGER, cache, show");
				break;
		}
	}

	static void Finger(TouchPhase phase, string[] w) {
		// drag and up do nothing while no finger is down; down always places one.
		if (phase != TouchPhase.Began && Input.touchCount == 0) return; // no finger is down
		if (w.Length > 2) finger = new Vector2(Num(w[1]), Num(w[2]));
		Input.touches = new[] { new Touch { phase = phase, position = finger } };
		Frame();
	}

	static void Meet(string name, GameObject other) {
		// Engine.Meet sends OnTriggerEnter both ways only when both objects are active and both
		// colliders enabled; the frame after lets the scripts react and the texts print.
		Engine.Meet(Find(name).collider, other.collider);
		Frame();
	}

	static void Frame() {
		Engine.Frame(1 / 60f);
		// Each input lasts one frame: the click is cleared, an Ended touch is removed, and a Began
		// or Moved touch becomes Stationary, as a finger held still would.
		Input.mouseButtonUp = false;
		if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended) Input.touches = new Touch[0];
		else if (Input.touchCount > 0) Input.touches[0].phase = TouchPhase.Stationary;
		Texts(false);
	}

	static void Texts(bool all) {
		foreach (GameObject o in Engine.objects) {
			TextMesh t = o.GetComponent<TextMesh>();
			// Unless all is set, a text equal to the one last printed is skipped; a mesh never
			// printed counts as empty, so one whose text is still empty is never printed.
			if (t == null || !all && (shown.TryGetValue(t, out string was) ? was : "") == t.text) continue;
			shown[t] = t.text;
			// Line breaks become " / " so each text stays on one output line.
			Console.WriteLine(o.name + ": " + t.text.Replace("\n", " / "));
		}
	}

	static void Show() {
		Texts(true);
		Console.WriteLine("mcqn at " + Find("mcqn").transform.position);
		Console.WriteLine("car velocity " + Find("car").GetComponent<Rigidbody>().velocity);
		Console.WriteLine("follower velocity " + Find("follower").GetComponent<Rigidbody>().velocity);
		Console.WriteLine("camera at " + Find("camera").transform.position);
		Console.WriteLine("marker colour " + Find("marker").renderer.material.color);
		Console.WriteLine("billboard rotation " + Find("billboard").transform.rotation);
		// Unset keys print their defaults: level 1, the counters 0, eyes 50.
		Console.WriteLine("level " + PlayerPrefs.GetInt("level", 1));
		foreach (string key in new[] { "epiase", "highscore", "antipalos" }) Console.WriteLine(key + " " + PlayerPrefs.GetInt(key));
		Console.WriteLine("eyes " + PlayerPrefs.GetFloat("eyes", 50));
	}

	/// <summary>
	/// Reads commands until standard input ends, printing each one's output in turn.
	/// </summary>
	static void Main() {
		Console.Write(Load());
		string line;
		while ((line = Console.ReadLine()) != null) Console.Write(Do(line));
	}
}
