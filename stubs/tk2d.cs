// Stand-in for 2D Toolkit (tk2d): tk2dSprite keeps its sprite name, colour and sorting order,
// tk2dButton sends its message to its target when its object is tapped while it is enabled, and
// tk2dSpriteAnimator keeps whether it plays. Nothing is drawn. Not the asset itself.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public int SortingOrder;
	public string spriteName = "";

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled) targetObject.SendMessage(messageName);
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }

	public void Play() { Playing = true; }
	public void Stop() { Playing = false; }
}
