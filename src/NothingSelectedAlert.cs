/*
 * A tappable alert: touching it deactivates the object held at index 5 of ButtonBuy.alerts and
 * sets ButtonShop.shopopen to true.
 */
using UnityEngine;

[System.Serializable]
public class NothingSelectedAlert : MonoBehaviour
{
	private int touchCount;

    public void Start ()
    {
        // Same rectangle as the other alerts, e.g. (-480, -90, 960, 432) on a 1920x1080 screen.
        Rect r1 = new Rect(Screen.width / -4, Screen.height / -12, Screen.width / 2, Screen.height / 2.5f);
        guiTexture.pixelInset = r1;
    }

    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                ButtonBuy.alerts[5].SetActive(false);
                ButtonShop.shopopen = true;
            }  
        }
    }
}
