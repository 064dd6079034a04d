/*
 * A tappable alert whose inset is centred horizontally on the transform. A tap that begins on it
 * deactivates ButtonBuy.alerts[4] and sets ButtonShop.shopopen.
 */
using UnityEngine;

[System.Serializable]
public class GoBuyFirstAlert : MonoBehaviour
{
    private int touchCount;

    public void Start ()
    {
        // On 1920x1080 this gives (-480, -90, 960, 432).
        Rect r1 = new Rect(Screen.width / -4, Screen.height / -12, Screen.width / 2, Screen.height / 2.5f);
        guiTexture.pixelInset = r1;
    }

    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                ButtonBuy.alerts[4].SetActive(false);
                ButtonShop.shopopen = true;
            }  
        }
    }
}
