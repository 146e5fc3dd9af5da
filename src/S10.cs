/*
 * Plays a short truck scene: two tyres spin while the truck drives right and the camera follows.
 * When the truck's move finishes, step1 stops the truck sound and tyres, fires a random particle
 * effect and sound, and bounces the next object into view; next loads scene S8.
 */
using UnityEngine;

public class S10 : MonoBehaviour {

	// Use this for initialization
	void Start (){
		
		iTween.RotateTo(GameObject.Find("tyre"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",200f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("tyre1"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",200f,"easeType",iTween.EaseType.linear));
		// The truck's 5-second move, not the camera's 4-second one, is what triggers step1.
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",12.25f,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x", 9.6f, "time", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

	}

	void playing(){

		// Random.Range with ints excludes the upper bound, so this picks particles1 to particles5,
		// and the sound pick below picks A1 to A13.
		int particleIndex=Random.Range(1,6);
		GameObject.Find("particles"+particleIndex).GetComponent<ParticleSystem>().Play();
		int soundIndex=Random.Range(1,14);
		GameObject.Find("A"+soundIndex).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();

	}

	void step1(){
		GameObject.Find("truck_sound").GetComponent<AudioSource>().Stop();
		playing();
		iTween.Stop(GameObject.Find("tyre"));
		iTween.Stop(GameObject.Find("tyre1"));
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",13.4f,"y",-1.75f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","","oncompletetarget",gameObject));
		
	}
	
	void next(){
		Application.LoadLevel("S8");
	}
	// Update is called once per frame
	void Update (){

	}
}
