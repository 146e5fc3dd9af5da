/*
 * Shows a cross-promotion panel when GameManager holds a ready promotion and pauses the game once
 * it slides in; otherwise it falls back to a video ad. Both buttons slide the panel away and
 * resume time, and the install button also opens the promoted link.
 */
using UnityEngine;
using System.IO;
using DG.Tweening;
using UnityEngine.UI;

public class ShowImage : MonoBehaviour {
	public GameObject imageToDisplay;
	public string mygamelink;
	static TweenCallback nm, nn, no;

	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void showimage()
	{
		Debug.Log ("inside the function");
		// The panel is skipped when the promoted link is this app's own store page, built from
		// Application.identifier.
		mygamelink = "https://play.google.com/store/apps/details?id="+Application.identifier;
		if (GameManager.Instance.boolyesno == "true" && GameManager.Instance.link != null && GameManager.Instance.texture != null && mygamelink != GameManager.Instance.link) 
		{
			// The sprite covers the whole texture, with its pivot at the bottom-left corner.
			imageToDisplay.transform.GetChild (0).GetComponent<Image> ().sprite = Sprite.Create (GameManager.Instance.texture, new Rect (0, 0, GameManager.Instance.texture.width, GameManager.Instance.texture.height), new Vector2 (0, 0));
			imageToDisplay.transform.DOLocalMoveX (0f, 0.7f).SetDelay (0.2f).SetEase (Ease.OutBack)
				            .OnComplete (() => { 
					Analytics.LogEvent("The People Who see Ad","Dialog Appearance", 1);
					Time.timeScale = 0f;
				});
		}
		else 
		{
			Analytics.LogEvent("Ad is not come","Ad is not come", 1);
			TsAdsManager.ShowUnityAd ();
		}
	}

	public void crossbutton()
	{
		Analytics.LogEvent("The People Who Press Cross Button","Cross Button Press", 1);
		// A slide-in still running is killed, so that its end can't pause the game once more.
		imageToDisplay.transform.DOKill();
		imageToDisplay.transform.DOLocalMove(new Vector3(-11112.95f, -1.66f, 1f), 0.7f).SetDelay (0.2f).SetEase (Ease.OutBack)
			           .OnComplete (()=> {
		});
		// timeScale goes back to 1 so the game resumes and the delayed slide-out, which runs on
		// scaled time by default in DOTween, can play.
		Time.timeScale = 1f;
	}
	public void addbutton()
	{
		Analytics.LogEvent("The People Who Press Install Button","Cross Button Press", 1);
		imageToDisplay.transform.DOKill();

		imageToDisplay.transform.DOLocalMove(new Vector3(-11112.95f, -1.66f, 1f), 0.7f).SetDelay (0.2f).SetEase (Ease.OutBack)
			           .OnComplete (()=> {

		});
		Time.timeScale = 1f;
		Application.OpenURL(GameManager.Instance.link);
	}

}
