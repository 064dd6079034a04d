/*
 * Shop tile for one item. A tap sets the static coltbselected flag, and the flag is cleared while
 * another item's flag is set. Each frame the tile's texture is picked from the saved PlayerPrefs
 * keys for this item.
 */
using UnityEngine;

[System.Serializable]
public class ColtPanel: MonoBehaviour {
			public static bool coltbselected;
			public Texture2D coltbequipped;
			public Texture2D coltbbought;
			
		private int touchCount = 0;
		
		public void  Start (){
				Rect rect = new Rect(Screen.width / -10,Screen.height / 7,Screen.width / 8,Screen.height / 5);
				guiTexture.pixelInset = rect;
				coltbselected = false;
			}
			
		public void  Update (){
				for (var i = 0; i < Input.touchCount; i++){
						var touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
						{
							touchCount += 1;
							coltbselected = true;
					}else if(RevolverPanel.revolveselected || BldyGoldRevolverPanel.gldrevolveselected ||
						RainBowSkullPanel.rbskullselected || ThrowingKnifePanel.tkselected || ShurikenPanel.shurikenselected ||
							StingerPanel.stingerselected || DesertEaglePanel.debselected || GoldDesertEaglePanel.degselected ||
								BerettaPanel.berrettaselected || RedBerettaPanel.berrettaredselected || GoldColtPanel.coltgselected ||
									UnknownPanel.redcamselected || EvilWingPanel.evilwingselected){
					// This runs for each touch that is not a new hit on this tile, so the flag is
					// only released while a finger is on the screen and another panel has already
					// set its own flag.
					coltbselected = false;
									}
				}
		if (PlayerPrefs.HasKey("ColtBlackBuy")){
				guiTexture.texture = coltbbought;
		}if (PlayerPrefs.HasKey("ColtBlackEquipped")){
				guiTexture.texture = coltbequipped;
		}
		// With no equipped key, the bought texture is shown whether or not ColtBlackBuy exists, so
		// the equipped key alone decides the final texture.
		if (!PlayerPrefs.HasKey("ColtBlackEquipped")){
				guiTexture.texture = coltbbought;
		}
		}
}
