/*
 * A map button. Start places its texture relative to the screen, and Update loads the Tunnel scene
 * when a touch begins on it.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class TunnelMapSelection : MonoBehaviour
{
	public GameObject getridoff;

	private int touchCount;

	public TunnelMapSelection()
	{
	}

	public void Start()
	{
		// At 1280x720 this gives x -640, y -144, width about 365.7 and height 288 pixels.
		Rect rect = new Rect(Screen.width / -2, Screen.height / -5, Screen.width / 3.5f, Screen.height / 2.5f);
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
				Application.LoadLevel("Tunnel");
			}
		}
	}

    public virtual void Main()
    {
    }
}
