using UnityEngine;

[System.Serializable]
public class GoldColtPanel: MonoBehaviour {
			public static bool coltgselected;
			public Texture2D coltgequipped;
			public Texture2D coltgbought;
			
		private int touchCount = 0;
		
		public void  Start (){
				// Placed between the black Colt and the black Desert Eagle panels in the row.
				Rect rect = new Rect(Screen.width / 20,Screen.height / 7,Screen.width / 8,Screen.height / 5);
				guiTexture.pixelInset = rect;
				coltgselected = false;
			}
			
		public void  Update (){
      bool touch01 = true;
				// A touch on this panel selects it; another selection clears it while this one is
				// missed.
				for (var i = 0; i < Input.touchCount; i++){
						var touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
						{
							touchCount += 1;
							coltgselected = true;
					}else if(RevolverPanel.revolveselected == touch01 || BldyGoldRevolverPanel.gldrevolveselected == true ||
						RainBowSkullPanel.rbskullselected == touch01 || ThrowingKnifePanel.tkselected == touch01 || ShurikenPanel.shurikenselected == touch01 ||
							StingerPanel.stingerselected == touch01 || DesertEaglePanel.debselected == touch01 || GoldDesertEaglePanel.degselected == touch01 ||
								BerettaPanel.berrettaselected == touch01 || RedBerettaPanel.berrettaredselected == touch01 || ColtPanel.coltbselected == touch01 ||
									UnknownPanel.redcamselected == touch01 || EvilWingPanel.evilwingselected == touch01){
					coltgselected = false;
									}
				}
		// The equipped texture wins over the bought one; with neither key the texture stays
		// unchanged.
		if (PlayerPrefs.HasKey("ColtGoldBuy")){
				guiTexture.texture = coltgbought;
		}if (PlayerPrefs.HasKey("ColtGoldEquipped")){
				guiTexture.texture = coltgequipped;
		}
		if (!PlayerPrefs.HasKey("ColtGoldEquipped") && PlayerPrefs.HasKey("ColtGoldBuy")){
				guiTexture.texture = coltgbought;
		}
		}
}
