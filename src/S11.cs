/*
 * Runs a three-piece cutting sequence on a conveyor, using GameManager.Instance.cutting_count to
 * name the current piece p1, p2 or p3. Each iTween move names the next method through oncomplete,
 * so control chains Start, step1, step2, step3, tap, then step4, step5 or step6, with step4 and
 * step5 looping back to step1 for the following piece. step6 and step7 clear the belt and show
 * next, which loads S12.
 */
using UnityEngine;

public class S11 : MonoBehaviour {

	// Use this for initialization
	void Start (){
		
		// Reset so the sequence starts with p1 whatever value the shared GameManager instance held
		// before.
		GameManager.Instance.cutting_count=1;
		iTween.MoveTo(GameObject.Find("p1"),iTween.Hash("x",-1.93f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",-5.14f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		// All three moves take 2 seconds, so hooking step1 to p2 alone runs it once the whole row
		// has arrived.
		iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",-3.53f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
	}
	
	void playing(){

		// Integer Random.Range excludes its upper bound: particles1 to particles5, A1 to A13.
		int particleIndex=Random.Range(1,6);
		GameObject.Find("particles"+particleIndex).GetComponent<ParticleSystem>().Play();
		int soundIndex=Random.Range(1,14);
		GameObject.Find("A"+soundIndex).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
	}

	void step1(){
		
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
		// Paused rather than stopped, so step4, step5 and step6 can resume the t1 to t20 tweens.
		for(int i=1;i<=20;i++){
			iTween.Pause(GameObject.Find("t"+i));
		}
		// Because the counter is raised in tap before step1 runs again, p2 and p3 get these
		// components in turn.
		GameObject.Find("p"+GameManager.Instance.cutting_count).AddComponent<S11_drag>();
		GameObject.Find("p"+GameManager.Instance.cutting_count).AddComponent<ButtonEffect>();

	}

	public void step2(){

		// Moves the current piece to the cutter at (0.328, -1.12); the cut is armed only once it
		// arrives, in step3.
		iTween.MoveTo(GameObject.Find("p"+GameManager.Instance.cutting_count),iTween.Hash("x",0.328f,"y",-1.12f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step3","oncompletetarget",gameObject));
		
	}
	void step3(){
		playing();
		// The open button gets back both its handler and collider; tap turns both off again.
		GameObject.Find("arrow1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("open").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("open").GetComponent<BoxCollider>().enabled=true;
	}

	void tap(){
		GameObject.Find("cutting_sound").GetComponent<AudioSource>().Play();
		GameObject.Find("arrow1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
		GameObject.Find("open").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("open").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("open").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
		GameObject.Find("stay").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
		GameObject.Find("stay1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
		
		GameObject.Find("closed").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("p"+GameManager.Instance.cutting_count).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);

		// The counter picks which cut group to reveal and drop and which step follows, and is
		// raised first so the next step1 takes the next piece. Values outside 1 to 3 only get the
		// sprite swap above, with no follow-up step.
		if(GameManager.Instance.cutting_count==1){
			for(int i=0;i<GameObject.Find("p11").transform.childCount;i++){
				GameObject.Find("p11").transform.GetChild(i).gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			}
			GameManager.Instance.cutting_count++;
			iTween.MoveTo(GameObject.Find("p11"),iTween.Hash("y",-2.32f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step4","oncompletetarget",gameObject));

		}
		
		else if(GameManager.Instance.cutting_count==2){
			for(int i=0;i<GameObject.Find("p22").transform.childCount;i++){
				GameObject.Find("p22").transform.GetChild(i).gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			}
			GameManager.Instance.cutting_count++;
			iTween.MoveTo(GameObject.Find("p22"),iTween.Hash("y",-2.32f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step5","oncompletetarget",gameObject));
			
		}
		
		else if(GameManager.Instance.cutting_count==3){
			for(int i=0;i<GameObject.Find("p33").transform.childCount;i++){
				GameObject.Find("p33").transform.GetChild(i).gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			}
			GameManager.Instance.cutting_count++;
			iTween.MoveTo(GameObject.Find("p33"),iTween.Hash("y",-2.32f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step6","oncompletetarget",gameObject));
			
		}
	}
	
	void step4(){
		playing();
		
		GameObject.Find("open").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("stay").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("stay1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("closed").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
		for(int i=1;i<=20;i++){
			iTween.Resume(GameObject.Find("t"+i));
		}
		// Shifts the row one slot: p2 takes x -1.93, p3 takes -3.53, and p11's arrival at 2.55
		// calls step1 for p2.
		iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",-1.93f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",-3.53f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("p11"),iTween.Hash("x",2.55f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
	}
	void step5(){
		playing();
		
		GameObject.Find("open").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("stay").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("stay1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("closed").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
		for(int i=1;i<=20;i++){
			iTween.Resume(GameObject.Find("t"+i));
		}
		// p3 takes -1.93, p22 takes 2.55, and p11 moves on to 4.55, its completion calling step1
		// for p3.
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",-1.93f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("p22"),iTween.Hash("x",2.55f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("p11"),iTween.Hash("x",4.55f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
	}
	void step6(){
		playing();
		
		GameObject.Find("open").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("stay").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("stay1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		GameObject.Find("closed").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
		for(int i=1;i<=20;i++){
			iTween.Resume(GameObject.Find("t"+i));
		}
		// Times of 1, 2 and 3 seconds; step7 hangs on p33's 3-second move, so it fires after the
		// others arrive.
		iTween.MoveTo(GameObject.Find("p11"),iTween.Hash("x",6.77f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("p33"),iTween.Hash("x",6.77f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","step7","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("p22"),iTween.Hash("x",6.77f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
	}
	void step7(){
		// Halts the belt as step1 does, but bounces next into view instead of arming another
		// piece.
		GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
		for(int i=1;i<=20;i++){
			iTween.Pause(GameObject.Find("t"+i));
		}
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.546731f,"y",-2.23401f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","","oncompletetarget",gameObject));
	}

	void next(){
		Application.LoadLevel("S12");
	}
	// Update is called once per frame
	void Update (){
		// Reassigned every frame, keeping landscape-left for the whole scene.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
}
