using UnityEngine;

/// <summary>
/// Opens "MENUPRINCIPAL" two seconds after the scene starts.
/// </summary>
public class destructor : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("iniciarapp",2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void iniciarapp(){
		Application.LoadLevel ("MENUPRINCIPAL");
	}
}
