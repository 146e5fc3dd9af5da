/*
 * Runs a flavor-pick and conveyor sequence. flavor stores a flavor index, tints Particle1 and
 * enables On1. Each on1 press toggles b1. The first press starts the particles and moving, whose
 * 20-second tween of fried calls step1 to re-enable On1. The second press stops the particles and
 * runs step2.
 */
using UnityEngine;

public class S13 : MonoBehaviour {

	// Use this for initialization
	public GameObject selection;
	/// <summary>
	/// On1 presses flip this, so odd presses start the run and even presses end it.
	/// </summary>
	bool b1 = false;
	public Color[] clr = new Color[3];
	void Start () {
		clr [0] = new Color (255/255f,23/255f,23/255f);
		clr [1] = new Color (255/255f,255/255f,255/255f);
		clr [2] = new Color (0/255f,0/255f,0/255f);
	}
	void flavor(int i){
		GameManager.Instance.flavorColor = i;
		print(GameManager.Instance.flavorColor);
		// i must be 1 to 3; flavor(2) uses clr[1], which is white, and the sprite flavor2.
		GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().startColor = clr [i-1];
		GameObject.Find ("flavor").GetComponent<tk2dSprite> ().SetSprite ("flavor"+i);
		GameObject.Find ("On1").GetComponent<tk2dButton> ().enabled = true;
		selection.SetActive(false);
	}	
	void playing(){
		// The integer Random.Range excludes its upper bound, so this picks particles1 to
		// particles5, and the next pick is A1 to A13.
		int rnd = Random.Range (1, 6);
		GameObject.Find ("particles" + rnd).GetComponent<ParticleSystem> ().Play ();
		int rnd1 = Random.Range (1, 14);
		GameObject.Find ("A" + rnd1).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task_sound").GetComponent<AudioSource> ().Play ();
	}
	void on1(){
		// These stay off until step1 turns them back on.
		GameObject.Find("On1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("On1").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(255/255f,255/255f,255/255f,0/255f);
		GameObject.Find ("btndownsound").GetComponent<AudioSource> ().Play ();
		playing ();
		if (b1 == false) {
			b1 = true;
			GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("On1").GetComponent<tk2dSprite> ().SetSprite ("OFF");
			moving ();
		} else {
			b1 = false;
			GameObject.Find ("On1").GetComponent<tk2dSprite> ().SetSprite ("ON");
			GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Stop ();
			step2();
		}	
	}
	void moving(){
		GameObject.Find ("b1").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
		for (int i=1; i<=20; i++) {
			GameObject.Find("t"+i).AddComponent<LoopRotate>();
		}
		// When the linear move ends, iTween calls step1 by name on this object.
		iTween.MoveTo(GameObject.Find("fried"), iTween.Hash("x", 18.35, "time",20.0f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject));
	}
	void step1(){
		GameObject.Find ("b1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
		for (int i=1; i<=20; i++) {
			// Pauses the iTween animations on t1 to t20.
			iTween.Pause(GameObject.Find("t"+i));
		}	
		GameObject.Find("On1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("On1").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(255/255f,255/255f,255/255f,255/255f);
	}
	void step2(){
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.546731f, "y",-2.23401f,"time", 1.0f, "easetype", iTween.EaseType.easeInBack, "oncomplete", string.Empty, "oncompletetarget", gameObject));
	}
	void next(){
		Application.LoadLevel ("S14");
	}
	// Update is called once per frame
	void Update () {
		// Set every frame so the orientation stays landscape left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
