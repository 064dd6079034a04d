/*
 * Alert hidden by a tap: Start sets its GUITexture inset to half the screen width, centred
 * horizontally on its position, and a touch that begins on it hides ButtonBuy.alerts[0] and sets
 * ButtonShop.shopopen back to true.
 */
using UnityEngine;

[System.Serializable]
public class AlreadyBoughtAlert: MonoBehaviour {
		private int touchCount = 0;

				public void  Start (){
				Rect rect = new Rect(Screen.width / -4,Screen.height / -12,Screen.width / 2,Screen.height / 2.5f);
				guiTexture.pixelInset = rect;
				
				}
			
				public void Update (){
						for (var i = 0; i < Input.touchCount; i++)
						{
								var touch = Input.GetTouch(i);
								if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
								{
										touchCount += 1;
										ButtonBuy.alerts[0].SetActive(false);
										ButtonShop.shopopen = true;
								}
						}
				}
				
		}
