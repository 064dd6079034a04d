/*
 * Drives the shop's equip button, which records the equipped weapon as a PlayerPrefs key and
 * reports through the alert objects that ButtonBuy collects. Start seeds a default loadout when no
 * equipped key exists. A touch that begins on the button runs a chain of independent checks on the
 * panels' static selection flags. An owned item is equipped by deleting the other equipped keys in
 * its group and writing its own, an unowned one raises the go-buy-first alert, and several items
 * only raise the demo alert. Keys split into a gun group and a knife group, so one of each can be
 * held at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonEquip : MonoBehaviour {

	private int touchCount = 0;
	string equip = "";
	string equip1 ="";
	
	public Texture2D neww;
	public Texture2D oldd;
	
	void Start() 
	{
		// Same sizing as the buy button but further right: on 800 by 480, x = -61 and y ≈ -228.6,
		// with width 133 and height 60.
		Rect px = new Rect (Screen.width / -13,  Screen.height / -2.1f,  Screen.width / 6,  Screen.height / 8);
		
		guiTexture.pixelInset = px;
		
		equip = "GunEquipped";
		equip1 = "KnifeEquipped";
		

		// Runs only on a save with none of the fourteen equipped keys; the black Colt and throwing
		// knife then become the defaults. If any one key exists, nothing is seeded, even when the
		// other group is empty.
		if (!PlayerPrefs.HasKey("ColtBlackEquipped") && !PlayerPrefs.HasKey("RevolverEquipped")  && !PlayerPrefs.HasKey("BGRevolverEquipped")  
			&& !PlayerPrefs.HasKey("DesertEagleBlackEquipped")  && !PlayerPrefs.HasKey("DesertEagleGoldEquipped")  && !PlayerPrefs.HasKey("BerrettaOriginalEquipped")  
			&& !PlayerPrefs.HasKey("BerrettaRedEquipped")  && !PlayerPrefs.HasKey("ColtGoldEquipped") &&!PlayerPrefs.HasKey("ThrowKnifeEquipped") 
			&&!PlayerPrefs.HasKey("ShurikenEquipped") && !PlayerPrefs.HasKey("RainBowSkullEquipped") && !PlayerPrefs.HasKey("StingerEquipped")
			&& !PlayerPrefs.HasKey("UnknownEquipped") && !PlayerPrefs.HasKey("EvilWingEquipped")) 
		{  
			// The stored values are the text in equip and equip1, but the code here only tests
			// whether keys exist and never reads the values.
			PlayerPrefs.SetString("ColtBlackEquipped", equip);
			PlayerPrefs.SetString("ThrowKnifeEquipped",equip1);
		}
	}
	
	void Update() 
	
	{
		
		
		for (int i=0; i<Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			
			if (touch.phase == TouchPhase.Began)
			{
				if (guiTexture.HitTest(touch.position))
				{
					touchCount++;
					
					guiTexture.texture = neww;
					
					StartCoroutine("timed");
					Instantiate(Resources.Load("SFXGUI"));
				
					// Reads ButtonBuy.alerts, which is null until a ButtonBuy Start has run, so
					// the buy button must be in the scene and started first.
					if (ThrowingKnifePanel.tkselected != true && ShurikenPanel.shurikenselected != true && RainBowSkullPanel.rbskullselected != true 
						&& StingerPanel.stingerselected != true && RevolverPanel.revolveselected != true && BldyGoldRevolverPanel.gldrevolveselected != true 
						&& DesertEaglePanel.debselected != true && GoldDesertEaglePanel.degselected != true && BerettaPanel.berrettaselected != true
						&& RedBerettaPanel.berrettaredselected != true && ColtPanel.coltbselected != true && GoldColtPanel.coltgselected != true)
					{
						ButtonBuy.alerts[5].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;
					}
					
					// Reopen for red cam or evil wing; their blocks near the end set shopopen back
					// to false in the same pass.
					if (UnknownPanel.redcamselected || EvilWingPanel.evilwingselected)
					{
						ButtonBuy.alerts[5].SetActive(false);
						ButtonShop.shopopen = true;
					}

					// As on the buy button, these items only bring up the demo alert; here the
					// not-enough-silver alert is hidden as well.
					if (RevolverPanel.revolveselected)
					{
						
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (BldyGoldRevolverPanel.gldrevolveselected)
					{
						
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// Equip rule for gun items: clear all nine gun-group keys, then write this
					// one. Deleting its own key just before setting it leaves the same end state
					// as setting it alone.
					if (DesertEaglePanel.debselected && PlayerPrefs.HasKey("DesertEagleBlackBuy"))
					{
						PlayerPrefs.DeleteKey("UnknownEquipped");
						PlayerPrefs.DeleteKey("RevolverEquipped");
						PlayerPrefs.DeleteKey("BGRevolverEquipped");
						PlayerPrefs.DeleteKey("DesertEagleGoldEquipped");
						PlayerPrefs.DeleteKey("BerrettaOriginalEquipped");
						PlayerPrefs.DeleteKey("BerrettaRedEquipped");
						PlayerPrefs.DeleteKey("ColtBlackEquipped");
						PlayerPrefs.DeleteKey("ColtGoldEquipped");
						PlayerPrefs.DeleteKey("DesertEagleBlackEquipped");
						PlayerPrefs.SetString("DesertEagleBlackEquipped", equip);
					}
					else if (DesertEaglePanel.debselected && !PlayerPrefs.HasKey("DesertEagleBlackBuy"))
					{
						
						// Not owned: the other alerts give way to go-buy-first and the item stays
						// unequipped.
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[4].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (GoldDesertEaglePanel.degselected && PlayerPrefs.HasKey("DesertEagleGoldBuy"))
					{
						PlayerPrefs.DeleteKey("UnknownEquipped");
						PlayerPrefs.DeleteKey("RevolverEquipped");
						PlayerPrefs.DeleteKey("BGRevolverEquipped");
						PlayerPrefs.DeleteKey("DesertEagleBlackEquipped");
						PlayerPrefs.DeleteKey("BerrettaOriginalEquipped");
						PlayerPrefs.DeleteKey("BerrettaRedEquipped");
						PlayerPrefs.DeleteKey("ColtBlackEquipped");
						PlayerPrefs.DeleteKey("ColtGoldEquipped");
						PlayerPrefs.DeleteKey("DesertEagleGoldEquipped");
						PlayerPrefs.SetString("DesertEagleGoldEquipped", equip);
					}
					else if (GoldDesertEaglePanel.degselected && !PlayerPrefs.HasKey("DesertEagleGoldBuy"))
					{
						
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[4].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (BerettaPanel.berrettaselected)
					{
						
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (RedBerettaPanel.berrettaredselected)
					{
						
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// The black Colt needs no Buy key. It is equipped only when its key is absent,
					// so pressing equip while it is already equipped does nothing. Example: with
					// ColtGoldEquipped set, this deletes it and writes ColtBlackEquipped.
					if (ColtPanel.coltbselected && !PlayerPrefs.HasKey("ColtBlackEquipped"))
					{
						PlayerPrefs.DeleteKey("UnknownEquipped");
						PlayerPrefs.DeleteKey("RevolverEquipped");
						PlayerPrefs.DeleteKey("BGRevolverEquipped");
						PlayerPrefs.DeleteKey("DesertEagleBlackEquipped");
						PlayerPrefs.DeleteKey("DesertEagleGoldEquipped");
						PlayerPrefs.DeleteKey("BerrettaOriginalEquipped");
						PlayerPrefs.DeleteKey("BerrettaRedEquipped");
						PlayerPrefs.DeleteKey("ColtGoldEquipped");
						PlayerPrefs.DeleteKey("ColtBlackEquipped");
						PlayerPrefs.SetString("ColtBlackEquipped", equip);
					}
					
					// The gold Colt follows the Desert Eagle rule: the ColtGoldBuy key decides
					// between equipping and the go-buy-first alert.
					if (GoldColtPanel.coltgselected && PlayerPrefs.HasKey("ColtGoldBuy"))
					{
						PlayerPrefs.DeleteKey("UnknownEquipped");
						PlayerPrefs.DeleteKey("RevolverEquipped");
						PlayerPrefs.DeleteKey("BGRevolverEquipped");
						PlayerPrefs.DeleteKey("DesertEagleBlackEquipped");
						PlayerPrefs.DeleteKey("DesertEagleGoldEquipped");
						PlayerPrefs.DeleteKey("BerrettaOriginalEquipped");
						PlayerPrefs.DeleteKey("BerrettaRedEquipped");
						PlayerPrefs.DeleteKey("ColtBlackEquipped");
						PlayerPrefs.DeleteKey("ColtGoldEquipped");
						PlayerPrefs.SetString("ColtGoldEquipped", equip);
					}
					else if (GoldColtPanel.coltgselected && !PlayerPrefs.HasKey("ColtGoldBuy"))
					{
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[4].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (UnknownPanel.redcamselected)
					{
						
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// Knife-group counterpart of the black Colt: the throwing knife needs no Buy
					// key, and it clears the other four knife keys only when it is not already
					// equipped.
					if (ThrowingKnifePanel.tkselected && !PlayerPrefs.HasKey("ThrowKnifeEquipped"))
					{
						PlayerPrefs.DeleteKey("EvilWingEquipped");
						PlayerPrefs.DeleteKey("RainBowSkullEquipped");
						PlayerPrefs.DeleteKey("StingerEquipped");
						PlayerPrefs.DeleteKey("ShurikenEquipped");
						PlayerPrefs.DeleteKey("ThrowKnifeEquipped");
						PlayerPrefs.SetString("ThrowKnifeEquipped", equip1);
					}
					
					if (ShurikenPanel.shurikenselected)
					{
						
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (RainBowSkullPanel.rbskullselected)
					{
						
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// The Stinger needs StingerBuy. Equipping it clears only the other knife keys,
					// so a gun key set earlier stays in place.
					if (StingerPanel.stingerselected && PlayerPrefs.HasKey("StingerBuy"))
					{
						PlayerPrefs.DeleteKey("EvilWingEquipped");
						PlayerPrefs.DeleteKey("ShurikenEquipped");
						PlayerPrefs.DeleteKey("RainBowSkullEquipped");
						PlayerPrefs.DeleteKey("ThrowKnifeEquipped");
						PlayerPrefs.DeleteKey("StingerEquipped");
						PlayerPrefs.SetString("StingerEquipped", equip1);
					}
					else if (StingerPanel.stingerselected && !PlayerPrefs.HasKey("StingerBuy"))
					{
						
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[4].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// This is the last check, so for evil wing the shopopen true set near the top
					// is overwritten with false here.
					if (EvilWingPanel.evilwingselected)
					{
						ButtonBuy.alerts[0].SetActive(false);
						ButtonBuy.alerts[1].SetActive(false);
						ButtonBuy.alerts[2].SetActive(false);
						ButtonBuy.alerts[3].SetActive(false);
						ButtonBuy.alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;	
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Same timing as the buy button: restore the idle texture after 0.3 seconds and remove one
	/// click effect clone 2 seconds after that.
	/// </summary>
	public IEnumerator timed()
	{
		yield return new WaitForSeconds (.3f);		
		Destroy(GameObject.Find("SFXGUI(Clone)"), 2);
		guiTexture.texture = oldd;
	}
	
}
