/*
 * A tappable alert with a horizontally centred inset. A tap beginning on it deactivates the object
 * at ButtonBuy.alerts[3] and sets ButtonShop.shopopen true.
 */
using UnityEngine;

[System.Serializable]
public class NotEnoughMoneyAlert : MonoBehaviour
{
    private int touchCount;

    public void Start ()
    {
        // Width w/2 with x at -w/4 centres it; on 1920x1080 this is (-480, -90, 960, 432).
        Rect r1 = new Rect(Screen.width / -4, Screen.height / -12, Screen.width / 2, Screen.height / 2.5f);
        guiTexture.pixelInset = r1;
    }

    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                ButtonBuy.alerts[3].SetActive(false);
                ButtonShop.shopopen = true;
            }  
        }
    }
}
