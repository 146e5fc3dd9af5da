using UnityEngine;

/// <summary>
/// Spins its object about z for as long as it lives, as a looping iTween rotation, so that
/// iTween.Pause, Resume and Stop on the object freeze, resume and end it.
/// </summary>
public class LoopRotate : MonoBehaviour {

	void Start () {
		iTween.RotateTo(gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 200f, "easeType", iTween.EaseType.linear));
	}
}
