using UnityEngine;


/// <summary>
/// P toggles Time.timeScale between 0 and 1; sw true means running.
/// </summary>
public class Pausa : MonoBehaviour {
	public bool sw=true;


	void Start () {
		sw=true;

	}
	void OnGUI () { //evento que dibuja por pantalla botones

		// Leaving for the menu sets timeScale back to 1, so a paused game doesn't carry 0 into the
		// next scene.
		if (GUI.Button(new Rect (1,1,180,30), "MENU PRINCIPAL")) {
			Time.timeScale=1;
			Application.LoadLevel ("MENUPRINCIPAL");
		}


	}

	void Update () {
		//pausar Juego
		if(sw){
						// GetKeyUp still works while timeScale is 0, so pausing can be undone.
						if(Input.GetKeyUp (KeyCode.P)){

							Time.timeScale=0;
							sw=false;
							GUI.enabled= true;
							print ("1"+ sw);

						}
		}
		else if(!sw && Input.GetKeyUp (KeyCode.P)){
			
						Time.timeScale=1;
				sw=true;
				print ("2"+ sw);
					
		}



	} //fin del metodo update
}
