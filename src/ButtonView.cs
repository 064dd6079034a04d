/*
 * Shop view button. A tap swaps in the pressed texture, plays the SFXGUI effect and starts
 * timed(), which restores the texture. It then checks the static selection flags of the item
 * panels. With no weapon selected it shows alerts[5] and marks the shop closed. With an item
 * selected it sets viewthis. Start clears viewthis, so the flag only comes back through a tap made
 * while some item is selected.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonView: MonoBehaviour {
		public static bool viewthis;
		public Texture2D neww;
		public Texture2D oldd;
		
		private int touchCount = 0;
		
		public void  Start (){
				Rect rect = new Rect(Screen.width / 11,Screen.height / -2.1f,Screen.width / 6,Screen.height / 8);
				guiTexture.pixelInset = rect;
				viewthis = false;
			}
					
		public void  Update (){
				for (var i = 0; i < Input.touchCount; i++)
				{
						var touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
						{
								touchCount += 1;
								guiTexture.texture = neww;
								StartCoroutine(timed());
								Instantiate (Resources.Load("SFXGUI"));
								
								// Only twelve panel flags are tested here. When just UnknownPanel
								// or EvilWingPanel is selected, this branch still opens alerts[5],
								// and the check below closes it again during the same tap.
								if(ThrowingKnifePanel.tkselected == false && ShurikenPanel.shurikenselected == false &&
									   RainBowSkullPanel.rbskullselected == false && StingerPanel.stingerselected == false && RevolverPanel.revolveselected == false && BldyGoldRevolverPanel.gldrevolveselected == false &&
									   DesertEaglePanel.debselected == false && GoldDesertEaglePanel.degselected == false && BerettaPanel.berrettaselected == false && RedBerettaPanel.berrettaredselected == false &&
									   ColtPanel.coltbselected == false && GoldColtPanel.coltgselected == false){
										    ButtonBuy.alerts[5].SetActive(true);
									    	ButtonShop.shopopen = false; 
											guiTexture.texture = oldd;
								}
						
                                if(UnknownPanel.redcamselected || EvilWingPanel.evilwingselected){
										  ButtonBuy.alerts[5].SetActive(false);
										  ButtonShop.shopopen = true;
										}
							
								if(ThrowingKnifePanel.tkselected || ShurikenPanel.shurikenselected ||
									   RainBowSkullPanel.rbskullselected || StingerPanel.stingerselected || RevolverPanel.revolveselected || BldyGoldRevolverPanel.gldrevolveselected ||
									   DesertEaglePanel.debselected || GoldDesertEaglePanel.degselected || BerettaPanel.berrettaselected || RedBerettaPanel.berrettaredselected ||
									   ColtPanel.coltbselected || GoldColtPanel.coltgselected || UnknownPanel.redcamselected || EvilWingPanel.evilwingselected){
									    	// Any of the fourteen flags, including the two left
									    	// out of the first test, lets the selection be viewed.
									    	viewthis = true;
									   }
								}
						}
				}
				
		/// <summary>
		/// After 0.3 seconds the pressed texture is swapped back, and the effect clone is scheduled
		/// for removal two seconds later; Find returns only one object named SFXGUI(Clone).
		/// </summary>
		public IEnumerator  timed (){
					yield return new WaitForSeconds(0.3f);
				Destroy(GameObject.Find("SFXGUI(Clone)"),2);
						guiTexture.texture = oldd;
				}
		}
