/*
 * Sizes and places a texture relative to the screen once in Start; it handles no input.
 */
using System;
using UnityEngine;

[Serializable]
public class MapSelectTitle : MonoBehaviour
{
	public MapSelectTitle()
	{
	}

	public void Start()
	{
		Rect rect = new Rect(Screen.width / -11, Screen.height / -2.25f, Screen.width / 5, Screen.height / 10);
		this.guiTexture.pixelInset = rect;
	}

    public virtual void Main()
    {
    }
}
