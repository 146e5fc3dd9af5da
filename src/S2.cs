/*
 * Runs a scripted washing scene as a chain of steps. Pulling the handle fills the water. Two
 * potatoes then ride a conveyor, are dragged one at a time into water and then onward, and the
 * round repeats until a counter reaches 3. Private steps are linked by iTween oncomplete callbacks
 * that name the next method on this object; the public step4, step6, step9/9a and step12/12a must
 * be invoked from outside this class. GameManager.Instance holds the shared state: dirt picks
 * which potato turns green, washing marks the washing phase, and count_potato counts rounds.
 */
using System;
using UnityEngine;

public class S2 : MonoBehaviour
{
    /// <summary>
    /// Random pick of 1 or 2 made in step2 and copied into GameManager.Instance.dirt; later steps
    /// read the GameManager copy, not this field.
    /// </summary>
    private int green;

    private void Start()
    {
    }

    /// <summary>
    /// Entry point of the sequence; nothing in this class calls it. It ends by handing control to
    /// step1 through the rotation tween's callback.
    /// </summary>
    private void handle()
    {
        GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        // Both the button component and its collider are turned off so the handle cannot be
        // triggered a second time while the sequence runs.
        GameObject.Find("handle").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("handle").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
        // Rotates the handle to z = 100 at a fixed speed, not a fixed time, so the delay before
        // step1 depends on the handle's starting angle.
        iTween.RotateTo(GameObject.Find("handle"), iTween.Hash(new object[] {
            "z", 
            100f, 
            "loopType", 
            iTween.LoopType.none, 
            "speed", 
            45f, 
            "easeType", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step1", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// Shared feedback burst used at several points: one random particle effect, one random sound
    /// and the task sound.
    /// </summary>
    private void playing()
    {
        // Random.Range with int arguments excludes the upper bound, so this yields 1–5 and picks
        // one of particles1…particles5.
        int particleIndex = UnityEngine.Random.Range(1, 6);
        GameObject.Find("particles" + particleIndex).GetComponent<ParticleSystem>().Play();
        // Upper bound excluded again: the result is 1–13, so objects A1…A13 must exist.
        int soundIndex = UnityEngine.Random.Range(1, 14);
        GameObject.Find("A" + soundIndex).GetComponent<AudioSource>().Play();
        GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Starts the water effect and its sound. After a 1 s delay, water_layer is lowered to y = -1.7
    /// over 3 s, and step2 follows.
    /// </summary>
    private void step1()
    {
        GameObject.Find("water").GetComponent<ParticleSystem>().Play();
        GameObject.Find("water_dropping").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("water_layer"), iTween.Hash(new object[] {
            "y", 
            -1.7f, 
            "delay", 
            1f, 
            "time", 
            3f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step2", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// Start of each round; step14 also calls it directly to begin another round with the same two
    /// potatoes.
    /// </summary>
    private void step2()
    {
        // Range(1, 3) gives 1 or 2. With 1, step7 makes p1 green; with 2, it makes p2 green.
        this.green = UnityEngine.Random.Range(1, 3);
        GameManager.Instance.dirt = this.green;
        GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("water_dropping").GetComponent<AudioSource>().Stop();
        GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
        this.playing();
        // Adds LoopRotate to t1…t5 for this round; step14 destroys these components again before
        // calling back here.
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("t" + i).AddComponent<LoopRotate>();
        }
        GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
        // p1 and p2 use the same delay and duration, so they arrive together; only p2's tween
        // carries the step3 callback, so step3 runs once.
        iTween.MoveTo(GameObject.Find("p1"), iTween.Hash(new object[] {
            "x", 
            -3.3f, 
            "delay", 
            1f, 
            "time", 
            3f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            string.Empty, 
            "oncompletetarget", 
            base.gameObject
        }));
        iTween.MoveTo(GameObject.Find("p2"), iTween.Hash(new object[] {
            "x", 
            -5f, 
            "delay", 
            1f, 
            "time", 
            3f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step3", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// Stops the first belt and makes p1 interactive with ScaleBtnEffect and S2_drag, leaving the
    /// next move to outside code calling step4.
    /// </summary>
    private void step3()
    {
        GameObject.Find("p1").AddComponent<ScaleBtnEffect>();
        GameObject.Find("p1").AddComponent<S2_drag>();
        GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
        for (int i = 1; i <= 5; i++)
        {
            // iTween.Pause freezes any tweens on t1…t5 in place so step4 can resume them instead
            // of restarting.
            iTween.Pause(GameObject.Find("t" + i));
        }
    }

    /// <summary>
    /// Drops p1 in a fixed spot and restarts the belt so p2 advances to x = -3.3, the slot p1
    /// occupied before.
    /// </summary>
    public void step4()
    {
        GameObject.Find("p1").transform.localScale = new Vector3(1f, 1f, 1f);
        // Gives water1 a higher sorting order than p1 (14 over 13), so the water is drawn in front
        // of the potato.
        GameObject.Find("p1").GetComponent<tk2dSprite>().SortingOrder = 13;
        GameObject.Find("water1").GetComponent<tk2dSprite>().SortingOrder = 14;
        // Position is set directly, so the potato snaps to this spot whatever its position was
        // before.
        GameObject.Find("p1").transform.position = new Vector3(-0.4f, -1.2f, 0f);
        GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
        for (int i = 1; i <= 5; i++)
        {
            iTween.Resume(GameObject.Find("t" + i));
        }
        // p2's 1 s delay plus 2 s travel ends in step5, while p1's 1 s move ends only in the
        // playing effect.
        iTween.MoveTo(GameObject.Find("p2"), iTween.Hash(new object[] {
            "x", 
            -3.3f, 
            "delay", 
            1f, 
            "time", 
            2f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step5", 
            "oncompletetarget", 
            base.gameObject
        }));
        iTween.MoveTo(GameObject.Find("p1"), iTween.Hash(new object[] {
            "x", 
            -1.3f, 
            "y", 
            -2.6f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "playing", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// Same as step3 but for p2: stops the belt and waits for outside code to call step6.
    /// </summary>
    private void step5()
    {
        GameObject.Find("p2").AddComponent<ScaleBtnEffect>();
        GameObject.Find("p2").AddComponent<S2_drag>();
        GameObject.Find("b1").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
        for (int i = 1; i <= 5; i++)
        {
            iTween.Pause(GameObject.Find("t" + i));
        }
    }

    /// <summary>
    /// Places p2 like step4 places p1, with water2 drawn over it, then moves it to (0.57, -2.6) and
    /// continues with step7.
    /// </summary>
    public void step6()
    {
        GameObject.Find("p2").transform.localScale = new Vector3(1f, 1f, 1f);
        GameObject.Find("p2").GetComponent<tk2dSprite>().SortingOrder = 13;
        GameObject.Find("water2").GetComponent<tk2dSprite>().SortingOrder = 14;
        GameObject.Find("p2").transform.position = new Vector3(-0.4f, -1.2f, 0f);
        iTween.MoveTo(GameObject.Find("p2"), iTween.Hash(new object[] {
            "x", 
            0.57f, 
            "y", 
            -2.6f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step7", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// Reveals which potato is green, shows both water sprites and raises both potatoes together.
    /// </summary>
    private void step7()
    {
        this.playing();
        // dirt is only ever 1 or 2 from step2; any other value would skip both branches and leave
        // the sprites unchanged.
        if (GameManager.Instance.dirt == 1)
        {
            GameObject.Find("p1").GetComponent<tk2dSprite>().SetSprite("green");
            GameObject.Find("p2").GetComponent<tk2dSprite>().SetSprite("Wash-Potato");
        }
        else if (GameManager.Instance.dirt == 2)
        {
            GameObject.Find("p1").GetComponent<tk2dSprite>().SetSprite("Wash-Potato");
            GameObject.Find("p2").GetComponent<tk2dSprite>().SetSprite("green");
        }
        // Alpha 1 makes water1 and water2 visible; step14 sets alpha back to 0 at round end.
        GameObject.Find("water1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("water2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("p1"), iTween.Hash(new object[] {
            "y", 
            -1.65f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            string.Empty, 
            "oncompletetarget", 
            base.gameObject
        }));
        // Both potatoes rise to y = -1.65 in 1 s; only p2's tween names step8, so the step runs
        // once.
        iTween.MoveTo(GameObject.Find("p2"), iTween.Hash(new object[] {
            "y", 
            -1.65f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step8", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// Opens the washing phase: p1 becomes draggable and GameManager.Instance.washing is set until
    /// step14 clears it.
    /// </summary>
    private void step8()
    {
        iTween.Resume(GameObject.Find("p1"));
        // p1 already received an S2_drag in step3; AddComponent attaches another one instead of
        // reusing it.
        GameObject.Find("p1").AddComponent<S2_drag>();
        GameManager.Instance.washing = true;
    }

    /// <summary>
    /// One of two outside-called routes for p1; this one moves it up to (0.9, 0.656), then step10a
    /// lowers it behind water1.
    /// </summary>
    public void step9a()
    {
        GameObject.Find("p1").transform.localScale = new Vector3(1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("p1"), iTween.Hash(new object[] {
            "x", 
            0.9f, 
            "y", 
            0.656f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step10a", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    private void step10a()
    {
        // Orders 3 and 4 place p1 behind water1 again at its new spot, after both were raised to
        // 13/14 earlier.
        GameObject.Find("p1").GetComponent<tk2dSprite>().SortingOrder = 3;
        GameObject.Find("water1").GetComponent<tk2dSprite>().SortingOrder = 4;
        iTween.MoveTo(GameObject.Find("p1"), iTween.Hash(new object[] {
            "y", 
            -0.962f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step11", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// The other route for p1: moves it to (2.75, -1.4) at the start of the second belt, then
    /// step10.
    /// </summary>
    public void step9()
    {
        GameObject.Find("p1").transform.localScale = new Vector3(1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("p1"), iTween.Hash(new object[] {
            "x", 
            2.75f, 
            "y", 
            -1.4f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step10", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    private void step10()
    {
        this.playing();
        GameObject.Find("b2").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
        // The second belt uses t6…t11; LoopRotate is added to them only on this route.
        for (int i = 6; i <= 11; i++)
        {
            GameObject.Find("t" + i).AddComponent<LoopRotate>();
        }
        // Both p1 routes end in step11, which hands control over to p2.
        iTween.MoveTo(GameObject.Find("p1"), iTween.Hash(new object[] {
            "x", 
            4.21f, 
            "y", 
            -1.4f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step11", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// Stops the second belt and makes p2 draggable, leaving the next move to outside code calling
    /// step12 or step12a.
    /// </summary>
    private void step11()
    {
        GameObject.Find("b2").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
        for (int i = 6; i <= 11; i++)
        {
            iTween.Pause(GameObject.Find("t" + i));
        }
        iTween.Resume(GameObject.Find("p2"));
        GameObject.Find("p2").AddComponent<S2_drag>();
    }

    /// <summary>
    /// p2's counterpart of step9a, with the same coordinates; the route ends at step14 through
    /// step13a.
    /// </summary>
    public void step12a()
    {
        GameObject.Find("p2").transform.localScale = new Vector3(1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("p2"), iTween.Hash(new object[] {
            "x", 
            0.9f, 
            "y", 
            0.656f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step13a", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    private void step13a()
    {
        GameObject.Find("p2").GetComponent<tk2dSprite>().SortingOrder = 3;
        GameObject.Find("water2").GetComponent<tk2dSprite>().SortingOrder = 4;
        iTween.MoveTo(GameObject.Find("p2"), iTween.Hash(new object[] {
            "y", 
            -0.962f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step14", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// p2's counterpart of step9, moving it to the start of the second belt and then into step13.
    /// </summary>
    public void step12()
    {
        GameObject.Find("p2").transform.localScale = new Vector3(1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("p2"), iTween.Hash(new object[] {
            "x", 
            2.75f, 
            "y", 
            -1.4f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.linear, 
            "oncomplete", 
            "step13", 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// Restarts the second belt and moves one potato further along it, depending on which one is
    /// green.
    /// </summary>
    private void step13()
    {
        this.playing();
        GameObject.Find("b2").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("conveyer").GetComponent<AudioSource>().Play();
        for (int i = 6; i <= 11; i++)
        {
            iTween.Resume(GameObject.Find("t" + i));
        }
        // With dirt 2 the tween on p1 has an empty callback, so from this method step14 is reached
        // only when dirt is 1.
        if (GameManager.Instance.dirt == 2)
        {
            iTween.MoveTo(GameObject.Find("p1"), iTween.Hash(new object[] {
                "x", 
                7.09f, 
                "y", 
                -1.4f, 
                "time", 
                1f, 
                "easetype", 
                iTween.EaseType.linear, 
                "oncomplete", 
                string.Empty, 
                "oncompletetarget", 
                base.gameObject
            }));
        }
        else if (GameManager.Instance.dirt == 1)
        {
            iTween.MoveTo(GameObject.Find("p2"), iTween.Hash(new object[] {
                "x", 
                5.63f, 
                "y", 
                -1.4f, 
                "time", 
                1f, 
                "easetype", 
                iTween.EaseType.linear, 
                "oncomplete", 
                "step14", 
                "oncompletetarget", 
                base.gameObject
            }));
        }
    }

    /// <summary>
    /// Ends a round: stops the second belt, resets both potatoes and the rollers, then either
    /// starts another round or shows the next control.
    /// </summary>
    private void step14()
    {
        GameObject.Find("b2").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("conveyer").GetComponent<AudioSource>().Stop();
        for (int i = 6; i <= 11; i++)
        {
            iTween.Pause(GameObject.Find("t" + i));
        }
        GameManager.Instance.washing = false;
        // Puts p1 at x = -5.8 and p2 at x = -7.5, the start positions from which step2 moves them
        // to -3.3 and -5.
        GameObject.Find("p1").transform.position = new Vector3(-5.8f, -1.35f, 0f);
        GameObject.Find("p2").transform.position = new Vector3(-7.5f, -1.35f, 0f);
        GameObject.Find("p1").GetComponent<tk2dSprite>().SetSprite("Potato");
        GameObject.Find("p2").GetComponent<tk2dSprite>().SetSprite("Potato");
        GameObject.Find("water1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("water2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        // 21 keeps p1 drawn just above p2 (20) while both sit on the belt.
        GameObject.Find("p1").GetComponent<tk2dSprite>().SortingOrder = 21;
        GameObject.Find("p2").GetComponent<tk2dSprite>().SortingOrder = 20;
        // Stops any running tweens and removes ScaleBtnEffect from both potatoes so the next round
        // starts without leftover effects.
        iTween.Stop(GameObject.Find("p1"));
        UnityEngine.Object.Destroy(GameObject.Find("p1").GetComponent<ScaleBtnEffect>());
        iTween.Stop(GameObject.Find("p2"));
        UnityEngine.Object.Destroy(GameObject.Find("p2").GetComponent<ScaleBtnEffect>());
        // Clears t1…t11 in one loop, covering the rollers of both belts, including any not used
        // this round.
        for (int i = 1; i <= 11; i++)
        {
            iTween.Stop(GameObject.Find("t" + i));
            UnityEngine.Object.Destroy(GameObject.Find("t" + i).GetComponent<LoopRotate>());
        }
        // Example: count_potato 2 becomes 3 and step2 starts another round; the next time step14
        // runs it sees 3 and calls next_moving instead.
        if (GameManager.Instance.count_potato < 3)
        {
            GameManager.Instance.count_potato++;
            this.step2();
        }
        else
        {
            this.next_moving();
        }
    }

    /// <summary>
    /// Bounces the object named next into view at its end position; its tween has no callback.
    /// </summary>
    private void next_moving()
    {
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash(new object[] {
            "x", 
            3.546731f, 
            "y", 
            -2.23401f, 
            "time", 
            1f, 
            "easetype", 
            iTween.EaseType.easeOutBounce, 
            "oncomplete", 
            string.Empty, 
            "oncompletetarget", 
            base.gameObject
        }));
    }

    /// <summary>
    /// Not called within this class. It loads the scene named S9 by name.
    /// </summary>
    private void next()
    {
        Application.LoadLevel("S9");
    }

    private void Update()
    {
        // Reassigned every frame, so the screen stays locked to LandscapeLeft even if something
        // else changes it.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
