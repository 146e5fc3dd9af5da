using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The scenes of this build, one short table each; they hold objects, not logic. A line is an object:
/// its name, or parent/name for a child (a range such as t1..20 makes one for each number), then what
/// it carries: x,y its position (local to its parent); S a sprite, h a sprite drawn transparent,
/// A a sound, P particles, M an animator, K a sprite animation, I a UI image, c a collider switched
/// off, + its sound and animation playing; B:message a tk2dButton that sends message to the scene's
/// script (on the object named after the scene), with a collider, and b:message the same button
/// switched off; @Type a script; field=value what the inspector sets on it. "fx" stands for the
/// effects and sounds that each scene's playing() picks from, "belt" for a conveyor and its next button.
/// </summary>
public static class Scenes {

	public const string Package = "com.example.chipsfactory";

	const string Effects = "particles1..5 P\nA1..13 A\ntask_sound A\nbtndownsound A\n";

	const string Belt = "b1 K\nconveyer A\nt1..20 S\nnext 3.546731,-5 S B:next\n";

	// In the cutting scenes the belt runs from the start.
	const string RunningBelt = "b1 K+\nconveyer A+\nt1..20 S @LoopRotate\nnext 3.546731,-5 S B:next\n";

	const string Cutter = "fx\nrunning belt\np1 -4,-1.12 S\np2 -6,-1.12 S\np3 -8,-1.12 S\np11 0.328,-1.5 S\np22 0.328,-1.5 S\np33 0.328,-1.5 S\n"
		+ "open S b:tap\nclosed h\narrow1 h\ncutting_sound A\n";

	static readonly Dictionary<string, string> Tables = new Dictionary<string, string> {
		["main"] = "TsAdsManager @TsAdsManager PSUnityID=1234567 APUnityID=7654321 GooglePackage=" + Package + "\n"
			+ "ShowImage @ShowImage imageToDisplay=panel\npanel -11112.95,-1.66\npanel/image I\n",
		["S10"] = "S10 @S10\nfx\ntruck -3,-1 S\ntruck/tyre S\ntruck/tyre1 S\ntruck_sound A+\ntk2dCamera\nnext 13.4,-5 S B:next\n",
		["S1"] = "S1 @S1\nfx\nShovel A\nanim M\nB 2.05,-0.046 S B:tap\nch 8,0.55 S\nbucket 6,-1.89 S\nmud_remove1..6 S\nground\nground/patato1..6 S\n"
			+ "arrow2 h\narrow3 h\narrow5 h\ntruck 20,0 S\ntruck/truck_front S B:front_tap\ntruck/tyre_back S b:tyre_tap\ntruck/nuts S\n"
			+ "truck_sound A\ntyre_sound A\njack -8,-1.806 S c b:tapping\njack/jack_rod 0,0.174 S\npump_sound A\ndrill -8,-2.5 S\ndrill_sound A\n"
			+ "changing_tyre -8,-2 S\nt1 -8,-2 S\nt2 -8,-2 S\nnext 3.546731,-5 S B:next\n",
		["S2"] = "S2 @S2\nfx\narrow1 S\nhandle S B:handle\nwater P\nwater_dropping A\nwater_layer 0,-3 S\nb1 K\nb2 K\nconveyer A\nt1..11 S\n"
			+ "p1 -5.8,-1.35 S\np1/water1 h\np2 -7.5,-1.35 S\np2/water2 h\nnext 3.546731,-5 S B:next\n",
		["S9"] = "S9 @S9\nfx\nbelt\non S B:ON\narrow S @ShakeRotation\nSteam P\ndryer A\nmoving S\n",
		["S3"] = "S3 @S3\nfx\nrunning belt\nstart S b:start\narrow h\nlight S\nmachine A\nKnife_sound A\ndailogue h\n"
			+ "h1 -2.91,0.604 S\nh2 -0.92,0.604 S\nh3 1.15,0.604 S\np1 -8,-0.62 S\np2 -10,-0.62 S\np3 -12,-0.62 S\n"
			+ "p1/c11..14 S\np2/c21..24 S\np3/c31..34 S\npiller 7,-1 S\npiller/piller_front S\nz1 -3.22,-1.61\nz2 -1.3,-1.62\nz3 0.83,-1.6\n",
		["S4"] = "S4 @S4\n" + Cutter,
		["S11"] = "S11 @S11\n" + Cutter + "stay S\nstay1 S\np11/p11_1..3 h\np22/p22_1..3 h\np33/p33_1..3 h\n",
		["S6"] = "S6 @S6\nfx\nbelt\nOn1 S B:on1\nOn2 S B:on2\nParticle1 P\nParticle2 P\narrow1 S\narrow2 S\nfried S\n",
		["S13"] = "S13 @S13 selection=selection\nfx\nbelt\nselection S\nOn1 S b:on1\nParticle1 P\narrow1 S\nflavor S\nfried S\nfried/chip @S13Collision\nchip/chip_piece h\n",
		["S8"] = "S8 @S8\nfx\nun_packed -8,-2.16\nun_packed/u0..6 S\nun_packed1 -8,-2.16\nun_packed1/v0..6 S\n"
			+ "home 10,1.2 S B:home\nreplay 10,-1.2 S B:replay\nrateus S B:rateus\n",
	};

	public static void Build (string scene) {
		if (!Tables.TryGetValue(scene, out string table)) {
			Console.WriteLine("scene " + scene + " is not in this build");
			return;
		}
		Console.WriteLine("scene " + scene + " loaded");
		List<Action> afterAll = new List<Action>();
		table = table.Replace("fx\n", Effects).Replace("running belt\n", RunningBelt).Replace("belt\n", Belt);
		foreach (string line in table.Split('\n', StringSplitOptions.RemoveEmptyEntries)) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Match range = Regex.Match(words[0], @"^(.*?)(\d+)\.\.(\d+)$");
			if (!range.Success) {
				Make(scene, words[0], words, afterAll);
				continue;
			}
			for (int i = int.Parse(range.Groups[2].Value); i <= int.Parse(range.Groups[3].Value); i++) {
				Make(scene, range.Groups[1].Value + i, words, afterAll);
			}
		}
		foreach (Action set in afterAll) {
			set();
		}
	}

	static void Make (string scene, string path, string[] words, List<Action> afterAll) {
		string[] names = path.Split('/');
		GameObject go = new GameObject(names[names.Length - 1]);
		if (names.Length > 1) {
			go.transform.parent = GameObject.Find(names[0]).transform;
			go.transform.localPosition = new Vector3();
		}
		foreach (string word in words.Skip(1)) {
			string[] pair = word.Split('=', 2);
			if (word[0] == '@') {
				typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(typeof(GameManager).Assembly.GetType(word.Substring(1))).Invoke(go, null);
			} else if (pair.Length == 2) {
				afterAll.Add(() => Player.Set(go, pair[0], pair[1]));
			} else if (word.Length > 1 && word[1] == ':') {
				tk2dButton button = go.AddComponent<tk2dButton>();
				button.messageName = word.Substring(2);
				button.enabled = word[0] == 'B';
				Collider(go);
				afterAll.Add(() => button.targetObject = GameObject.Find(scene));
			} else if (word.Contains(',')) {
				float[] xy = word.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
				go.transform.localPosition = new Vector3(xy[0], xy[1], 0f);
			} else {
				Carry(go, word);
			}
		}
	}

	static void Carry (GameObject go, string letters) {
		foreach (char letter in letters) {
			switch (letter) {
			case 'S': go.AddComponent<tk2dSprite>(); break;
			case 'h': go.AddComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f); break;
			case 'A': go.AddComponent<AudioSource>(); break;
			case 'P': go.AddComponent<ParticleSystem>(); break;
			case 'M': go.AddComponent<Animator>(); break;
			case 'K': go.AddComponent<tk2dSpriteAnimator>(); break;
			case 'I': go.AddComponent<UnityEngine.UI.Image>(); break;
			case 'c': Collider(go).enabled = false; break;
			case '+':
				go.GetComponent<AudioSource>()?.Play();
				go.GetComponent<tk2dSpriteAnimator>()?.Play();
				break;
			}
		}
	}

	static BoxCollider Collider (GameObject go) {
		return go.GetComponent<BoxCollider>() ?? go.AddComponent<BoxCollider>();
	}
}
