/*
 * Start finds the four camera points and the killed point by object name, switches off the
 * SplashScreen component that the main camera must carry, and sizes the button. Update then moves
 * Camera.main to a point on each new touch over the button.
 */
using System;
using UnityEngine;

/// <summary>
/// Camera button: each tap moves the camera to the next camera point; once the player is killed the
/// camera sits at the killed point.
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
        point1 = GameObject.Find("CamPoint#1");
        point2 = GameObject.Find("CamPoint#2");
        point3 = GameObject.Find("CamPoint#3");
        point4 = GameObject.Find("CamPoint#4");
        death = GameObject.Find("KilledPoint#1");
        // With the count at 1 the first tap lands on CamPoint#2, and Start does not move the
        // camera itself.
        touchCount = 1;
        (Camera.main.GetComponent(typeof(SplashScreen)) as SplashScreen).enabled = false;
        // Dividing by -4.3 makes the inset's y negative, placing the button below its anchor:
        // about -111.6 pixels at 800 by 480. Width and height use integer division, so 800/12
        // gives 66.
        Rect rect = new Rect((Screen.width / 2.6f), (Screen.height / -4.3f), (Screen.width / 12), (Screen.height / 8));
        this.guiTexture.pixelInset = rect;
    }

    public virtual void Update()
    {
        // Searched every frame, so a destroyed player is noticed on the frame it disappears.
        man = GameObject.FindWithTag("Player");
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
            {
                // touchCount names the point the camera is at, 1 to 4 and round again.
                touchCount++;
                if (touchCount > 4)
                {
                    touchCount = 1;
                }
                GameObject point = point1;
                if (touchCount == 2)
                {
                    point = point2;
                }
                if (touchCount == 3)
                {
                    point = point3;
                }
                if (touchCount == 4)
                {
                    point = point4;
                }
                cams.transform.position = point.transform.position;
                cams.transform.rotation = point.transform.rotation;
            }
        }
        // Runs after the tap loop, so once the player is gone the killed point overrides any tap
        // made in that frame.
        if (man == null)
        {
            cams.transform.position = death.transform.position;
            cams.transform.rotation = death.transform.rotation;
        }
    }

    public virtual void Main()
    {
    }
}
