using UnityEngine;

/// <summary>
/// Counts the level's game time in crono and shows its whole seconds in TextTime; paused, deltaTime is 0.
/// </summary>
public class Cronometro : MonoBehaviour {

	public TextMesh TextTime; 
	private float crono;
	void Start () {	
	}

	 void Update () {	
		crono+=Time.deltaTime;
		TextTime.text=((int)crono).ToString();
	}
}
