/*
 * Keeps a money total in a static field that any script can change, loading it from PlayerPrefs
 * key "ThaMoney" when the object starts. Each frame it shows the total on the attached GUIText,
 * writes it back under the same key, and picks a font by screen size. A change made anywhere is
 * shown and saved on the next frame.
 */
using UnityEngine;

public class MoneyControl : MonoBehaviour {
	static public int moneycounter;
	// Use this for initialization
	void Start () {
		// Integer division truncates the horizontal offset: at 1280x720 the offset is 55 across
		// and about 334.9 up.
		GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/23, Screen.height/2.15f);
		// PlayerPrefs.GetInt returns 0 when the key has never been saved, so the total starts at
		// zero.
		moneycounter = PlayerPrefs.GetInt("ThaMoney");
	}

	void Update () {
		string convertedscore = "" + moneycounter;
		GetComponent<GUIText>().text = convertedscore;
		// Saving each frame keeps the stored total matching the shown one.
		PlayerPrefs.SetInt("ThaMoney", moneycounter);
		PlayerPrefs.Save();


		// The first matching branch wins, so order matters where ranges overlap. For example,
		// 800x480 fails the first five tests and gets Coalition_v3, and 1280x720 gets
		// Coalition_v2. A screen wider than 1280 or taller than 800 falls to the final else.
		if(Screen.width <= 320 && Screen.height <= 240){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v4",typeof(Font)) as Font;
		} else if (Screen.width <= 400 && Screen.height <= 240){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v4",typeof(Font)) as Font;
		} else if(Screen.width <= 480 && Screen.height <= 320){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v4",typeof(Font)) as Font;
		} else if(Screen.width <= 640 && Screen.height <= 360) {
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if(Screen.width <= 640 && Screen.height <= 480){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if (Screen.width <= 800 && Screen.height <= 480){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if (Screen.width <= 854 && Screen.height <= 480){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if (Screen.width <= 800 && Screen.height <= 600){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if (Screen.width <= 1024 && Screen.height <= 480){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if (Screen.width <= 960 && Screen.height <= 540){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if (Screen.width <= 960 && Screen.height <= 640){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if (Screen.width <= 1024 && Screen.height <= 600){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if (Screen.width <= 1024 && Screen.height <= 768){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v3",typeof(Font)) as Font;
		} else if (Screen.width <= 1280 && Screen.height <= 720){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v2",typeof(Font)) as Font;
		} else if (Screen.width <= 1280 && Screen.height <= 768){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v2",typeof(Font)) as Font;
		} else if (Screen.width <= 1280 && Screen.height <= 800){
			GetComponent<GUIText>().font = Resources.Load("Coalition_v2",typeof(Font)) as Font;
		} else {
			GetComponent<GUIText>().font = Resources.Load("Coalition_v2",typeof(Font)) as Font;
		}
	
	}
}
