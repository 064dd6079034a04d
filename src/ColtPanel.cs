using UnityEngine;

[System.Serializable]
public class ColtPanel: MonoBehaviour {
			public static bool coltbselected;
			public Texture2D coltbequipped;
			public Texture2D coltbbought;
			
		private int touchCount = 0;
		
		public void  Start (){
				// The negative x puts this panel left of the texture's anchor; sizes scale with
				// the screen.
				Rect rect = new Rect(Screen.width / -10,Screen.height / 7,Screen.width / 8,Screen.height / 5);
				guiTexture.pixelInset = rect;
				// Starts unselected each time the scene loads.
				coltbselected = false;
			}
			
		public void  Update (){
      bool touch01 = true;
				// A touch on this panel selects it; when a frame's touch misses, any other
				// selected panel clears this one, so only one stays picked.
				for (var i = 0; i < Input.touchCount; i++){
						var touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
						{
							touchCount += 1;
							coltbselected = true;
					}else if(RevolverPanel.revolveselected == touch01 || BldyGoldRevolverPanel.gldrevolveselected == true ||
						RainBowSkullPanel.rbskullselected == touch01 || ThrowingKnifePanel.tkselected == touch01 || ShurikenPanel.shurikenselected == touch01 ||
							StingerPanel.stingerselected == touch01 || DesertEaglePanel.debselected == touch01 || GoldDesertEaglePanel.degselected == touch01 ||
								BerettaPanel.berrettaselected == touch01 || RedBerettaPanel.berrettaredselected == touch01 || GoldColtPanel.coltgselected == touch01 ||
									UnknownPanel.redcamselected == touch01 || EvilWingPanel.evilwingselected == touch01){
					coltbselected = false;
									}
				}
		// Of these three checks the last one that holds sets the texture. Without the equipped key
		// the bought texture is always used, even if never bought.
		if (PlayerPrefs.HasKey("ColtBlackBuy")){
				guiTexture.texture = coltbbought;
		}if (PlayerPrefs.HasKey("ColtBlackEquipped")){
				guiTexture.texture = coltbequipped;
		}
		if (!PlayerPrefs.HasKey("ColtBlackEquipped")){
				guiTexture.texture = coltbbought;
		}
		}
}
