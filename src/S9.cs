/*
 * Runs a dryer. The first press of the on button starts steam, sound and a 20-second conveyor
 * ride, and the button stays disabled until step1 ends the ride and sets done. The second press
 * stops the effects and slides in the next button.
 */
using UnityEngine;

public class S9 : MonoBehaviour {

	bool done;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Hiding the arrow (alpha 0) and disabling the button keep the player from pressing again
	/// while the ride runs; step1 undoes both.
	/// </summary>
	void ON(){
		GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
		GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		playing ();
		if (!done) {
			GameObject.Find("on").GetComponent<tk2dSprite>().SetSprite("OFF");
			GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("dryer").GetComponent<AudioSource>().Play();
			move ();
		} 
		else {
			GameObject.Find("on").GetComponent<tk2dSprite>().SetSprite("ON");
			GameObject.Find("dryer").GetComponent<AudioSource>().Stop();
			GameObject.Find("Steam").GetComponent<ParticleSystem> ().Stop();
			next_calling();
		}
	}

	void move(){
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
		// Objects t1 to t20, both ends included, each get a LoopRotate; step1 pauses iTween tweens
		// on the same twenty.
		for (int j = 1; j <= 20; j++) {
			GameObject.Find ("t" + j).AddComponent<LoopRotate>();
		}
		// This linear 20-second move of moving to x 15.35 sets the length of the ride, and its end
		// calls step1.
		iTween.MoveTo(GameObject.Find("moving"), iTween.Hash("x", 15.35, "time",20f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", this.gameObject));
	}

	void next_calling(){
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.546731f, "y", -2.23401f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));
	}

	void playing(){
		// Random.Range with ints leaves out the top value, so particles1 to particles5 and A1 to
		// A13 are chosen.
		int rand1 = Random.Range (1, 6);
		GameObject.Find("particles"+rand1).GetComponent<ParticleSystem>().Play();
		int rand = Random.Range (1, 14);
		GameObject.Find("A"+rand).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
	}

	void next(){
		Application.LoadLevel ("S3");
	}
	
	void step1(){
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
		for (int j = 1; j <= 20; j++) {
			iTween.Pause (GameObject.Find ("t" + j));
		}
		done = true;
		GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("on").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("on").GetComponent<tk2dButton>().enabled = true;
	}


	// Update is called once per frame
	void Update () {
	
	}
}
