/*
 * Runs a three-piece conveyor sequence as a chain of iTween completion callbacks, where each step
 * starts tweens whose oncomplete names the next method on this object.
 * GameManager.Instance.cutting_count selects the current piece. step1 makes that piece draggable,
 * step2 moves it to the cutter, and tap hides it, raises the shared count and drops its
 * p11/p22/p33 counterpart. That drop leads to step4, step5 or step6, which restart the belt.
 * Pausing or resuming t1 to t20, b1 and the conveyer sound freezes or restarts the belt, and step7
 * ends the run by showing next.
 */
using UnityEngine;

public class S4 : MonoBehaviour {
	// Use this for initialization
	void Start () {	
		// Only p2's tween names a callback, so step1 fires once, after all three equal 1-second
		// slides finish together.
		iTween.MoveTo(GameObject.Find("p1"),iTween.Hash("x",-1.93f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject) );
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",-5.14f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject) );
		iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",-3.53f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",this.gameObject) );
	}
	
	void playing(){
		// Integer Random.Range excludes its upper bound, so this picks particles1 to particles5
		// and the sound pick picks A1 to A13.
		int randomp = Random.Range(1, 6);
		GameObject.Find("particles"+randomp).GetComponent<ParticleSystem>().Play();
		int randoms = Random.Range(1, 14);
		GameObject.Find("A"+randoms).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
	}
	
	void step1(){
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
		// Freezing t1 to t20 with the belt animation keeps the belt still while the player drags
		// the piece.
		for(int i = 1; i <= 20; i++){
			iTween.Pause(GameObject.Find("t"+i));
		}
		// The count chooses which piece becomes draggable: 1, 2 and 3 give p1, p2 and p3 in turn.
		GameObject.Find("p"+GameManager.Instance.cutting_count).AddComponent<S4_drag>();
		GameObject.Find("p"+GameManager.Instance.cutting_count).AddComponent<ButtonEffect>();
	}
	
	public void step2(){
		// Sends the current piece to the cutter at (0.328, -1.12); arrival calls step3.
		iTween.MoveTo(GameObject.Find("p"+GameManager.Instance.cutting_count),iTween.Hash("x",0.328f,"y",-1.12f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step3","oncompletetarget",this.gameObject) );
	}
	
	void step3(){
		playing();
		// Alpha 1 shows the arrow, and the open button stays clickable from here until tap
		// disables it.
		GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("open").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("open").GetComponent<BoxCollider>().enabled = true;

	}
	
	void tap(){
		GameObject.Find("cutting_sound").GetComponent<AudioSource>().Play();
		GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("open").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("open").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("open").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("closed").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("p"+GameManager.Instance.cutting_count).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		// Each branch raises the count before the tween ends, so the next step1 attaches drag to
		// the following piece; count 1 becomes 2, so p2 is next. A count outside 1 to 3 takes no
		// branch and the chain stops.
		if(GameManager.Instance.cutting_count == 1){
			GameManager.Instance.cutting_count++;
			iTween.MoveTo(GameObject.Find("p11"),iTween.Hash("y",-2.32f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step4","oncompletetarget",this.gameObject) );
		}else if(GameManager.Instance.cutting_count == 2){
			GameManager.Instance.cutting_count++;
			iTween.MoveTo(GameObject.Find("p22"),iTween.Hash("y",-2.32f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step5","oncompletetarget",this.gameObject) );	
		}else if(GameManager.Instance.cutting_count == 3){
			GameManager.Instance.cutting_count++;
			iTween.MoveTo(GameObject.Find("p33"),iTween.Hash("y",-2.32f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step6","oncompletetarget",this.gameObject) );	
		}

	}
	
	void step4(){
		playing();
		GameObject.Find("open").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("closed").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
		for(int i = 1; i <= 20; i++){
			iTween.Resume(GameObject.Find("t"+i));
		}
		// Shifts the queue: p2 takes p1's old slot at -1.93, p3 takes p2's at -3.53, and the cut
		// piece p11 moves on to 2.55.
		iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",-1.93f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject) );
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",-3.53f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject) );
		iTween.MoveTo(GameObject.Find("p11"),iTween.Hash("x",2.55f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",this.gameObject) );
	}
	
	void step5(){
		playing();
		GameObject.Find("open").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("closed").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
		for(int i = 1; i <= 20; i++){
			iTween.Resume(GameObject.Find("t"+i));
		}
		// p3 moves into the front slot, p22 takes 2.55 and p11 advances to 4.17; p11's arrival
		// calls step1 for p3.
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",-1.93f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject) );
		iTween.MoveTo(GameObject.Find("p22"),iTween.Hash("x",2.55f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject) );
		iTween.MoveTo(GameObject.Find("p11"),iTween.Hash("x",4.17f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",this.gameObject) );
	}
	
	void step6(){
		playing();
		GameObject.Find("open").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("closed").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
		for(int i = 1; i <= 20; i++){
			iTween.Resume(GameObject.Find("t"+i));
		}
		// All cut pieces exit to x 6.77 over 1, 2 and 3 seconds, so p33's 3-second tween ends last
		// and alone calls step7.
		iTween.MoveTo(GameObject.Find("p11"),iTween.Hash("x",6.77f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject) );
		iTween.MoveTo(GameObject.Find("p33"),iTween.Hash("x",6.77f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","step7","oncompletetarget",this.gameObject) );	
		iTween.MoveTo(GameObject.Find("p22"),iTween.Hash("x",6.77f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject) );
	}
	
	void step7(){
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
		for(int i = 1; i <= 20; i++){
			iTween.Pause(GameObject.Find("t"+i));
		}
		// easeOutBounce drops the next object onto its final spot.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.546731f,"y",-2.23401f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",this.gameObject) );
	}
	
	void next(){
		// Loads the scene named S5, which must be listed in the build settings.
		Application.LoadLevel("S5");
	}
	
	void Update(){
		// Set every frame, so landscape stays forced while this object is active.
		Screen.orientation = ScreenOrientation.Landscape;
	}
	
}
