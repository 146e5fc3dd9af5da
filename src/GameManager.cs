using UnityEngine;

/// <summary>
/// The game's shared progress. It is made on its first use in any scene and outlives scene loads.
/// The fields start at the values that S8.retry puts back.
/// </summary>
public class GameManager : MonoBehaviour {

	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameObject("GameManager").AddComponent<GameManager>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}

	public int mud_count = 1;
	public bool washing = false;
	public int count_potato = 1;
	public int count_p1 = 1;
	public int count_p2 = 1;
	public int count_p3 = 1;
	public int z_count = 0;
	public int cutting_count = 1;
	public int frying_counter = 1;
	public bool taking_out = true;
	public int packing_counter = 1;
	public bool packed = false;
	public int sceneLoop = 1;
	public int arranging = 1;
	public int dirt = 0;
	public bool s3Repeat = false;
	public int flavorColor = 0;

	// The cross-promotion that ShowImage shows: "true" while it is on, the store link and its image.
	public string boolyesno;
	public string link;
	public Texture2D texture;

	// While the exit dialog is up, TsAdsManager.RateUs opens no store page.
	public bool b_ExitDialogEnable;
}
