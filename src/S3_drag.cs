using UnityEngine;

/// <summary>
/// Drags the cutter (piller) over one of the three packet columns, or a stack (z1 to z3) into the box.
/// </summary>
public class S3_drag : DragToPlace {

	protected override System.Action Drop () {
		S3 scene = FindObjectOfType<S3>();
		if (name != "piller") {
			return Place(3.7f, -0.41f, scene.step8);
		}
		return Place(-2.91f, -0.62f, scene.p1) ?? Place(-0.92f, -0.62f, scene.p2) ?? Place(1.15f, -0.62f, scene.p3);
	}
}
