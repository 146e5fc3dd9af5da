/*
 * Runs a two-switch scene where pressing On1 and On2, in either order, starts a 20-second conveyor
 * run. When the run ends, step1 sets done and re-enables both buttons, and pressing both again
 * turns them off and bounces "next" into view. b1 and b2 track each switch, and done decides
 * whether a press switches on or off. Each press disables its own button until step1, so each
 * switch works once per phase.
 */
using UnityEngine;

public class S6 : MonoBehaviour {
	/// <summary>
	/// b1 and b2 become true in the first phase and false in the second, while done flips once, in
	/// step1.
	/// </summary>
	bool b1=false,b2=false,done=false;
	// Use this for initialization
	void Start () {
		TsAdsManager.ShowFb();
	}
	void playing(){
		// Integer Random.Range excludes its upper bound, so this picks particles1 to particles5
		// and then A1 to A13.
		int effectno = Random.Range(1, 6);
		GameObject.Find("particles"+effectno).GetComponent<ParticleSystem>().Play();
		effectno = Random.Range(1, 14);
		GameObject.Find("A"+effectno).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
	}
	void on1(){
		GameObject.Find("On1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("On1").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
		playing();
		if(!done){
		b1=true;
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("On1").GetComponent<tk2dSprite>().SetSprite("OFF");			
		// Only the second press starts moving, because the first press finds the other flag still
		// false.
		if(b2==true){
			moving();
			}}else{
			b1=false;
			GameObject.Find("On1").GetComponent<tk2dSprite>().SetSprite("ON");
			GameObject.Find("Particle1").GetComponent<ParticleSystem>().Stop();
			// step2 runs only on the second switch-off, once both flags are false again.
			if(b2==false){
				step2();
				}
			}
	}
	void on2(){
		GameObject.Find("On2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("On2").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		playing();
		if(!done){
		b2=true;
		GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("On2").GetComponent<tk2dSprite>().SetSprite("OFF");			
		if(b1==true){
			moving();
			}}else{
				b2=false;
				GameObject.Find ("On2").GetComponent<tk2dSprite>().SetSprite("ON");			
				GameObject.Find("Particle2").GetComponent<ParticleSystem>().Stop();
				if(b1==false){
				step2();
				}
			}
	}
	void moving(){
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find ("conveyer").GetComponent<AudioSource>().Play();
		
		for(int i=1;i<=20;i++){
			GameObject.Find("t"+i).AddComponent<LoopRotate>();
		}
	
		// step1 is called when "fried" reaches x 18.35 after 20 seconds of linear motion.
		iTween.MoveTo(GameObject.Find("fried"), iTween.Hash("x", 18.35, "time", 20f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject));
	}
	void step1(){	
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find ("conveyer").GetComponent<AudioSource>().Stop();
		
		for(int i=1;i<=20;i++){
			// This pauses iTween on t1 to t20, but the LoopRotate components added in moving stay
			// attached.
			iTween.Pause(GameObject.Find ("t"+i));
		}
		done=true;
		GameObject.Find("On2").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("On2").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		
		GameObject.Find("On1").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("On1").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	void step2(){
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",3.546731f,"y",-2.23401f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
	}
	void next(){
		Application.LoadLevel("S7");
	}
	// Update is called once per frame
	void Update () {
		// This is set again every frame to hold landscape left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
