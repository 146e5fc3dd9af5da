using UnityEngine;

/// <summary>
/// Press feedback: the object is drawn smaller while it is held and goes back to its size on release.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	Vector3 size;

	void Awake () {
		size = transform.localScale;
	}

	void OnMouseDown () {
		transform.localScale = size * 0.9f;
	}

	void OnMouseUp () {
		transform.localScale = size;
	}
}
