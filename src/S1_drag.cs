using UnityEngine;

/// <summary>
/// Drags S1's cargo, tools, new tyre and nuts, each to its own place, known by the object's name.
/// </summary>
public class S1_drag : DragToPlace {

	protected override System.Action Drop () {
		S1 scene = FindObjectOfType<S1>();
		switch (name) {
		case "t1": return Place(4.98f, 0.86f, scene.step11);
		case "t2": return Place(2.84f, 0.86f, scene.step14);
		case "jack": return Place(4.07f, -1.846f, scene.step19);
		case "drill": return Place(3.55f, -1.4f, scene.step22);
		case "changing_tyre": return Place(2.887f, -1.24f, scene.step30);
		case "nuts": return Place(2.899f, -1.267f, scene.step32);
		}
		return null;
	}
}
