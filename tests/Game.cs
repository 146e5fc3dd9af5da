using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time, each with its own player and scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A player as the start command makes it, with what it prints kept for the test.</summary>
class Game {

	readonly StringWriter output = new StringWriter();
	readonly Player player;

	public Game (params string[] commands) {
		Console.SetOut(output);
		player = new Player();
		Run(commands);
	}

	public string Output { get { return output.ToString(); } }

	public Game Run (params string[] commands) {
		foreach (string command in commands) {
			player.Run(command);
		}
		return this;
	}

	/// <summary>The next button has slid in, and a tap on it prints what is expected.</summary>
	public void NextLoads (string expected) {
		IsAt("next", 3.546731f, -2.23401f);
		Assert.Contains(expected, Run("tap next").Output);
	}

	public static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string Sprite (string name) {
		return Get<tk2dSprite>(name).spriteName;
	}

	public static float Alpha (string name) {
		return Get<tk2dSprite>(name).color.a;
	}

	public static Vector3 At (string name) {
		return GameObject.Find(name).transform.position;
	}

	public static void IsAt (string name, float x, float y) {
		Assert.Equal(x, At(name).x, 3);
		Assert.Equal(y, At(name).y, 3);
	}
}
