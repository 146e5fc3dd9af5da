/*
 * Runs a scripted scene as a chain of iTween animations, where each tween's completion calls the
 * next step by name on this object, and taps and drags resume the chain at fixed points. Six digs
 * each send a patato object into the bucket, which is emptied after every third dig. A truck then
 * arrives, t1 and t2 are placed into it, and tyre_back is taken off with a jack, drill and nuts
 * while changing_tyre is fitted in its place. The truck then leaves, and next loads scene S2.
 * Progress is held in GameManager.Instance.mud_count and in the fields truck_door, tyre_changed
 * and jack_tap, so the same handler behaves differently on repeat calls. Objects are looked up by
 * name each time, so every named object must exist in the loaded scene.
 */
using UnityEngine;

public class S1 : MonoBehaviour
{
	/// <summary>
	/// False before the first front_tap, which lowers truck_front for loading; true afterwards, so
	/// the next front_tap raises it and starts the wheel change.
	/// </summary>
	bool truck_door;
	/// <summary>
	/// Set by step32 once the nuts are placed; step26 reads it to choose between removing tyre_back
	/// and finishing the second drill pass.
	/// </summary>
	bool tyre_changed;
	/// <summary>
	/// Counts jack taps across both visits to step20: taps 1 and 2 bring the truck's z rotation
	/// from 4 to 2 to 0 and call in the drill, and tap 3 lowers the rod and sends the jack away.
	/// </summary>
	int jack_tap = 1;

	void Start ()
	{

		// Keeps B's tweens paused until step2 resumes them, once B is at its dig position.
		iTween.Pause(GameObject.Find("B"));

		// A zero y scale hides each mud_remove sprite; step3 grows the one for the current dig
		// back to full height. The range 1–6 matches the six branches in step1.
		for (int i = 1; i<=6; i++) {
			GameObject.Find("mud_remove" + i).transform.localScale = new Vector3(1,0,1);
		}

		// ch moves with no follow-up; only the bucket's 1 s move below goes on to step1.
		iTween.MoveTo(GameObject.Find("ch"), iTween.Hash("x", 3.52f,"y", 0.55f,"time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","",
		"oncompletetarget",this.gameObject));

		iTween.MoveTo(GameObject.Find("bucket"), iTween.Hash("x", 3.52f,"y", -1.89f,"time",1.0f,"easetype",  iTween.EaseType.easeOutCubic,"oncomplete","step1",
		"oncompletetarget",this.gameObject));

	}

	/// <summary>
	/// Moves B to the spot for the current mud_count, then step2 makes it tappable. Only the values
	/// 1–6 have a branch, so any other count moves nothing and the chain stops here. Example:
	/// mud_count 3 sends B to (-2.15, -0.091).
	/// </summary>
	void step1 ()
	{
		if (GameManager.Instance.mud_count == 1) {
			iTween.MoveTo(GameObject.Find("B"), iTween.Hash("x", 2.05f,"y", -0.046f,"time",1.0f,"easetype",  iTween.EaseType.easeOutCubic,"oncomplete","step2",
			"oncompletetarget",this.gameObject));
		}

		if (GameManager.Instance.mud_count == 2) {
			iTween.MoveTo(GameObject.Find("B"), iTween.Hash("x", 0.1523f,"y", -0.1757f,"time",1.0f,"easetype",  iTween.EaseType.easeOutCubic,"oncomplete","step2",
			"oncompletetarget",this.gameObject));
		}

		if (GameManager.Instance.mud_count == 3) {
			iTween.MoveTo(GameObject.Find("B"), iTween.Hash("x", -2.15f,"y", -0.091f,"time",1.0f,"easetype",  iTween.EaseType.easeOutCubic,"oncomplete","step2",
			"oncompletetarget",this.gameObject));
		}

		if (GameManager.Instance.mud_count == 4) {
			iTween.MoveTo(GameObject.Find("B"), iTween.Hash("x", 1.3f,"y", -1.541f,"time",1.0f,"easetype",  iTween.EaseType.easeOutCubic,"oncomplete","step2",
			"oncompletetarget",this.gameObject));
		}

		if (GameManager.Instance.mud_count == 5) {
			iTween.MoveTo(GameObject.Find("B"), iTween.Hash("x", -0.88f,"y", -1.5f,"time",1.0f,"easetype",  iTween.EaseType.easeOutCubic,"oncomplete","step2",
			"oncompletetarget",this.gameObject));
		}

		if (GameManager.Instance.mud_count == 6) {
			iTween.MoveTo(GameObject.Find("B"), iTween.Hash("x", -3.19f,"y", -1.527f,"time",1.0f,"easetype",  iTween.EaseType.easeOutCubic,"oncomplete","step2",
			"oncompletetarget",this.gameObject));
		}

	}

	void step2 ()
	{
		// tap turns off both the button and the collider, so both must be turned back on here
		// before each dig.
		GameObject.Find("B").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("B").GetComponent<BoxCollider>().enabled = true;

		// Resumes the tweens paused in Start or in tap.
		iTween.Resume(GameObject.Find("B"));
	}

	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so part is 1–5 and sound_id is
	/// 1–13; objects particles1–particles5 and A1–A13 must exist.
	/// </summary>
	void playing ()
	{
		int part = Random.Range(1,6);
		GameObject.Find ("particles" + part).GetComponent<ParticleSystem>().Play();

		int sound_id = Random.Range(1,14);
		GameObject.Find("A" + sound_id).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();

	}

	/// <summary>
	/// Nothing in this class calls it; it is reached by name from outside. Turning off B's button
	/// and collider first blocks a second tap during the 0.5 s wait before step3.
	/// </summary>
	void tap ()
	{
		iTween.Pause(GameObject.Find("B"));
		GameObject.Find ("Shovel").GetComponent<AudioSource>().Play();
		GameObject.Find ("btndownsound").GetComponent<AudioSource>().Play();

		GameObject.Find("B").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("B").GetComponent<BoxCollider>().enabled = false;

		GameObject.Find("anim").GetComponent<Animator>().SetBool("digging",true);

		Invoke ("step3", 0.5f);
	}

	void step3 ()
	{
		GameObject.Find("anim").GetComponent<Animator>().SetBool("digging",false);
		// Restores the mud_remove sprite that Start hid for the current count; the scale tween's
		// completion goes on to step4.
		iTween.ScaleTo(GameObject.Find("mud_remove" + GameManager.Instance.mud_count), iTween.Hash("y", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "step4",
		"oncompletetarget",this.gameObject));

	}

	/// <summary>
	/// Unparents patato{n} and sends it to one of three bucket slots, chosen by its place in a
	/// group of three: counts 1 and 4 go to x 3.02, 2 and 5 to 3.525, and 3 and 6 to 4.066. The
	/// move and scale tweens both run 0.5 s; the move ends in playing and the scale ends in step5.
	/// </summary>
	public void step4 ()
	{
		GameObject.Find("patato" + GameManager.Instance.mud_count).transform.parent = null;

		if (GameManager.Instance.mud_count == 1 || GameManager.Instance.mud_count == 4) {
			iTween.MoveTo(GameObject.Find("patato" + GameManager.Instance.mud_count), iTween.Hash("x", 3.02f,"y", -2.043f,"time",0.5f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","playing",
			"oncompletetarget",this.gameObject));
		}

		if (GameManager.Instance.mud_count == 2 || GameManager.Instance.mud_count == 5) {
			iTween.MoveTo(GameObject.Find("patato" + GameManager.Instance.mud_count), iTween.Hash("x", 3.525f,"y", -2.043f,"time",0.5f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","playing",
			"oncompletetarget",this.gameObject));
		}

		if (GameManager.Instance.mud_count == 3 || GameManager.Instance.mud_count == 6) {
			iTween.MoveTo(GameObject.Find("patato" + GameManager.Instance.mud_count), iTween.Hash("x", 4.066f,"y", -2.043f,"time",0.5f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","playing",
			"oncompletetarget",this.gameObject));
		}

		iTween.ScaleTo(GameObject.Find("patato" +  GameManager.Instance.mud_count), iTween.Hash("x" , 1.0f, "y", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "loopType", iTween.LoopType.none,"oncomplete","step5",
		"oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Parents the patato to the bucket so it moves with it. After the last item of a group (count
	/// 3 or 6), the bucket slides to x 6 and step6 follows. Otherwise the count advances and the
	/// next dig starts at once, e.g. 2 → 3.
	/// </summary>
	void step5 ()
	{
		GameObject.Find("patato" + GameManager.Instance.mud_count).GetComponent<tk2dSprite>().SortingOrder = 4;
		GameObject.Find("patato" + GameManager.Instance.mud_count).transform.parent = GameObject.Find("bucket").transform;
		if (GameManager.Instance.mud_count == 3 || GameManager.Instance.mud_count == 6) {
			iTween.MoveTo(GameObject.Find("bucket"), iTween.Hash("x", 6.0f,"y", -1.89f,"time",1.0f,"easetype",  iTween.EaseType.easeOutBounce,"oncomplete","step6",
			"oncompletetarget",this.gameObject));
		}else{
			GameManager.Instance.mud_count ++;
			step1();
		}
	}

	/// <summary>
	/// At count 6 the dig phase ends: ch moves off and step8 brings in the truck. At count 3,
	/// patato1–patato3 (now bucket children) get alpha 0, and the bucket returns to x 3.52 after a
	/// 0.5 s delay before step7 starts dig 4.
	/// </summary>
	void step6 ()
	{
		if (GameManager.Instance.mud_count == 6) { // last tap animation

			iTween.MoveTo(GameObject.Find("ch"), iTween.Hash("x", 7.0f,"y", 0.55f,"time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step8",
			"oncompletetarget",this.gameObject));
		
	} else{
			GameObject.Find("patato1").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
			GameObject.Find("patato2").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
			GameObject.Find("patato3").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);

			iTween.MoveTo(GameObject.Find("bucket"), iTween.Hash("x", 3.52f,"y", -1.89f,"time",1.0f,"delay",0.5f,"easetype",  iTween.EaseType.easeOutCubic,"oncomplete","step7",
			"oncompletetarget",this.gameObject));
		}
	}

	/// <summary>
	/// Moves the count from 3 to 4, only after the emptied bucket is back in place.
	/// </summary>
	void step7 ()
	{
		GameManager.Instance.mud_count ++;
		step1();
	}

	void step8 ()
	{
		GameObject.Find("truck_sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 7.65f,"y", 0.0f,"time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step8a",
		"oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Full alpha shows arrow2; front_tap hides it again with alpha 0.
	/// </summary>
	void step8a ()
	{
		GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
	}
	

	/// <summary>
	/// Turns off truck_front's button at once. On the first call, step15 turns it back on after t2
	/// is placed, so the second call takes the else branch. The first call lowers the front to y
	/// -1.748 and goes on to step9; the second raises it to y -0.37 and goes on to step16.
	/// </summary>
	void front_tap ()
	{
		GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
		GameObject.Find("truck_front").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("truck_front").GetComponent<BoxCollider>().enabled = false;

		if (!truck_door) {
			truck_door = true;

			GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
				
			iTween.MoveTo(GameObject.Find("truck_front"), iTween.Hash("y", -1.748f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step9",
			"oncompletetarget",this.gameObject));
			
		}else
			{
			GameObject.Find("arrow5").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
			//required door visible for wheel changing
			GameObject.Find("truck_front").GetComponent<tk2dSprite>().SortingOrder = 14;
			iTween.MoveTo(GameObject.Find("truck_front"), iTween.Hash("y", -0.37f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step16",
			"oncompletetarget",this.gameObject));
		} 
	}

	/// <summary>
	/// t1 and later t2 both arrive at (3.6, -2), and the next step adds S1_drag and ScaleBtnEffect
	/// to each.
	/// </summary>
	void step9 ()
	{
		playing();
		iTween.MoveTo(GameObject.Find("t1"), iTween.Hash("x", 3.6f, "y", -2.0f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step10",
		"oncompletetarget",this.gameObject));
	}

	void step10 ()
	{
		GameObject.Find("t1").AddComponent<S1_drag>();
		GameObject.Find("t1").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Public and not called in this class; it resumes the chain after t1's drag phase from step10
	/// and sets t1 at (4.98, 0.86).
	/// </summary>
	public void step11 ()
	{
		iTween.MoveTo(GameObject.Find("t1"), iTween.Hash("x", 4.98f,"y", 0.86f,"time",0.5f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step12",
		"oncompletetarget",this.gameObject));
	}

	void step12 ()
	{
		playing();

		// Order 10 here; the second front_tap raises it to 14.
		GameObject.Find("truck_front").GetComponent<tk2dSprite>().SortingOrder = 10;
		// Parenting t1 to the truck makes it follow the truck's later tilt in step16 and its
		// drive-off in step33.
		GameObject.Find("t1").transform.parent = GameObject.Find("truck").transform;

		iTween.MoveTo(GameObject.Find("t2"), iTween.Hash("x", 3.6f, "y", -2.0f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step13",
		"oncompletetarget",this.gameObject));
	}

	void step13 ()
	{
		GameObject.Find("t2").AddComponent<S1_drag>();
		GameObject.Find("t2").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Works like step11 for t2, which lands at x 2.84, and leads to step15.
	/// </summary>
	public void step14 ()
	{
		iTween.MoveTo(GameObject.Find("t2"), iTween.Hash("x", 2.84f,"y", 0.86f,"time",0.5f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step15",
		"oncompletetarget",this.gameObject));
	}

	void step15 ()
	{
		playing ();

		GameObject.Find("t2").transform.parent = GameObject.Find("truck").transform;

		GameObject.Find("arrow5").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);

		// Re-enabling truck_front here is what allows the second front_tap.
		GameObject.Find("truck_front").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("truck_front").GetComponent<BoxCollider>().enabled = true;

	}

	/// <summary>
	/// Tilts the truck to z 4 using speed rather than time, so the duration depends on the angle.
	/// The tyre_back sprite changes to "H-Tyre" as the tilt starts.
	/// </summary>
	void step16 ()
	{
		iTween.RotateTo(GameObject.Find("truck") , iTween.Hash("z",4.0f,"loopType",iTween.LoopType.none,"speed",10.0f,"easeType",iTween.EaseType.easeOutBack,"oncomplete","step17",
		"oncompletetarget",this.gameObject));

		GameObject.Find("tyre_back").GetComponent<tk2dSprite>().SetSprite ("H-Tyre");
		GameObject.Find("tyre_sound").GetComponent<AudioSource>().Play ();
	}

	void step17 ()
	{
		iTween.MoveTo(GameObject.Find("jack"), iTween.Hash("x", 1.6f, "y", -1.806f, "time",1.0f,"easetype", iTween.EaseType.easeOutCubic,"oncomplete","step18",
		"oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// The jack gets the drag component and its collider. step19 is public and not called here; it
	/// places the jack and shrinks it to 0.55 scale.
	/// </summary>
	void step18 ()
	{
		GameObject.Find("jack").AddComponent<S1_drag>();
		GameObject.Find("jack").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("jack").AddComponent<ScaleBtnEffect>();
	}

	public void step19 ()
	{
		iTween.MoveTo(GameObject.Find("jack"), iTween.Hash("x", 4.07f, "y", -1.846f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step20",
		"oncompletetarget",this.gameObject));

		iTween.ScaleTo(GameObject.Find("jack"), iTween.Hash("x", 0.55f, "y", 0.55f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"loopType",iTween.LoopType.none));
	}

	/// <summary>
	/// Reached twice: after step19 with jack_tap at 1, and again from step26 once tyre_changed is
	/// set, with jack_tap at 3.
	/// </summary>
	void step20 ()
	{
		GameObject.Find("jack").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("jack").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("arrow3").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);

	}

	/// <summary>
	/// Not called in this class. Tap 1 raises jack_rod to y 0.425 and tilts the truck to z 2. Tap 2
	/// raises it to 0.650, levels the truck, disables the jack and brings in the drill for step21.
	/// jack_tap then stays 3 until the second visit to step20, when tap 3 drops the rod to 0.174
	/// and sends the jack to x 8, ending in step33. Any other value does nothing.
	/// </summary>
	void tapping ()
	{
		if (jack_tap == 1) {
			GameObject.Find("pump_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("jack_rod").transform.localPosition = new Vector3(GameObject.Find("jack_rod").transform.localPosition.x,0.425f,GameObject.Find("jack_rod").transform.localPosition.z);
			GameObject.Find("truck").transform.rotation = Quaternion.Euler(0.0f,0.0f,2.0f);
			jack_tap = 2;
		}else if (jack_tap == 2) {
			jack_tap = 3;
			GameObject.Find("pump_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("jack_rod").transform.localPosition = new Vector3(GameObject.Find("jack_rod").transform.localPosition.x,0.650f,GameObject.Find("jack_rod").transform.localPosition.z);
			GameObject.Find("truck").transform.rotation = Quaternion.Euler(0.0f,0.0f,0.0f);
			GameObject.Find("arrow3").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
			GameObject.Find("jack").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("jack").GetComponent<BoxCollider>().enabled = false;

			iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x", 3.0f,"y", -2.5f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step21",
			"oncompletetarget",this.gameObject));
		}else if (jack_tap == 3) {
			GameObject.Find("pump_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("arrow3").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
			GameObject.Find("jack_rod").transform.localPosition = new Vector3(GameObject.Find("jack_rod").transform.localPosition.x,0.174f,GameObject.Find("jack_rod").transform.localPosition.z);
			GameObject.Find("jack").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("jack").GetComponent<BoxCollider>().enabled = false;
			iTween.MoveTo(GameObject.Find("jack"), iTween.Hash("x", 8f, "y", -1.846f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step33",
			"oncompletetarget",this.gameObject));
		}
	}

	/// <summary>
	/// Reached twice, from tapping and from step32, before and after tyre_changed is set; both
	/// times the public step22 starts the same drill path.
	/// </summary>
	void step21 ()
	{
		GameObject.Find("drill").AddComponent<S1_drag>();
		GameObject.Find("drill").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// The Invoke plays the sound as this 1 s move ends. step23 and step24 schedule it 0.1 s in,
	/// during their 0.5 s delay, and step25 and step26a play it directly. So the drill stops at
	/// four points with a sound at each, and step26 runs 1 s after the last.
	/// </summary>
	public void step22 ()
	{
		iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x", 3.55f, "y", -1.4f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step23",
		"oncompletetarget",this.gameObject));

		Invoke ("drill_sound", 1.0f);
	}

	void step23 ()
	{
		iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x", 3.264f, "y", -1.4f,"delay",0.5f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step24",
		"oncompletetarget",this.gameObject));

		Invoke ("drill_sound", 0.1f);
	}

	void step24 ()
	{
		iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x", 3.264f, "y", -1.622f, "delay",0.5f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step25",
		"oncompletetarget",this.gameObject));

		Invoke ("drill_sound", 0.1f);
	}

	void step25 ()
	{
		drill_sound();
		iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x", 3.584f, "y", -1.592f, "delay",1.0f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step26a",
		"oncompletetarget",this.gameObject));
	}

	void drill_sound ()
	{
		GameObject.Find("drill_sound").GetComponent<AudioSource>().Play();
	}

	void step26a ()
	{
		drill_sound();

		Invoke ("step26" , 1.0f);
	}

	/// <summary>
	/// When tyre_changed is false, tyre_back is unparented, the drill moves aside toward step27,
	/// and nuts move to (3, -2.3) with no follow-up. When it is true, changing_tyre is parented to
	/// the truck so it leaves with it, and the drill exits to x 8 and returns to step20 for the
	/// last jack tap.
	/// </summary>
	void step26 ()
	{
		if (tyre_changed)
		{
			
            GameObject.Find("changing_tyre").transform.parent = GameObject.Find("truck").transform;
			iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x", 8f, "y", -2.74f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step20",
			"oncompletetarget",this.gameObject));

		}else
			{
		GameObject.Find("tyre_back").transform.parent = null;
		iTween.MoveTo(GameObject.Find("drill"), iTween.Hash("x", 4.04f, "y", -2.74f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step27",
		"oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("nuts"), iTween.Hash("x", 3f, "y", -2.3f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","",
		"oncompletetarget",this.gameObject));
		}
	}

	/// <summary>
	/// Makes tyre_back tappable. tyre_tap, not called here, disables it again, drops it to y -5 and
	/// starts step28.
	/// </summary>
	void step27 ()
	{
		GameObject.Find("tyre_back").AddComponent<ButtonEffect>();
		GameObject.Find("tyre_back").GetComponent<tk2dButton>().enabled = true;
	}

	void tyre_tap ()
	{
		GameObject.Find ("btndownsound").GetComponent<AudioSource>().Play();
		GameObject.Find("tyre_back").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("tyre_back").GetComponent<BoxCollider>().enabled = false;
		iTween.MoveTo(GameObject.Find("tyre_back"), iTween.Hash("y", -5f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step28",
		"oncompletetarget",this.gameObject));
	}

	void step28 ()
	{
		iTween.MoveTo(GameObject.Find("changing_tyre"), iTween.Hash("x", 1.6f, "y", -2f, "time",1.0f,"easetype",  iTween.EaseType.easeOutBack,"oncomplete","step29",
		"oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Stops any tween still running on changing_tyre before the drag component is added.
	/// </summary>
	void step29 ()
	{
		iTween.Stop(GameObject.Find("changing_tyre"));

		GameObject.Find("changing_tyre").AddComponent<S1_drag>();
		GameObject.Find("changing_tyre").AddComponent<ScaleBtnEffect>();
	}

	public void step30 ()
	{
		iTween.MoveTo(GameObject.Find("changing_tyre"), iTween.Hash("x", 2.887f, "y", -1.24f, "time",1.0f,"easetype", iTween.EaseType.easeOutBack,"oncomplete","step31",
		"oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// nuts become draggable only after changing_tyre is in place.
	/// </summary>
	void step31 ()
	{
		GameObject.Find("changing_tyre").GetComponent<tk2dSprite>().SortingOrder = 5;

		GameObject.Find("nuts").AddComponent<S1_drag>();
		GameObject.Find("nuts").AddComponent<ButtonEffect>();
	}

	/// <summary>
	/// Setting tyre_changed before step21 makes the second drill pass end in step26's true branch.
	/// </summary>
	public void step32 ()
	{
		tyre_changed = true;
		iTween.MoveTo(GameObject.Find("nuts"), iTween.Hash("x", 2.899f,"y", -1.267f,"time",1.0f,"easetype", iTween.EaseType.easeOutBack,"oncomplete","step21",
		"oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// changing_tyre has been a truck child since step26, so it keeps rotating while the truck,
	/// with t1 and t2, moves to x 14.
	/// </summary>
	void step33 ()
	{
		GameObject.Find("changing_tyre").AddComponent<LoopRotate>();
		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 14.0f,"time",1.0f,"easetype", iTween.EaseType.easeOutBack,"oncomplete","next_moving",
		"oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Stops the truck sound started in step8 and slides next into view.
	/// </summary>
	void next_moving()
	{
		GameObject.Find("truck_sound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.546731f,"y", -2.23401f,"time",1.0f,"easetype", iTween.EaseType.easeOutCubic,"oncomplete","",
		"oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Not called in this class; it loads scene S2 by name.
	/// </summary>
	void next()
	{
		Application.LoadLevel("S2");
	}

	/// <summary>
	/// Sets landscape-left every frame, so any other orientation set elsewhere is overridden by the
	/// next frame.
	/// </summary>
	void Update ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
