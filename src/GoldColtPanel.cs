/*
 * Shop tile for the gold Colt. A tap sets the static coltgselected flag, and another item's flag
 * clears it while a touch is active. Each frame the tile shows the equipped or bought texture
 * according to the ColtGold PlayerPrefs keys.
 */
using UnityEngine;

[System.Serializable]
public class GoldColtPanel: MonoBehaviour {
			public static bool coltgselected;
			public Texture2D coltgequipped;
			public Texture2D coltgbought;
			
		private int touchCount = 0;
		
		public void  Start (){
				Rect rect = new Rect(Screen.width / 20,Screen.height / 7,Screen.width / 8,Screen.height / 5);
				guiTexture.pixelInset = rect;
				coltgselected = false;
			}
			
		public void  Update (){
				for (var i = 0; i < Input.touchCount; i++){
						var touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
						{
							touchCount += 1;
							coltgselected = true;
					}else if(RevolverPanel.revolveselected || BldyGoldRevolverPanel.gldrevolveselected ||
						RainBowSkullPanel.rbskullselected || ThrowingKnifePanel.tkselected || ShurikenPanel.shurikenselected ||
							StingerPanel.stingerselected || DesertEaglePanel.debselected || GoldDesertEaglePanel.degselected ||
								BerettaPanel.berrettaselected || RedBerettaPanel.berrettaredselected || ColtPanel.coltbselected ||
									UnknownPanel.redcamselected || EvilWingPanel.evilwingselected){
					// This runs for each touch other than a new hit on this tile, so the flag can
					// only drop while a finger is on the screen.
					coltgselected = false;
									}
				}
		if (PlayerPrefs.HasKey("ColtGoldBuy")){
				guiTexture.texture = coltgbought;
		}if (PlayerPrefs.HasKey("ColtGoldEquipped")){
				guiTexture.texture = coltgequipped;
		}
		// When the equipped key exists, the equipped texture wins. Without it, the bought texture
		// is shown only if ColtGoldBuy exists; otherwise the current texture stays.
		if (!PlayerPrefs.HasKey("ColtGoldEquipped") && PlayerPrefs.HasKey("ColtGoldBuy")){
				guiTexture.texture = coltgbought;
		}
		}
}
