/*
 * A map button like the others. Start places the texture from the screen size, and a touch that
 * begins on it loads the Stadium scene.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class StadiumMapSelection : MonoBehaviour
{
	private int touchCount;

	public StadiumMapSelection()
	{
	}

	public void Start()
	{
		// At 1280x720 this gives x about 304.8, y -144, width about 365.7 and height 288 pixels.
		Rect rect = new Rect(Screen.width / 4.2f, Screen.height / -5, Screen.width / 3.5f, Screen.height / 2.5f);
		this.guiTexture.pixelInset = rect;
	}

	public void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
			{
				this.touchCount++;
				Application.LoadLevel("Stadium");
			}
		}
	}

    public virtual void Main()
    {
    }
}
