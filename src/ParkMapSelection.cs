/*
 * A map button. Start sizes and places its texture from the screen size, and any touch that begins
 * on it loads the scene named Park.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ParkMapSelection : MonoBehaviour
{
	private int touchCount;

	public ParkMapSelection()
	{
	}

	public void Start()
	{
		// At 1280x720 this gives x -320, y -144, width about 365.7 and height 288 pixels.
		Rect rect = new Rect(Screen.width / -4, Screen.height / -5, Screen.width / 3.5f, Screen.height / 2.5f);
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
				Application.LoadLevel("Park");
			}
		}
	}

    public virtual void Main()
    {
    }
}
