/*
 * Hover shows Ac2, leaving restores Ac1, and a click loads the Acercar scene.
 */
using UnityEngine;

public class acerca : MonoBehaviour {
	public Texture2D Ac1;
	public Texture2D Ac2;

	void OnMouseEnter(){
		guiTexture.texture = Ac2;		
	}
	
	void OnMouseExit(){
		guiTexture.texture = Ac1;		
	}
	
	void OnMouseDown(){
		Application.LoadLevel ("Acercar");
	}
}
