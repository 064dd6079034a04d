/*
 * Shows the saved money balance as on-screen text and picks a font variant for the screen
 * resolution. Both are recomputed every frame, so they follow changes to ThaMoney and to the
 * screen size. Only the text offset is fixed, and it is set once in Start.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUIText))]

public class CurrentSilver: MonoBehaviour {
		
		public void  Start (){
				// Example: on 800x480 the offset is (-266, 192), because 800 / -3 in integers
				// truncates toward zero.
				guiText.pixelOffset = new Vector2(Screen.width / -3,Screen.height / 2.5f);
		}
			
		public void  Update (){
				// If ThaMoney has never been saved, the previous text is left unchanged.
				if(PlayerPrefs.HasKey("ThaMoney")){
						string cscore = PlayerPrefs.GetInt("ThaMoney").ToString();
						guiText.text = cscore;
			}
				// The tests run from top to bottom and the first match wins. Coalition_v4 is used
				// only when the screen fits within 480x320, Coalition_v3 covers the remaining
				// sizes up to 1024x768, and Coalition_v2 is used for anything larger. Example:
				// 800x480 fails the first five tests and gets Coalition_v3; 1280x600 passes no v3
				// test and gets Coalition_v2 at the 1280x720 check.
				if (Screen.width <= 320 && Screen.height <= 240)
					guiText.font = Resources.Load("Coalition_v4", typeof(Font)) as Font;
					else if (Screen.width <= 400 && Screen.height <= 240)
					guiText.font = Resources.Load("Coalition_v4", typeof(Font)) as Font;
					else if (Screen.width <= 480 && Screen.height <= 320)
					guiText.font = Resources.Load("Coalition_v4", typeof(Font)) as Font;
					else if (Screen.width <= 640 && Screen.height <= 360)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 640 && Screen.height <= 480)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 800 && Screen.height <= 480)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 854 && Screen.height <= 480)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 800 && Screen.height <= 600)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 1024 && Screen.height <= 480)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 960 && Screen.height <= 540)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 960 && Screen.height <= 640)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 1024 && Screen.height <= 600)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 1024 && Screen.height <= 768)
					guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
					else if (Screen.width <= 1280 && Screen.height <= 720)
					guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
					else if (Screen.width <= 1280 && Screen.height <= 768)
					guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
					else if (Screen.width <= 1280 && Screen.height <= 800)
					guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
					else
					guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
		}
}
