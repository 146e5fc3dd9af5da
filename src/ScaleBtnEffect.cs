using UnityEngine;

/// <summary>
/// The hint that an object can be dragged: a looping scale pulse. Stopping the object's tweens ends it.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", transform.localScale.x * 1.1f, "y", transform.localScale.y * 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}
}
