using UnityEngine;

/// <summary>
/// Immediate-mode menu; a click sets its button's flag, which the repaint pass leaves set until the
/// next Update reads and clears it.
/// </summary>
public class Menu : MonoBehaviour {
	
	private bool jugar;
	private bool creditos;
	private bool ayuda;
	private bool salir;

	public Texture btnTexture;

	void OnGUI()
	{
		// Group origin sits 100 pixels left and above screen centre, so button rects are relative
		// to it.
		GUI.BeginGroup (new Rect (Screen.width/2-100,Screen.height/2-100,1000,1000)); 
		GUI.Box(new Rect(10f, 10f, 200f, 268f), string.Empty); 
		jugar |= GUI.Button (new Rect (30, 70, 155, 40), "Jugar");
		creditos |= GUI.Button (new Rect (30, 120, 155, 40), "Creditos");
		ayuda|=GUI.Button (new Rect (30, 170, 155, 40), "Ayuda");
		salir |= GUI.Button (new Rect (30, 220, 155, 40), "Salir");	
		GUI.EndGroup(); 
	}

	void Update () 
	{
		if (jugar) {
			print ("Jugar");
			// Loads scene index 1 by build order, not by name.
			Application.LoadLevel(1);
		} 
		if (creditos) {
			print ("Opciones");
		} 

		if (ayuda) {
			print ("Ayuda");
		} 

		if (salir) {
			print ("Salir");
			Application.Quit ();			
		}
		jugar = creditos = ayuda = salir = false;
	}
}
