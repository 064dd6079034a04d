/*
 * Confirm button for purchases. Start lays out the alert and saves two starting ownership keys. A
 * tap closes the purchase alerts, reopens the shop and charges for any selected item that is not
 * yet owned and can be afforded. The price is taken from MoneyControl.moneycounter and the new
 * balance is saved under ThaMoney. Then the item's buy key is written, which the matching panel
 * tests to show its bought texture.
 */
using UnityEngine;

[System.Serializable]
public class ConfirmPurchaseAlert: MonoBehaviour {
			private string bought;
			private string bought1;
		private int touchCount = 0;

				public void Start (){
						// On an 800x480 screen the inset is (-200, -40, 400, 192): the first three
						// values use integer division and the height uses float division.
						Rect rect = new Rect(Screen.width / -4,Screen.height / -12,Screen.width / 2,Screen.height / 2.5f);
						guiTexture.pixelInset = rect;
						bought = "GunBought";
						bought1 = "KnifeBought";
						// These two keys are written again on every Start, so those two items
						// count as owned from the first load.
						PlayerPrefs.SetString("ColtBlackBuy", bought);
						PlayerPrefs.SetString("ThrowKnifeBuy", bought1);
				}
			
				public void Update (){
						       	for (var i = 0; i < Input.touchCount; i++)
						{
								var touch = Input.GetTouch(i);
								if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
								{
										touchCount += 1;
										// The alerts close on every tap, even when none of the
										// purchases below goes through.
										ButtonBuy.alerts[1].SetActive(false);
										ButtonBuy.alerts[2].SetActive(false);
										ButtonShop.shopopen = true;
// Each item is its own if, tested in order against the running balance, and >= allows spending
// down to exactly zero. Example: with 12000 and only debselected set, the Desert Eagle check takes
// 6000 and saves ThaMoney as 6000. Because the buy key now exists, a second new touch in the same
// frame is not charged again.
if(RevolverPanel.revolveselected && PlayerPrefs.HasKey("RevolverBuy") == false && MoneyControl.moneycounter >= 20000){ 		 
MoneyControl.moneycounter -= 20000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("RevolverBuy");
PlayerPrefs.SetString("RevolverBuy", bought);
} if(BldyGoldRevolverPanel.gldrevolveselected && PlayerPrefs.HasKey("BGRevolverBuy") == false && MoneyControl.moneycounter >= 25000){ 		 
MoneyControl.moneycounter -= 25000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("BGRevolverBuy");
PlayerPrefs.SetString("BGRevolverBuy", bought);
} if(DesertEaglePanel.debselected && PlayerPrefs.HasKey("DesertEagleBlackBuy") == false && MoneyControl.moneycounter >= 6000){ 		 
MoneyControl.moneycounter -= 6000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("DesertEagleBlackBuy");
PlayerPrefs.SetString("DesertEagleBlackBuy", bought);
} if(GoldDesertEaglePanel.degselected && PlayerPrefs.HasKey("DesertEagleGoldBuy") == false && MoneyControl.moneycounter >= 10000){ 		 
MoneyControl.moneycounter -= 10000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("DesertEagleGoldBuy");
PlayerPrefs.SetString("DesertEagleGoldBuy", bought);
} if(BerettaPanel.berrettaselected && PlayerPrefs.HasKey("BerrettaOriginalBuy") == false && MoneyControl.moneycounter >= 12000){ 		 
MoneyControl.moneycounter -= 12000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("BerrettaOriginalBuy");
PlayerPrefs.SetString("BerrettaOriginalBuy", bought);
} if(RedBerettaPanel.berrettaredselected && PlayerPrefs.HasKey("BerrettaRedBuy") == false && MoneyControl.moneycounter >= 15000){ 		 
MoneyControl.moneycounter -= 15000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("BerrettaRedBuy");
PlayerPrefs.SetString("BerrettaRedBuy", bought);
} if(GoldColtPanel.coltgselected && PlayerPrefs.HasKey("ColtGoldBuy") == false && MoneyControl.moneycounter >= 4000){ 		 
MoneyControl.moneycounter -= 4000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("ColtGoldBuy");
PlayerPrefs.SetString("ColtGoldBuy", bought);
} if(ShurikenPanel.shurikenselected && PlayerPrefs.HasKey("ShurikenBuy") == false && MoneyControl.moneycounter >= 10000){ 		 
MoneyControl.moneycounter -= 10000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("ShurikenBuy");
PlayerPrefs.SetString("ShurikenBuy", bought1);
} if(RainBowSkullPanel.rbskullselected && PlayerPrefs.HasKey("RainBowSkullBuy") == false && MoneyControl.moneycounter >= 7000){ 		 
MoneyControl.moneycounter -= 7000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("RainBowSkullBuy");
PlayerPrefs.SetString("RainBowSkullBuy", bought1);
} if(StingerPanel.stingerselected && PlayerPrefs.HasKey("StingerBuy") == false && MoneyControl.moneycounter >= 5000){ 		 
MoneyControl.moneycounter -= 5000;
PlayerPrefs.SetInt("ThaMoney", MoneyControl.moneycounter);
PlayerPrefs.DeleteKey("StingerBuy");
PlayerPrefs.SetString("StingerBuy", bought1);
} 
				}
				}
				}
				}
