using UnityEngine;

[System.Serializable]
public class EvilWingPanel: MonoBehaviour {
			public static bool evilwingselected;
		
				private int touchCount = 0;
		public void  Start (){
				// Placed below and left of the anchor; sized like the weapon panels.
				Rect rect = new Rect(Screen.width / -4,Screen.height / -3,Screen.width / 8,Screen.height / 5);
				guiTexture.pixelInset = rect;
				evilwingselected = false;
			}
			
		public void  Update (){
      bool touch01 = true;
				// Selection only; this panel sets no texture from saved keys and has no purchase
				// case.
				for (var i = 0; i < Input.touchCount; i++){
						var touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
						{
							touchCount += 1;
							evilwingselected = true;
					}else if(RevolverPanel.revolveselected == touch01 || BldyGoldRevolverPanel.gldrevolveselected == true ||
						RainBowSkullPanel.rbskullselected == touch01 || ThrowingKnifePanel.tkselected == touch01 || ShurikenPanel.shurikenselected == touch01 ||
							StingerPanel.stingerselected == touch01 || DesertEaglePanel.debselected == touch01 || GoldDesertEaglePanel.degselected == touch01 ||
								BerettaPanel.berrettaselected == touch01 || RedBerettaPanel.berrettaredselected == touch01 || GoldColtPanel.coltgselected == touch01 ||
									ColtPanel.coltbselected == touch01 || UnknownPanel.redcamselected == touch01){
					evilwingselected = false;
									}
				}
			}
		}
