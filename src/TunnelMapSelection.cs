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
		// x = -640 on a 1280 wide screen places this button at the far left.
		Rect rect = new Rect((float)(Screen.width / -2), (float)(Screen.height / -5), (float)Screen.width / 3.5f, (float)Screen.height / 2.5f);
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
				Application.LoadLevel("Tunnel");
			}
		}
	}

    public virtual void Main()
    {
    }
}
