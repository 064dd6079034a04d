/*
 * Leave-shop button: a touch that begins on it shows the pressed texture and plays the click
 * effect, and after 0.3 seconds timed closes the shop by clearing ButtonShop.shopopen and
 * MainGUIControl.inshop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]

public class ButtonLeaveShop : MonoBehaviour 
{
	private int touchCount = 0;
	
	public Texture2D neww;
	public Texture2D oldd;
	
	void Start() 
	{
		// On an 800 by 480 screen the offset is -400, -240 and the size is 160 by 68.
		Rect px = new Rect (Screen.width / -2, Screen.height / -2,  Screen.width / 5,  Screen.height / 7);
		
		guiTexture.pixelInset = px;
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
				}
			}
		}
		
	}
	
	public IEnumerator timed()
	{
		yield return new WaitForSeconds (.3f);
		Destroy(GameObject.Find("SFXGUI(Clone)"), 2);
		ButtonShop.shopopen = false;
		MainGUIControl.inshop = false;
		guiTexture.texture = oldd;
	}
}
