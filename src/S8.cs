/*
 * Runs a two-round packing scene. Each tray (un_packed, then un_packed1) bounces in with iTween,
 * and its items are made draggable, moved to a slot and detached one at a time. Each iTween
 * oncomplete names the next step, so the order is Start, step1, step2, step3 and back to step1,
 * then step4 to step7 for the second tray, then step8, step10 and ads. pos and
 * GameManager.Instance.arranging are shared by both rounds and reset in step4.
 */
using UnityEngine;

public class S8 : MonoBehaviour {

    float pos = -2;
	// Use this for initialization
	void Start () {

        print(GameManager.Instance.flavorColor);

        int j;
        int k;
        int[] random = new int[3];

        string m = "-";

        //set flavor
        for (int i = 1; i < 3; i++) {
            int rand = Random.Range(1, 5);
            while (m.Contains("-" + rand + "-"))
            {
                rand = Random.Range(1, 5);
            }
            m = m + rand + "-";
            random[i] = rand;
        }

        j = random[1];
        k = random[2];

        print(j);
        print(k);

        // Child 0 of each tray is left as it is; every other child gets a sprite named by a value
        // written twice, flavorColor for the first tray and k for the second, e.g. 2 gives "22".
        for (int i = 1; i < GameObject.Find("un_packed").transform.childCount; i++)
        {
            GameObject.Find("un_packed").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite(string.Empty + GameManager.Instance.flavorColor + GameManager.Instance.flavorColor);
        }

        for (int i = 1; i < GameObject.Find("un_packed1").transform.childCount; i++)
        {
			GameObject.Find("un_packed1").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite(string.Empty + k + k);
        }

        iTween.MoveTo(GameObject.Find("un_packed"), iTween.Hash("x", 3.45f, "y", -2.16f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step1", "oncompletetarget", this.gameObject));


    }

	void playing(){
		int rand1 = Random.Range (1, 6);
		GameObject.Find("particles"+rand1).GetComponent<ParticleSystem>().Play();
		int rand = Random.Range (1, 14);
		GameObject.Find("A"+rand).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Only child 1 is made draggable; because step3 detaches it, the next item moves into index 1
	/// for the following call.
	/// </summary>
	void step1(){
		GameObject.Find("un_packed").transform.GetChild(1).gameObject.AddComponent<S8_drag>();
		GameObject.Find("un_packed").transform.GetChild(1).gameObject.AddComponent<ScaleBtnEffect>();
	}



	/// <summary>
	/// Sends the current child 1 to slot x = pos on the upper row (y 1.1), then calls step3.
	/// </summary>
	public void step2(){
		iTween.MoveTo(GameObject.Find("un_packed").transform.GetChild(1).gameObject, iTween.Hash("x", pos, "y", 1.1f, "time", 1f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "step3", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Draws the item at sorting order 8 and unparents it so it stays when the tray leaves. With
	/// arranging at 1, calls raise it to 6 and the sixth call takes the else branch, so items land
	/// at pos -2, -1.23, -0.46, 0.31, 1.08 and 1.85 before the tray exits to x 8.
	/// </summary>
	void step3()
	{
		playing ();
		GameObject.Find("un_packed").transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 8;
		GameObject.Find("un_packed").transform.GetChild(1).parent = null;
		if (GameManager.Instance.arranging < 6) {
			GameManager.Instance.arranging++;
			pos += 0.77f;
			step1 ();
		} 
		else {
			iTween.MoveTo(GameObject.Find("un_packed"), iTween.Hash("x", 8f, "y", -2.16f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step4", "oncompletetarget", this.gameObject));
		}
	}

	/// <summary>
	/// Resets pos and arranging so the second tray reuses the same six x slots on the lower row (y
	/// -0.24).
	/// </summary>
	void step4(){
		pos = -2;
		GameManager.Instance.arranging = 1;
		iTween.MoveTo(GameObject.Find("un_packed1"), iTween.Hash("x", 3.45f, "y", -2.16f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step5", "oncompletetarget", this.gameObject));
	}

	void step5(){
		GameObject.Find("un_packed1").transform.GetChild(1).gameObject.AddComponent<S8_drag>();
		GameObject.Find("un_packed1").transform.GetChild(1).gameObject.AddComponent<ScaleBtnEffect>();
	}

	public void step6(){
		iTween.MoveTo(GameObject.Find("un_packed1").transform.GetChild(1).gameObject, iTween.Hash("x", pos, "y", -0.24f, "time", 1f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "step7", "oncompletetarget", this.gameObject));
	}

	void step7()
	{
		playing ();
		GameObject.Find("un_packed1").transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 8;
		GameObject.Find("un_packed1").transform.GetChild(1).parent = null;
		if (GameManager.Instance.arranging < 6) 
		{
			GameManager.Instance.arranging++;
			pos += 0.77f;
			step5 ();
		} 
		else 
		{
			iTween.MoveTo(GameObject.Find("un_packed1"), iTween.Hash("x", 8f, "y", -2.16f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step8", "oncompletetarget", this.gameObject));
		}
	}

	/// <summary>
	/// home slides in, then replay, then ads shows an Audience Network interstitial through
	/// TsAdsManager.
	/// </summary>
	void step8()
	{
		iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", 4f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step10", "oncompletetarget", this.gameObject));
	}

	void step10(){
		iTween.MoveTo(GameObject.Find("replay"), iTween.Hash("x", 4f, "y", -1.2f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "ads", "oncompletetarget", this.gameObject));
	}

	void ads(){
		//FB ads calling
		TsAdsManager.ShowFb ();
	}

	/// <summary>
	/// Both buttons reset shared state first, then load their scene through Invoke after 0.5 s,
	/// giving the click sound time to start.
	/// </summary>
	void home(){
		retry ();
		GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
		Invoke ("home_sound", 0.5f);
	}

	void rateus(){
		TsAdsManager.RateUs ();
	}

	void replay(){
		retry ();
		GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
		Invoke ("retry_sound", 0.5f);
	}
	
	
	void home_sound(){
		Application.LoadLevel("main");
	}
	
	void retry_sound(){
		Application.LoadLevel ("S1");
	}
	
	/// <summary>
	/// Puts GameManager's counters and flags back to their starting values so a reloaded scene
	/// starts fresh.
	/// </summary>
	void retry(){
		GameManager.Instance.mud_count = 1;
		GameManager.Instance.washing = false;
		GameManager.Instance.count_potato = 1;
		GameManager.Instance.count_p1 = 1;
		GameManager.Instance.count_p2 = 1;
		GameManager.Instance.count_p3 = 1;
		GameManager.Instance.z_count = 0;
		GameManager.Instance.cutting_count = 1;
		GameManager.Instance.frying_counter = 1;
		GameManager.Instance.taking_out = true;
		GameManager.Instance.packing_counter = 1;
		GameManager.Instance.packed = false;
		GameManager.Instance.sceneLoop = 1;
		GameManager.Instance.arranging = 1;
		GameManager.Instance.dirt = 0;
		GameManager.Instance.s3Repeat = false;
		GameManager.Instance.flavorColor = 0;
	}
	// Update is called once per frame
	void Update () {
		// Landscape orientation is set again every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	
	}
}
