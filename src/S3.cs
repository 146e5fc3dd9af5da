/*
 * Runs a scripted scene as a chain of steps, where iTween oncomplete callbacks and Invoke delays
 * pass control from one method to the next. Each step starts only when the previous animation or
 * delay ends. Three items p1 to p3 slide in, and a start button sends objects h1 to h3 down, makes
 * the items their children and lifts them. A draggable piller object then cuts four pieces from
 * each item, and the finished groups z1 to z3 are dragged into place one after another. Shared
 * progress lives in GameManager.Instance: count_p1 to count_p3 hold the next piece to cut for each
 * item, and z_count holds the group being placed.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using Application = UnityEngine.Application;

public class S3 : MonoBehaviour
{
	void Start ()
	{
		// The counters start at 1 because they are appended to names such as "c1" to find the next
		// piece. z_count starts at 0 because step7 increments it before using it.
		GameManager.Instance.count_p1 = 1;
		GameManager.Instance.count_p2 = 1;
		GameManager.Instance.count_p3 = 1;
		GameManager.Instance.z_count = 0;
		
		// On a repeat run the dialogue sprite stays visible for 1.5 seconds before the items start
		// moving.
		if(GameManager.Instance.s3Repeat==true)
		{
			GameObject.Find ("dailogue").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			Invoke ("step1a", 1.5f);
		}
		else
		{
			step1 ();
		}
	}
	void step1a()
	{
		GameObject.Find ("dailogue").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		step1 ();
	}
	void step1()
	{
		// All three tweens last 3 seconds, so only p3's callback is used to start step2.
		iTween.MoveTo(GameObject.Find("p1"), iTween.Hash("x", -2.91f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("p2"), iTween.Hash("x", -0.92f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("p3"), iTween.Hash("x", 1.15f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", "step2", "oncompletetarget", this.gameObject));
	}
	void playing()
	{
		// The integer Random.Range excludes its upper bound, so this picks particles1 to
		// particles5 and A1 to A13.
		int particleIndex = UnityEngine.Random.Range (1, 6);
		GameObject.Find ("particles" + particleIndex).GetComponent<ParticleSystem> ().Play ();

		int soundIndex = UnityEngine.Random.Range (1, 14);
		GameObject.Find ("A"+soundIndex).GetComponent<AudioSource>().Play();
		GameObject.Find ("task_sound").GetComponent<AudioSource>().Play();
	}

	void step2()
	{
		GameObject.Find ("b1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find ("conveyer").GetComponent<AudioSource>().Stop();

		// Pauses whatever iTween is running on t1 to t20, so the scene holds still while it waits
		// for the start button.
		for(int i=1;i<=20;i++)
		{
			iTween.Pause(GameObject.Find("t"+i));
		}
		GameObject.Find ("start").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}
	/// <summary>
	/// Disabling the button stops a second press from restarting the chain. The h objects take 2
	/// seconds to come down, and step3 runs at 4 seconds, after they have arrived.
	/// </summary>
	void start()
	{
		GameObject.Find ("btndownsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("start").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

		GameObject.Find("light").GetComponent<tk2dSprite>().SetSprite("gren");
		Invoke ("sound_machine", 1f);
		for(int i=1;i<=3;i++)
		{
			iTween.MoveTo(GameObject.Find("h"+i), iTween.Hash("y", 0.07f, "time", 2.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		}
		Invoke ("step3", 4f);
	}
	void sound_machine()
	{
		GameObject.Find ("machine").GetComponent<AudioSource>().Play();
	}
	void step3()
	{
		// Reparenting makes each item ride up with its h object when step4 raises them.
		GameObject.Find ("p1").transform.parent =GameObject.Find ("h1").transform;
		GameObject.Find ("p2").transform.parent =GameObject.Find ("h2").transform;
		GameObject.Find ("p3").transform.parent =GameObject.Find ("h3").transform;
		Invoke ("sound_machine", 1f);
		Invoke ("step4", 1f);
	}
	void step4()
	{
		for(int i=1;i<=3;i++)
		{
			iTween.MoveTo(GameObject.Find("h"+i), iTween.Hash("y", 0.604f, "time", 2.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		}
		// The 2 second delay matches the tween time, so step5 begins as the lift ends.
		Invoke ("step5", 2f);
	}
	void step5()
	{
		playing();
		GameObject.Find("light").GetComponent<tk2dSprite>().SetSprite("red");
		iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", 2.8f, "y",-1, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "step6", "oncompletetarget", this.gameObject));
	}
	void step6()
	{

		// Each count reaches 5 once all four cuts of its item are done, and untouched items stay
		// at 1. The piller is made draggable again until all three counts are past 4, and then it
		// leaves the screen and step7 begins.
		if( GameManager.Instance.count_p1<4 || GameManager.Instance.count_p2<4 || GameManager.Instance.count_p3<4)
		{
			
			GameObject.Find ("piller").AddComponent<S3_drag>();
			GameObject.Find ("piller").AddComponent<ButtonEffect>();
		}
		else
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", 7f, "y",-1, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "step7", "oncompletetarget", this.gameObject));
		}
	}
	public void p1()
	{
		
		// Each count from 1 to 4 picks the x position of the next cut. For example, count 1 moves
		// to -3.186, p11 and p12 cut piece c11 and raise the count to 2, and p1 runs again and
		// moves to -3.043. This repeats until count 5 takes the else branch.
		if(GameManager.Instance.count_p1==1)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", -3.186f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p11", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.count_p1==2)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", -3.043f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p11", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.count_p1==3)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", -2.801f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p11", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.count_p1==4)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", -2.601f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p11", "oncompletetarget", this.gameObject));
		}
		else
		{
			// When the count is 5 this loops i from 1 to 4 and moves pieces c11 to c14 under z1,
			// so they travel as one group in step7 and step8.
			for(int i=1;i<GameManager.Instance.count_p1;i++)
			{
				GameObject.Find("c1"+i).transform.parent = GameObject.Find("z1").transform;
					
			}
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", 2.8f, "y",-1, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "p1_1", "oncompletetarget", this.gameObject));
		}
	}
	void p1_1()
	{
		playing();
		step6();
	}


	/// <summary>
	/// Does the same as p1 for the second item, with its own cut positions, pieces c21 to c24 and
	/// group z2.
	/// </summary>
	public void p2()
	{
		if(GameManager.Instance.count_p2==1)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", -1.199f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p21", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.count_p2==2)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", -0.97f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p21", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.count_p2==3)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", -0.762f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p21", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.count_p2==4)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", -0.600f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p21", "oncompletetarget", this.gameObject));
		}
		else
		{
			for(int i=1;i<GameManager.Instance.count_p2;i++)
			{
				GameObject.Find("c2"+i).transform.parent = GameObject.Find("z2").transform;
			}

			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", 2.8f, "y",-1, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "p2_1", "oncompletetarget", this.gameObject));
		}
	}
	void p2_1()
	{
		playing();
		step6();
	}

	/// <summary>
	/// Does the same as p1 for the third item, with pieces c31 to c34 and group z3.
	/// </summary>
	public void p3()
	{
		if(GameManager.Instance.count_p3==1)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", 0.94f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p31", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.count_p3==2)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", 1.097f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p31", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.count_p3==3)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", 1.247f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p31", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.count_p3==4)
		{
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", 1.426f, "y",-0.62, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "p31", "oncompletetarget", this.gameObject));
		}
		else
		{
			for(int i=1;i<GameManager.Instance.count_p3;i++)
			{
				GameObject.Find("c3"+i).transform.parent = GameObject.Find("z3").transform;
			}
			iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("x", 2.8f, "y",-1, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "p3_1", "oncompletetarget", this.gameObject));
		}
	}
	void p3_1()
	{
		playing();
		step6();
	}





	void p11()
	{
		GameObject.Find ("Knife_sound").GetComponent<AudioSource> ().Play ();
		// Lowers piller_front's sorting order while the piller moves down to cut. p12 sets it back
		// to 23.
		GameObject.Find("piller_front").GetComponent<tk2dSprite>().SortingOrder=21;
		iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("y", -2, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "p12", "oncompletetarget", this.gameObject));
	}
	void p12()
	{
		GameObject.Find("piller_front").GetComponent<tk2dSprite>().SortingOrder=23;

		// Tilts the piece named by the current count and drops it before the count is incremented.
		iTween.RotateTo (GameObject.Find ("c1"+GameManager.Instance.count_p1), iTween.Hash ("z", 73f, "loopType", iTween.LoopType.none, "speed", 100f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("c1"+GameManager.Instance.count_p1), iTween.Hash ("x", -3.22, "y", -1.61f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));

		GameManager.Instance.count_p1++;
		// The loop is not deep recursion: p1 only starts a tween, and the tween's callback comes
		// back here in a later frame.
		p1();
	}
	void p21()
	{
		GameObject.Find ("Knife_sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find("piller_front").GetComponent<tk2dSprite>().SortingOrder=21;
		iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("y", -2, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "p22", "oncompletetarget", this.gameObject));
	}
	void p22()
	{
		GameObject.Find("piller_front").GetComponent<tk2dSprite>().SortingOrder=23;
		
		iTween.RotateTo (GameObject.Find ("c2"+GameManager.Instance.count_p2), iTween.Hash ("z", 73f, "loopType", iTween.LoopType.none, "speed", 100f, "easeType", iTween.EaseType.linear));
		// Same as p12, acting on the second item's pieces and count.
		iTween.MoveTo (GameObject.Find ("c2"+GameManager.Instance.count_p2), iTween.Hash ("x", -1.300, "y", -1.620f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		
		GameManager.Instance.count_p2++;
		p2();
	}
	void p31()
	{
		GameObject.Find ("Knife_sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find("piller_front").GetComponent<tk2dSprite>().SortingOrder=21;
		iTween.MoveTo(GameObject.Find("piller"), iTween.Hash("y", -2, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "p32", "oncompletetarget", this.gameObject));
	}
	void p32()
	{
		GameObject.Find("piller_front").GetComponent<tk2dSprite>().SortingOrder=23;

		iTween.RotateTo (GameObject.Find ("c3"+GameManager.Instance.count_p3), iTween.Hash ("z", 73f, "loopType", iTween.LoopType.none, "speed", 100f, "easeType", iTween.EaseType.linear));
		// Same as p12, acting on the third item's pieces and count.
		iTween.MoveTo (GameObject.Find ("c3"+GameManager.Instance.count_p3), iTween.Hash ("x", 0.83, "y", -1.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		
		GameManager.Instance.count_p3++;
		p3();
	}

	/// <summary>
	/// Called first when the piller leaves the screen, and again each time step8's drop ends. Each
	/// call moves on to the next group.
	/// </summary>
	void step7()
	{

		// Values 1 to 3 make group z1, z2 or z3 draggable, and 4 brings in the next control. Later
		// calls do nothing.
		GameManager.Instance.z_count++;
		if(GameManager.Instance.z_count<=3)
		{
			GameObject.Find ("z"+GameManager.Instance.z_count).AddComponent<S3_drag>();
			GameObject.Find ("z"+GameManager.Instance.z_count).AddComponent<ScaleBtnEffect>();
			for(int i=0;i<GameObject.Find("z"+GameManager.Instance.z_count).transform.childCount;i++)
			{
				// Draws every piece in the active group above the rest of the scene while it is
				// being dragged.
				GameObject.Find("z"+GameManager.Instance.z_count).transform.GetChild(i).GetComponent<tk2dSprite>().SortingOrder = 50;
			}
		}
		else if(GameManager.Instance.z_count==4)
		{

			
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.546731f, "y",-2.23401f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));
		}
	}
	/// <summary>
	/// Public so the drop can be reported from outside this class. The z_count check ignores calls
	/// after all three groups are placed.
	/// </summary>
	public void step8()
	{
		
		if(GameManager.Instance.z_count<=3)
		{
			playing();
			// Snaps the dragged group to a fixed point, puts its pieces back at sorting order 3,
			// and drops it to y -1.4. The drop's callback, step7, then activates the next group.
			GameObject.Find ("z"+GameManager.Instance.z_count).transform.position = new Vector3(3.7f,-0.41f, 0);
			for(int i=0;i<GameObject.Find("z"+GameManager.Instance.z_count).transform.childCount;i++)
			{
				GameObject.Find("z"+GameManager.Instance.z_count).transform.GetChild(i).GetComponent<tk2dSprite>().SortingOrder = 3;
			}
			iTween.MoveTo(GameObject.Find("z"+GameManager.Instance.z_count), iTween.Hash("y",-1.4f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "step7", "oncompletetarget", this.gameObject));
		}
	}
	void next()
	{
		// A repeat run goes to S11, and a first run goes on to S4.
		if(GameManager.Instance.s3Repeat==true)
		{
			Application.LoadLevel ("S11");
		}
		else
		{
			Application.LoadLevel ("S4");
		}
	}
	void Update()
	{
		// Sets the landscape orientation again on every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
