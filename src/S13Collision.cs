using UnityEngine;

public class S13Collision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only the flavour spray changes the sprite, but any particle hit resets the tint to opaque
	/// white.
	/// </summary>
	void OnParticleCollision(GameObject col){
		if(col.transform.name=="Particle1"){
			gameObject.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>().SetSprite("c"+GameManager.Instance.flavorColor);
		}
		gameObject.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>().color = new Color(255/255f,255/255f,255/255f,255/255f);
	}
}
