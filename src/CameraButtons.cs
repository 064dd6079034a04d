using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Finds the camera points and places the camera button at start.
/// </summary>
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class CameraButtons : MonoBehaviour
{
    private Camera cams;
    private GameObject man;
    private GameObject point1;
    private GameObject point2;
    private GameObject point3;
    private GameObject point4;
    private GameObject death;
    private int touchCount;
    public GameObject getridoff;

    public virtual void Start()
    {
        cams = Camera.main;
        // The lookups use exact scene object names. A renamed object gives null.
        point1 = GameObject.Find("CamPoint#1");
        point2 = GameObject.Find("CamPoint#2");
        point3 = GameObject.Find("CamPoint#3");
        point4 = GameObject.Find("CamPoint#4");
        death = GameObject.Find("KilledPoint#1");
        touchCount = 1;
        ((SplashScreen)(Camera.main.GetComponent(typeof(SplashScreen)) as SplashScreen)).enabled = false;
        // A negative y divisor puts the button below the centre: at 720 high, y is about -167.
        Rect rect = new Rect((Screen.width / 2.6f), (Screen.height / -4.3f), (Screen.width / 12), (Screen.height / 8));
        this.guiTexture.pixelInset = rect;
    }

    public virtual void Main()
    {
    }
}
