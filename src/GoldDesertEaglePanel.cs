/*
 * Shop tile for the gold Desert Eagle. It uses the same pattern as the other weapon tiles: a tap
 * sets degselected, and another item's flag clears it. The texture comes from the DesertEagleGold
 * keys.
 */
using UnityEngine;

[System.Serializable]
public class GoldDesertEaglePanel: MonoBehaviour {
			public static bool degselected;
			public Texture2D degequipped;
			public Texture2D degbought;
			
		private int touchCount = 0;
		
		public void  Start (){
				// The float divisor gives a fractional x, for example 800 / 2.85 ≈ 280.7 on an 800
				// pixel wide screen.
				Rect rect = new Rect(Screen.width / 2.85f,Screen.height / 7,Screen.width / 8,Screen.height / 5);
				guiTexture.pixelInset = rect;
				degselected = false;
			}
			
		public void  Update (){
				for (var i = 0; i < Input.touchCount; i++){
						var touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
						{
							touchCount += 1;
							degselected = true;
					}else if(RevolverPanel.revolveselected || BldyGoldRevolverPanel.gldrevolveselected ||
						RainBowSkullPanel.rbskullselected || ThrowingKnifePanel.tkselected || ShurikenPanel.shurikenselected ||
							StingerPanel.stingerselected || DesertEaglePanel.debselected ||
								BerettaPanel.berrettaselected || RedBerettaPanel.berrettaredselected || ColtPanel.coltbselected ||
									GoldColtPanel.coltgselected || UnknownPanel.redcamselected || EvilWingPanel.evilwingselected){
					// This is cleared for any touch that is not a new hit on this tile while one
					// of the thirteen other flags is set, so it releases only while the screen is
					// being touched.
					degselected = false;
									}
				}
		if (PlayerPrefs.HasKey("DesertEagleGoldBuy")){
				guiTexture.texture = degbought;
		}if (PlayerPrefs.HasKey("DesertEagleGoldEquipped")){
				guiTexture.texture = degequipped;
		}
		// With neither the equipped key nor DesertEagleGoldBuy saved, none of these branches runs
		// and the texture stays as it is.
		if (!PlayerPrefs.HasKey("DesertEagleGoldEquipped") && PlayerPrefs.HasKey("DesertEagleGoldBuy")){
				guiTexture.texture = degbought;
		}
		}
}
