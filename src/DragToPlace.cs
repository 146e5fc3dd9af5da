using UnityEngine;

/// <summary>
/// What the drag classes share: the object follows the pointer. Released within one unit of a drop
/// place, it stops the object's tweens, removes the drag and calls the scene's step; released anywhere
/// else, the object goes back to where the drag began and nothing is called.
/// </summary>
public abstract class DragToPlace : MonoBehaviour {

	Vector3 start;

	/// <summary>The scene's step for a release where the object is now, or null.</summary>
	protected abstract System.Action Drop ();

	protected System.Action Place (float x, float y, System.Action step) {
		return (transform.position - new Vector3(x, y, transform.position.z)).magnitude <= 1f ? step : null;
	}

	void OnMouseDown () {
		start = transform.position;
	}

	void OnMouseDrag () {
		Vector3 pointer = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(pointer.x, pointer.y, start.z);
	}

	void OnMouseUp () {
		System.Action step = Drop();
		if (step == null) {
			transform.position = start;
			return;
		}
		iTween.Stop(gameObject);
		Destroy(this);
		step();
	}
}
