/*
 * Selection tile with no saved textures. Start places it and clears evilwingselected, and a tap
 * sets the flag. The flag is cleared during a touch while any of the thirteen other item flags is
 * set.
 */
using UnityEngine;

[System.Serializable]
public class EvilWingPanel: MonoBehaviour {
			public static bool evilwingselected;
		
				private int touchCount = 0;
		public void  Start (){
				Rect rect = new Rect(Screen.width / -4,Screen.height / -3,Screen.width / 8,Screen.height / 5);
				guiTexture.pixelInset = rect;
				evilwingselected = false;
			}
			
		public void  Update (){
				for (var i = 0; i < Input.touchCount; i++){
						var touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
						{
							touchCount += 1;
							// ButtonView reads this flag, and when it is set ButtonView closes
							// alerts[5] and reopens the shop.
							evilwingselected = true;
					}else if(RevolverPanel.revolveselected || BldyGoldRevolverPanel.gldrevolveselected ||
						RainBowSkullPanel.rbskullselected || ThrowingKnifePanel.tkselected || ShurikenPanel.shurikenselected ||
							StingerPanel.stingerselected || DesertEaglePanel.debselected || GoldDesertEaglePanel.degselected ||
								BerettaPanel.berrettaselected || RedBerettaPanel.berrettaredselected || GoldColtPanel.coltgselected ||
									ColtPanel.coltbselected || UnknownPanel.redcamselected){
					evilwingselected = false;
									}
				}
			}
		}
