using UnityEngine;

/// <summary>
/// Orbits the camera about centro to the view chosen in Movimiento.nroCamara, then follows the
/// player while idle.
/// </summary>
public class ControlCamara : MonoBehaviour {
	public Transform centro;
	public Transform perso;
	public float velocidad=10.0f;

	private Vector3 A;
	private Vector3 B;
	private float anguloMaximo;
	private float angulo;
	private Movimiento mov;
	private int nroCamara=1;
	private bool estaRotando;

	// Use this for initialization
	void Start () {
		// Needs a GameObject tagged "Player" with a Movimiento component, or Update throws.
		mov= GameObject.FindWithTag("Player").GetComponent<Movimiento>();
	}

	//funcion para generar nuevas posiciones usando el angulo en base a los vector A y B
	//orbitan alrededor del  origen centro, 
	void desplazarCamara () {

		// Each pair of current and target views sets the sweep: adjacent views take 90 degrees,
		// opposite views 180, with the sign choosing the turning direction.
		if (nroCamara==1 && mov.nroCamara==2) {
			anguloMaximo=90.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),velocidad* Time.deltaTime);
		}
		if (nroCamara==1 && mov.nroCamara==3) {
			anguloMaximo=180.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),velocidad* Time.deltaTime);
		}
		if (nroCamara==1 && mov.nroCamara==4) {
			anguloMaximo=90.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),-velocidad* Time.deltaTime);
		}
		if (nroCamara==2 && mov.nroCamara==3) {
			anguloMaximo=90.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),velocidad* Time.deltaTime);
		}
		if (nroCamara==2 && mov.nroCamara==4) {
			anguloMaximo=180.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),velocidad* Time.deltaTime);
		}
		if (nroCamara==2 && mov.nroCamara==1) {
			anguloMaximo=90.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),-velocidad* Time.deltaTime);
		}
		if (nroCamara==3 && mov.nroCamara==4) {
			anguloMaximo=90.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),velocidad* Time.deltaTime);
		}
		if (nroCamara==3 && mov.nroCamara==1) {
			anguloMaximo=180.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),velocidad* Time.deltaTime);
		}
		if (nroCamara==3 && mov.nroCamara==2) {
			anguloMaximo=90.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),-velocidad* Time.deltaTime);
		}
		if (nroCamara==4 && mov.nroCamara==1) {
			anguloMaximo=90.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),velocidad* Time.deltaTime);
		}
		if (nroCamara==4 && mov.nroCamara==2) {
			anguloMaximo=180.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),velocidad* Time.deltaTime);
		}
		if (nroCamara==4 && mov.nroCamara==3) {
			anguloMaximo=90.0f;		
			transform.RotateAround(centro.position,new Vector3(0,1,0),-velocidad* Time.deltaTime);
		}
	
	}

	void Update () {

		// A differing target view starts or continues the orbit, one frame step at a time.
		if (nroCamara!=mov.nroCamara) 
		{		
			// The start offset A is captured only once per transition, so the measured angle grows
			// from the real starting point.
			if (!estaRotando) {
				A=transform.position-centro.position;
				estaRotando=true;
			}

			desplazarCamara();

		}

		//cuando que excedio lo especificado en anguloMaximo nos paramos
		if (estaRotando) 
		{					
			B=transform.position-centro.position;
			// Vector3.Angle never exceeds 180, which is why a 180 degree sweep must stop within
			// the 2.8 margin below.
			angulo=Vector3.Angle(A,B);
			//se necesita un increm que puede verse con un Print
			// Choosing the starting view again mid-sweep ends the sweep where the camera stands.
			if (angulo+2.8f >= anguloMaximo || nroCamara==mov.nroCamara) {			
				rigidbody.velocity=Vector3.zero;
				estaRotando=false;
				// Adopting the target view only after the sweep ends keeps desplazarCamara turning
				// until the angle is reached.
				nroCamara=mov.nroCamara;			
			}
		} 
		else 
		{
			//sigue al personaje			
			// 8 behind the player, against the way the camera faces after its sweeps.
			transform.position=new Vector3(perso.position.x-8f*Mathf.Sin(transform.eulerAngles.y*Mathf.Deg2Rad),transform.position.y, perso.position.z-8f*Mathf.Cos(transform.eulerAngles.y*Mathf.Deg2Rad));
		}
		


	}
}
