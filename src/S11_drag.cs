using UnityEngine;

/// <summary>
/// Drags the potato p{cutting_count} onto the cutter.
/// </summary>
public class S11_drag : DragToPlace {

	protected override System.Action Drop () {
		return Place(0.328f, -1.12f, FindObjectOfType<S11>().step2);
	}
}
