using System;
using UnityEngine;

/// <summary>
/// Map button laid out relative to the screen in Start; it does not handle taps in Update.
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
		Rect rect = new Rect((float)(Screen.width / -150), (float)(Screen.height / -5), (float)Screen.width / 3.5f, (float)Screen.height / 2.5f);
		((Component)this).guiTexture.pixelInset = rect;
	}

	public void Update()
	{
	}

    public virtual void Main()
    {
    }
}
