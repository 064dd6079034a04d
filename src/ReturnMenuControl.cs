/*
 * A GUITexture button: a touch that begins on it swaps in the neww texture, then waits a quarter
 * second and loads MainMenu.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(GUITexture))]
public class ReturnMenuControl : MonoBehaviour {
	private int touchCount;
	public Texture2D neww, oldd;
	public GameObject cam;
	void Start () {
		Rect r = new Rect (Screen.width/-15, Screen.height/-2.5f, Screen.width/5, Screen.height/10);
		guiTexture.pixelInset = r;
	}

	void Update () {
		for (var i = 0; i < Input.touchCount; i++) {
			Touch t = Input.GetTouch(i);
			if (t.phase == TouchPhase.Began && guiTexture.HitTest(t.position)) {
				touchCount++;
				guiTexture.texture = neww;
				StartCoroutine (timed ());
				// WaitForSeconds counts scaled time, so the load would never come while timeScale
				// is 0.
				Time.timeScale = 1;
			}
		}
	}

	public IEnumerator timed() {
		yield return new WaitForSeconds (.25f);
		Application.LoadLevel ("MainMenu");
	}
}
