using UnityEngine;

/// <summary>
/// Drags the next packet onto its shelf row: from un_packed onto the upper row (y 1.1), from
/// un_packed1 onto the lower row (y -0.24), anywhere along it.
/// </summary>
public class S8_drag : DragToPlace {

	protected override System.Action Drop () {
		S8 scene = FindObjectOfType<S8>();
		if (transform.parent.name == "un_packed") {
			return Place(transform.position.x, 1.1f, scene.step2);
		}
		return Place(transform.position.x, -0.24f, scene.step6);
	}
}
