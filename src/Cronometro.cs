using UnityEngine;

/// <summary>
/// Holds a text mesh and a time field, but no time is counted.
/// </summary>
public class Cronometro : MonoBehaviour {

	public TextMesh TextTime; 
	private float crono;
	void Start () {	
	}

	 void Update () {	
	}
}
