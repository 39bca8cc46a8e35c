using UnityEngine;

/// <summary>
/// Has empty Start and Update, so it does nothing yet.
/// </summary>
public class texto : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
