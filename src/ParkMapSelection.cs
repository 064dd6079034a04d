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
		// Width and height match the other map buttons; x = -320 on a 1280 wide screen puts it
		// left of the office button.
		Rect rect = new Rect((float)(Screen.width / -4), (float)(Screen.height / -5), (float)Screen.width / 3.5f, (float)Screen.height / 2.5f);
		((Component)this).guiTexture.pixelInset = rect;
	}

	public void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && ((Component)this).guiTexture.HitTest(touch.position))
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
