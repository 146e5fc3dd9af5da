using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The Unity player's part: starts in scene "main", loads the scenes of Scenes, lets time pass in
/// frames, and turns each command into what a touch, a drag, the inspector or the engine would do.
/// </summary>
public class Player {

	public const float Frame = 0.02f;

	public Player () {
		Engine.Reset();
		Engine.BuildScene = Scenes.Build;
		Application.identifier = Scenes.Package;
		// The shared progress is there from the start, so that `set GameManager ...` finds it.
		GameManager manager = GameManager.Instance;
		Application.LoadLevel("main");
	}

	public void Run (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
		if (words[0] == "load") {
			Application.LoadLevel(words[1]);
		} else if (words[0] == "wait") {
			for (int i = (int)Math.Round(Number(words[1]) / Frame); i > 0; i--) {
				Engine.Step(Frame);
			}
		} else if (target == null) {
			Console.WriteLine("no active object " + (words.Length > 1 ? words[1] : "named"));
		} else if (words[0] == "tap" || words[0] == "drag") {
			Touch(target, words);
		} else if (words[0] == "send") {
			target.SendMessage(words[2], words.Length > 3 ? Argument(words[3]) : null);
		} else if (words[0] == "set") {
			Set(target, words[2], string.Join(" ", words.Skip(3)));
		} else if (words[0] == "show") {
			Show(target);
		} else {
			Console.WriteLine("unknown command " + words[0]);
		}
	}

	/// <summary>A touch, or a drag to world (X, Y), only while the object's collider, if it has one, is enabled.</summary>
	static void Touch (GameObject target, string[] words) {
		BoxCollider collider = target.GetComponent<BoxCollider>();
		if (collider != null && !collider.enabled) {
			Console.WriteLine(target.name + " takes no touch now");
			return;
		}
		target.SendMessage("OnMouseDown");
		if (words[0] == "drag") {
			Input.mousePosition = new Vector3(Number(words[2]), Number(words[3]), 0f);
			target.SendMessage("OnMouseDrag");
		}
		target.SendMessage("OnMouseUp");
	}

	/// <summary>What the inspector does: sets a public field of the object's components (a Texture2D as WxH, a GameObject by name).</summary>
	internal static void Set (GameObject target, string field, string value) {
		foreach (Component c in target.components) {
			var info = c.GetType().GetField(field);
			if (info == null) {
				continue;
			}
			string[] size = value.Split('x');
			info.SetValue(c, info.FieldType == typeof(Texture2D) ? new Texture2D(int.Parse(size[0]), int.Parse(size[1]))
				: info.FieldType == typeof(GameObject) ? GameObject.Find(value)
				: Convert.ChangeType(value, info.FieldType, CultureInfo.InvariantCulture));
			return;
		}
		Console.WriteLine(target.name + " has no field " + field);
	}

	static void Show (GameObject target) {
		Transform t = target.transform;
		string state = FormattableString.Invariant($"{target.name}: position ({t.position.x:0.###}, {t.position.y:0.###}) scale ({t.localScale.x:0.###}, {t.localScale.y:0.###}) rotation z {t.rotation.eulerAngles.z:0.#}");
		if (t.parent != null) {
			state += " parent " + t.parent.name;
		}
		tk2dSprite sprite = target.GetComponent<tk2dSprite>();
		if (sprite != null) {
			state += FormattableString.Invariant($" sprite \"{sprite.spriteName}\" alpha {sprite.color.a:0.##} order {sprite.SortingOrder}");
		}
		state += Flag(" button", target.GetComponent<tk2dButton>()?.enabled);
		state += Flag(" collider", target.GetComponent<BoxCollider>()?.enabled);
		state += Flag(" sound", target.GetComponent<AudioSource>()?.isPlaying);
		state += Flag(" particles", target.GetComponent<ParticleSystem>()?.isPlaying);
		state += Flag(" animation", target.GetComponent<tk2dSpriteAnimator>()?.Playing);
		Console.WriteLine(state);
	}

	static string Flag (string what, bool? on) {
		return on == null ? "" : what + (on.Value ? " on" : " off");
	}

	static object Argument (string word) {
		if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int whole)) {
			return whole;
		}
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : GameObject.Find(word);
	}

	static float Number (string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
