/*
 * Shop tile for the black Desert Eagle. Start places it and clears debselected. A tap sets the
 * flag, and any other item's flag clears it. The texture is then chosen each frame from the
 * DesertEagleBlack buy and equipped keys.
 */
using UnityEngine;

[System.Serializable]
public class DesertEaglePanel: MonoBehaviour {
			public static bool debselected;
			public Texture2D debequipped;
			public Texture2D debbought;
			
		private int touchCount = 0;
		
		public void  Start (){
				Rect rect = new Rect(Screen.width / 5,Screen.height / 7,Screen.width / 8,Screen.height / 5);
				guiTexture.pixelInset = rect;
				debselected = false;
			}
			
		public void  Update (){
				for (var i = 0; i < Input.touchCount; i++){
						var touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
						{
							touchCount += 1;
							debselected = true;
					}else if(RevolverPanel.revolveselected || BldyGoldRevolverPanel.gldrevolveselected ||
						RainBowSkullPanel.rbskullselected || ThrowingKnifePanel.tkselected || ShurikenPanel.shurikenselected ||
							StingerPanel.stingerselected || GoldDesertEaglePanel.degselected ||
								BerettaPanel.berrettaselected || RedBerettaPanel.berrettaredselected || ColtPanel.coltbselected ||
									GoldColtPanel.coltgselected || UnknownPanel.redcamselected || EvilWingPanel.evilwingselected){
					// This is reached for each touch that is not a new hit here while any of the
					// thirteen other flags is set, so another item's selection clears this one
					// only while a finger is down.
					debselected = false;
									}
				}
		if (PlayerPrefs.HasKey("DesertEagleBlackBuy")){
				guiTexture.texture = debbought;
		}if (PlayerPrefs.HasKey("DesertEagleBlackEquipped")){
				guiTexture.texture = debequipped;
		}
		// The fallback here also requires the buy key, so with neither key saved the texture stays
		// as it already is.
		if (!PlayerPrefs.HasKey("DesertEagleBlackEquipped") && PlayerPrefs.HasKey("DesertEagleBlackBuy")){
				guiTexture.texture = debbought;
		}
		}
}
