using UnityEngine;

/// <summary>
/// Circles referencia about the axis angulo at velocidad degrees per second, e.g. 200 gives about
/// 1.8 turns per second.
/// </summary>
public class IACircular : MonoBehaviour {

	public Transform referencia;
	public float velocidad=200;
	public Vector3 angulo=new Vector3(0f,1f,0f);
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.RotateAround(referencia.position, angulo, velocidad * Time.deltaTime);
	}
}
