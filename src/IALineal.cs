using UnityEngine;

/// <summary>
/// Moves the rigidbody along a closed loop of waypoints at constant speed, facing its heading.
/// </summary>
public class IALineal : MonoBehaviour {

	public Transform[] referencias;
	public float velocidad=10;

	private Vector3 A;
	private Vector3 B;
	private Vector3 C;
	private Vector3 direccion;
	private float longitud;
	private float distanciaRecorrida;
	private int indice;

	void Start () {
		actualizarPuntos();
		iniciarMovimiento();
	}
	
	void Update () {
		distanciaRecorrida=Vector3.Distance(A,transform.position);
		
		// When the distance from segment start A reaches the segment length, the next segment
		// begins from its exact start point.
		if (distanciaRecorrida>=longitud)
		{
			actualizarPuntos();
			iniciarMovimiento();
		}
	}

	void iniciarMovimiento(){
			//colocamos al gato en A y encuentro D
			rigidbody.MovePosition(A);
			// Two equal consecutive waypoints give length zero, and the division below then yields
			// an invalid direction.
			longitud=Vector3.Magnitude(C);//|C|
			direccion=C/longitud;	//C unitario
			orientarPersonaje(); //se actualiza la orientacion del objeto
			rigidbody.velocity=direccion* velocidad;
	}

	/// <summary>
	/// Pairs waypoint indice with the next one; after the last it pairs the last with the first,
	/// closing the loop. At least two waypoints are needed.
	/// </summary>
	void actualizarPuntos(){

	if (indice<referencias.Length-1) {
			A=referencias[indice].position;
			B=referencias[indice+1].position;
			C=B-A; 	//me da la direccion de la recta
			indice++;
		} else {
			A=referencias[referencias.Length-1].position;
			B=referencias[0].position;
			C=B-A; 	//me da la direccion de la recta
			indice=0;
		}
	}

	//usande geometria vectorial se halla que la formula de la orientacion es->
	//orientacion con respecto al eje X producto punto j,sobre norma j por norma d
	// en body solo toma un parametro en angulos para la orientacion voy almacenar en
	//este un vector i=(1,0,0) para luego hallar el angulo del vector j
	void orientarPersonaje(){
		Vector3 r=new Vector3(1.0f,0.0f,0.0f);
		Vector3 s=new Vector3(direccion.x,0.0f,direccion.z);

		// Vector3.Angle is unsigned (0 to 180), so the sign is set from the z side: heading +z
		// gives a negative yaw.
		float angulo=Vector3.Angle(r,s);
		//si la direccion va hacia el eje z positivo multiplico por -1
		angulo*=(s.z>r.z)? -1: 1;
		//movediando el angulo al componente Y de la orientacion del GameObject
		transform.eulerAngles=new Vector3(0.0f,angulo, 0.0f);
	}
}
