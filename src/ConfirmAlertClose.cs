/*
 * Close button for the two purchase alerts. A tap gives the same pressed texture, sound and timed
 * reset as the view button. Only when the shop is marked closed does it also hide alerts[1] and
 * alerts[2] and reopen the shop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ConfirmAlertClose: MonoBehaviour {
		public Texture2D neww;
		public Texture2D oldd;
		
		private int touchCount = 0;
		
		public void  Start (){
				Rect rect = new Rect(Screen.width / 5.7f,Screen.height / 4.5f,Screen.width / 7,Screen.height / 6);
				guiTexture.pixelInset = rect;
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
								
								// If the shop is already open, the tap plays only the feedback.
								if(ButtonShop.shopopen == false){
									    ButtonBuy.alerts[1].SetActive(false);
									    ButtonBuy.alerts[2].SetActive(false);
									    ButtonShop.shopopen = true; 
										guiTexture.texture = oldd;
								}
				}
						}
				}
				
		public IEnumerator  timed (){
					yield return new WaitForSeconds(0.3f);
				Destroy(GameObject.Find("SFXGUI(Clone)"),2);
						guiTexture.texture = oldd;
				}
		}
