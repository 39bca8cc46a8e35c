using UnityEngine;

/// <summary>
/// Swaps the hover texture on mouse enter and exit, and quits on click; Application.Quit does
/// nothing in the editor.
/// </summary>
public class salir : MonoBehaviour {
	public Texture2D Sa1;
	public Texture2D Sa2;
	
	void OnMouseEnter(){		
		guiTexture.texture = Sa2;		
	}
	
	void OnMouseExit(){
		guiTexture.texture = Sa1;		
	}
	
	void OnMouseDown(){
		Application.Quit();	
	}
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
