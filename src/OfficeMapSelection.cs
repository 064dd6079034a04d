using System;
using UnityEngine;

/// <summary>
/// Map button laid out relative to the screen in Start; a tap on it loads the Office level.
/// </summary>
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class OfficeMapSelection : MonoBehaviour
{
	private int touchCount;

	public OfficeMapSelection()
	{
	}

	public void Start()
	{
		// Centres the button slightly left of middle. On 1280x720 this gives x = -8, y = -144, w
		// ~365.7, h = 288.
		Rect rect = new Rect(Screen.width / -150, Screen.height / -5, Screen.width / 3.5f, Screen.height / 2.5f);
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
				Application.LoadLevel("Office");
			}
		}
	}

    public virtual void Main()
    {
    }
}
