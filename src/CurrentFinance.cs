/*
 * Every frame its GUITexture inset is reset to a rectangle scaled from the current screen size, so
 * it follows resolution changes.
 */
using UnityEngine;


[System.Serializable]
public class CurrentFinance : MonoBehaviour {
		
			public float d1;
			public float d2;
			public float d3;
			public float d4;
		
		public void Start (){
					
			}
			
		public void Update (){
				Rect rect = new Rect(Screen.width / -2,Screen.height / 3,Screen.width / 5,Screen.height / 7);
				guiTexture.pixelInset = rect;
}
}
