/*
 * Hover shows Ju2, leaving restores Ju1, and a click loads the Nivel1 scene.
 */
using UnityEngine;

public class jugar : MonoBehaviour {
	public Texture2D Ju1;
	public Texture2D Ju2;

	void OnMouseEnter(){

		guiTexture.texture = Ju2;	
	}	
	
	void OnMouseExit(){
		guiTexture.texture = Ju1;		
	}
	
	void OnMouseDown(){
		Application.LoadLevel( "Nivel1" );
	}
}
