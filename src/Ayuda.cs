/*
 * Hover shows Ay2, leaving restores Ay1, and a click loads the Ayudar scene.
 */
using UnityEngine;

public class Ayuda : MonoBehaviour {
	public Texture2D Ay1;
	public Texture2D Ay2;

	void OnMouseEnter(){
		guiTexture.texture = Ay2;		
	}

	void OnMouseExit(){
		guiTexture.texture = Ay1;		
	}

	void OnMouseDown(){
		Application.LoadLevel ("Ayudar");
	}
}
