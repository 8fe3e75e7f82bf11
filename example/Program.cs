// The host's part: starts the game at scene 0 and turns each command line (wait, click, touch,
// lift, pause, resume, load, show) into what a player or the editor does, frame by frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const string PrefsFile = "playerprefs.txt";
	/// <summary>
	/// Where the last touch went down; lift reports its Ended phase at this same point, since lift
	/// takes no coordinates.
	/// </summary>
	static Vector2 finger;
	/// <summary>
	/// Set by pause and cleared by resume; while it is set, wait commands run no frames.
	/// </summary>
	static bool background;

	public static void Main(string[] args)
	{
		// With exactly two arguments they give the screen width and height in pixels; any other
		// count keeps the Screen defaults.
		if (args.Length == 2)
		{
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		// Prefs are opened before Start so the first frame's Awake and Start calls already read
		// the saved values.
		Engine.KeepPrefsIn(PrefsFile);
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Execute(line);
		}
	}

	/// <summary>
	/// Scenes.Install has to run before the frame, because Engine.Frame lays out a pending scene
	/// through Engine.LayoutScene and names it from Engine.SceneNames.
	/// </summary>
	public static void Start()
	{
		background = false;
		Scenes.Install();
		Application.LoadLevel(0);
		Engine.Frame();
	}

	public static void Execute(string line)
	{
		// Text from '#' on is dropped, then the rest splits once at its first space: "wait  2 #
		// settle" gives command "wait" and, after the second Trim, argument "2".
		int comment = line.IndexOf('#');
		string[] words = (comment < 0 ? line : line.Substring(0, comment)).Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "":
				break;
			case "wait":
				// Engine.Run turns seconds into Math.Round(seconds × 60) frames, so "wait 0.5"
				// runs 30 frames and "wait 0.005" none.
				if (!background)
				{
					Engine.Run(Number(argument));
				}
				break;
			case "click":
				Click(argument);
				break;
			case "touch":
				// Began lasts exactly one frame; the touch is then left as Moved at the same
				// point, so every later frame sees a held finger until lift.
				string[] xy = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				finger = new Vector2(Number(xy[0]), Number(xy[1]));
				Engine.SetTouches(new Touch { position = finger, phase = TouchPhase.Began });
				Engine.Frame();
				Engine.SetTouches(new Touch { position = finger, phase = TouchPhase.Moved });
				break;
			case "lift":
				// Ended is seen for one frame at the stored point, then the touch list is emptied.
				Engine.SetTouches(new Touch { position = finger, phase = TouchPhase.Ended });
				Engine.Frame();
				Engine.SetTouches();
				break;
			case "pause":
			case "resume":
				background = words[0] == "pause";
				// Pause sends true and resume false; the list is copied because Engine.Objects is
				// a read-only view of the engine's own list, whose enumeration would fail if a
				// handler changed it.
				foreach (GameObject gameObject in new List<GameObject>(Engine.Objects))
				{
					gameObject.SendMessage("OnApplicationPause", background);
				}
				break;
			case "load":
				// The argument is a build index from Scenes.Install's list, so "load 2" starts
				// Level_1.
				Application.LoadLevel(int.Parse(argument));
				Engine.Frame();
				break;
			case "show":
				Show(argument);
				break;
			default:
				Console.WriteLine("[host] unknown command " + words[0]);
				break;
		}
	}

	static float Number(string text)
	{
		// Invariant culture keeps "0.5" meaning one half whatever the machine's locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Click(string path)
	{
		// "Panel_Menu/START" matches an object named START whose direct parent is Panel_Menu; a
		// path without a slash matches the name alone. Only the first match in Engine.Objects
		// order that is active in the hierarchy and has an enabled Collider gets OnClick, followed
		// by one frame.
		string[] names = path.Split('/', 2);
		string name = names[names.Length - 1];
		foreach (GameObject gameObject in Engine.Objects)
		{
			Collider collider = gameObject.GetComponent<Collider>();
			Transform parent = gameObject.transform.parent;
			if (gameObject.name == name && (names.Length == 1 || parent != null && parent.name == names[0]) && gameObject.activeInHierarchy && collider != null && collider.enabled)
			{
				gameObject.SendMessage("OnClick");
				Engine.Frame();
				return;
			}
		}
		// Reached when no object passes every test, including one that has only a Collider2D,
		// which is not a Collider here.
		Console.WriteLine("[click] " + path + " not reachable");
	}

	static string F(float value)
	{
		// Rounds to two decimals and turns negative zero into zero, so -0.004 prints "0", not
		// "-0"; "0.##" drops trailing zeros, so 1.50 prints "1.5".
		double rounded = Math.Round(value, 2);
		return (rounded == 0 ? 0 : rounded).ToString("0.##", CultureInfo.InvariantCulture);
	}

	static string F(Vector3 v)
	{
		return "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")";
	}

	static string OnOff(bool on, string yes, string no)
	{
		return on ? yes : no;
	}

	/// <summary>
	/// The first matching type decides, so Camera, AudioSource and Animation report their own state
	/// before the last Behaviour test could print just "disabled"; null makes Show print the type
	/// name bare.
	/// </summary>
	static string State(Component component)
	{
		if (component is UISlider slider)
			return F(slider.sliderValue);
		if (component is UILabel label)
			return label.text;
		if (component is Localization localization)
			return localization.currentLanguage;
		if (component is UIButton button)
			return "pressed " + F(new Vector3(button.pressed.r, button.pressed.g, button.pressed.b));
		if (component is tk2dSprite sprite)
		{
			Color c = sprite.color;
			// Color is added only when red, green or blue differs from 1; alpha is not looked at.
			return "flipX " + OnOff(sprite.FlipX, "true", "false") + ", scale " + F(sprite.scale.x) + (c.r == 1 && c.g == 1 && c.b == 1 ? "" : ", color " + F(new Vector3(c.r, c.g, c.b)));
		}
		if (component is tk2dSpriteAnimator animator)
			return animator.CurrentClip == null ? null : animator.CurrentClip + OnOff(animator.Playing, " playing", " stopped");
		if (component is AudioSource source)
			return source.clip.name + OnOff(source.isPlaying, " playing", " stopped") + OnOff(source.enabled, "", ", disabled") + (source.volume == 1 ? "" : ", volume " + F(source.volume));
		if (component is ParticleSystem particles)
			return OnOff(particles.isPlaying, "playing", "stopped");
		if (component is Animation animation)
			return OnOff(animation.isPlaying, "playing", "stopped");
		if (component is Camera camera)
			return "size " + F(camera.orthographicSize);
		if (component is Collider collider)
			return OnOff(collider.enabled, "enabled", "disabled");
		if (component is Renderer renderer)
			return OnOff(renderer.enabled, "enabled", "disabled");
		if (component is Behaviour behaviour && !behaviour.enabled)
			return "disabled";
		return null;
	}

	static void Show(string name)
	{
		foreach (GameObject gameObject in Engine.Objects)
		{
			if (gameObject.name != name)
			{
				continue;
			}
			Transform t = gameObject.transform;
			// Every object with this name gets its own line, and a name with no object prints
			// nothing. Scale appears only when x or y differs from 1, rotation only when w is not
			// 1, which for a unit quaternion means not the identity.
			string line = name + OnOff(gameObject.activeInHierarchy, " active ", " inactive ") + F(t.position);
			if (t.localScale.x != 1 || t.localScale.y != 1)
			{
				line += " scale " + F(t.localScale);
			}
			if (t.rotation.w != 1)
			{
				line += " rotation " + F(t.rotation.eulerAngles);
			}
			foreach (Component component in gameObject.GetComponents<Component>())
			{
				if (component is Transform)
				{
					continue;
				}
				string state = State(component);
				line += " " + component.GetType().Name + (state == null ? "" : "[" + state + "]");
			}
			Console.WriteLine(line);
		}
	}
}
