using UnityEngine;

/// <summary>
/// Drags p1 or p2: into the tub before the wash, then the green one (p{dirt}) into the bin and the
/// washed one onto the belt. The green one is never let onto the belt, where step13 has no way on
/// for it.
/// </summary>
public class S2_drag : DragToPlace {

	protected override System.Action Drop () {
		S2 scene = FindObjectOfType<S2>();
		bool first = name == "p1";
		if (!GameManager.Instance.washing) {
			return Place(-0.4f, -1.2f, first ? scene.step4 : scene.step6);
		}
		if (name == "p" + GameManager.Instance.dirt) {
			return Place(0.9f, 0.656f, first ? scene.step9a : scene.step12a);
		}
		return Place(2.75f, -1.4f, first ? scene.step9 : scene.step12);
	}
}
