/*
 * Turns keyboard input into player motion while habilitar holds. Keys 1–4 choose nroCamara, which
 * ControlCamara also reads to sweep the camera. WASD then sets the rigidbody's horizontal velocity
 * and yaw through the mapping for that view. Each Update runs camera selection, then movement,
 * then jumping, so a jump zeroes the velocity that mover has just set. Ground contact sets enSuelo
 * and the platform rigidbody, an enemy contact stops control and reloads Nivel1 after three
 * seconds, and llego tags move the player on to the next start position.
 */
using UnityEngine;

public class Movimiento : MonoBehaviour {

	/// <summary>
	/// mover copies one of these into velocidad every frame, so a value set on velocidad itself is
	/// overwritten.
	/// </summary>
	public float velocidadNormal=10.0f;
	public float velocidadMaxima=15.0f;
	public float velocidad=10.0f;
	/// <summary>
	/// Added once per jump as an upward force, after velocity has been zeroed.
	/// </summary>
	public float fuerzaSalto=1000.0f;
	/// <summary>
	/// Set by touching a ground-layer object and cleared only when a jump starts.
	/// </summary>
	public bool enSuelo;
	/// <summary>
	/// Layer names, turned into indices with LayerMask.NameToLayer on every collision.
	/// </summary>
	public string layerSuelo="Suelo";
	public string layerEnemigo="Enemigo";
	//camaras
	public Camera camara;
	public Transform cam;
	/// <summary>
	/// Values 1 to 4 select both the movement mapping and the target of the camera sweep.
	/// </summary>
	public int nroCamara=1;
	//salto
	private Rigidbody rigidbodySuelo;
	/// <summary>
	/// Receives the parameters velocidad, enSuelo and vida.
	/// </summary>
	private Animator anim;
	/// <summary>
	/// Cleared on enemy contact; while false, Update reads no input until the scene reloads.
	/// </summary>
	private bool habilitar=true;
	//meta
	public Transform posicionInicial1;
	/// <summary>
	/// Targets of the llego1, llego2 and llego3 tags, in that order.
	/// </summary>
	public Transform posicionInicial2;
	public Transform posicionInicial3;
	public Transform posicionInicial4;
	
	// Use this for initialization
	void Start () {
		// GetComponentInChildren searches this object first, then its children.
		anim=gameObject.GetComponentInChildren<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(habilitar){
			actualizarCamara();
			mover ();
			saltar();
		}
	}
	
	
	/// <summary>
	/// Keys are checked from 1 to 4 and each match overwrites the last, so holding 2 and 4 selects
	/// 4.
	/// </summary>
	void actualizarCamara ()
	{
		if (Input.GetKey (KeyCode.Alpha1)) {
			nroCamara=1;
		}
		if (Input.GetKey (KeyCode.Alpha2)) {
			nroCamara=2;
		}
		if (Input.GetKey (KeyCode.Alpha3)) {
			nroCamara=3;
		}
		if (Input.GetKey (KeyCode.Alpha4)) {
			nroCamara=4;
		}		
	}
	
	void mover(){
		if (Input.GetKey (KeyCode.LeftShift)) {
			velocidad=velocidadMaxima;
		} else {
			velocidad=velocidadNormal;
		}
		
		if (nroCamara==1) {
			moverCamaraFrontal();
		} else if (nroCamara==2) {
			moverCamaraLateralIzq ();			
		} else if (nroCamara==3) {
			moverCamaraTrasera ();
		}else if (nroCamara==4) {
			moverCamaraLateralDer ();
		}
		// Adds the horizontal velocity of the last ground rigidbody so the player rides moving
		// platforms; rigidbodySuelo stays set after leaving that ground.
		if (rigidbodySuelo != null) {
			// Example: D held in view 1 gives x = 10, and a platform moving at x = 2 makes it 12;
			// with no keys held, the player moves exactly with the platform.
			rigidbody.velocity = new Vector3(rigidbody.velocity.x+rigidbodySuelo.velocity.x,rigidbody.velocity.y, rigidbody.velocity.z+rigidbodySuelo.velocity.z);
		}
		
		// Any horizontal speed, including speed lent by a platform, starts the walk animation.
		if (Mathf.Abs (rigidbody.velocity.x)>0.0f ||Mathf.Abs (rigidbody.velocity.z) > 0.0f) {
			anim.SetFloat ("velocidad", 1.0f);
		} else {
			anim.SetFloat ("velocidad", 0.0f);
		}
		// Overrides the check above: when horizontal velocity equals the platform's, no key added
		// speed, so the player is shown idle while carried.
		if(rigidbodySuelo!=null)
			if (rigidbody.velocity.x == rigidbodySuelo.velocity.x && rigidbody.velocity.z == rigidbodySuelo.velocity.z && Mathf.Abs(rigidbody.velocity.y)>= rigidbodySuelo.velocity.y)
				anim.SetFloat ("velocidad", 0.0f);
	}
	
	void saltar(){
		// Salto
		if ( Input.GetKey (KeyCode.Space) && enSuelo) {
			// Zeroing first makes every jump start the same way from any speed, and it also drops
			// horizontal speed for this frame.
			rigidbody.velocity=new Vector3(0, 0, 0);		
			rigidbody.AddForce (0, fuerzaSalto, 0);
			// Blocks further jumps until the next ground collision sets it again.
			enSuelo=false;
			anim.SetBool("enSuelo",enSuelo);			
		}
	}
	
	void OnCollisionEnter(Collision other){	
		if (other.gameObject.layer==LayerMask.NameToLayer(layerSuelo)) {
			enSuelo=true;
			anim.SetBool("enSuelo",enSuelo);	
			// Collision.rigidbody is null for ground without a rigidbody, which stops the platform
			// addition in mover.
			rigidbodySuelo =other.rigidbody;
		}
		
		if (other.gameObject.layer==LayerMask.NameToLayer(layerEnemigo)) {
			habilitar=false;
			anim.SetInteger("vida",0);
			// Invoke counts scaled time, so the three-second delay stalls while Time.timeScale is
			// 0.
			Invoke("reiniciar",3.0f);		
		}
		
		// Each llego tag sends the player to the next start position; llego4 only prints.
		if (other.gameObject.tag=="llego1") {
			rigidbody.MovePosition (posicionInicial2.position );		
		}
		if (other.gameObject.tag=="llego2") {
			rigidbody.MovePosition (posicionInicial3.position );		
		}
		if (other.gameObject.tag=="llego3") {
			rigidbody.MovePosition (posicionInicial4.position );		
		}
		if (other.gameObject.tag=="llego4") {
			print ("fin juego");
		}
	}
	
	void reiniciar(){
		// Always reloads Nivel1, whatever scene is running.
		Application.LoadLevel ("Nivel1");
	}
	
	/// <summary>
	/// In every view, yaw depends only on the world direction of movement: +x is 0, +z is −90, −x
	/// is 180, −z is 90, and diagonals sit halfway between. Branch order gives diagonals priority
	/// and puts W before S, so W+S moves as W.
	/// </summary>
	void moverCamaraFrontal(){
		
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A)) {
			// Diagonals set full velocidad on both axes, so speed is velocidad·√2, about 14.1 for
			// 10.
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -135.0f, 0.0f);
		} else  if (Input.GetKey(KeyCode.W)&& Input.GetKey(KeyCode.D)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -45.0f, 0.0f );
		} else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 135.0f, 0.0f);
		} else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 45.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.W)) {
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -90.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.S)) {
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 90.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.A)) {
			rigidbody.velocity = new Vector3 (-velocidad,rigidbody.velocity.y, 0);
			transform.eulerAngles = new Vector3 (0.0f, 180.0f, 0.0f);
		} else if(Input.GetKey (KeyCode.D)) {
			rigidbody.velocity = new Vector3 (velocidad,rigidbody.velocity.y, 0);
			transform.eulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
		}else{
			//frena bruscamente
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y, 0);
		}
	}
	
	/// <summary>
	/// Here W moves +x and A moves +z, the frontal mapping turned a quarter turn.
	/// </summary>
	void moverCamaraLateralIzq ()
	{
		
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -45.0f, 0.0f);
		} else  if (Input.GetKey(KeyCode.W)&& Input.GetKey(KeyCode.D)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 45.0f, 0.0f );
		} else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -135.0f, 0.0f);
		} else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 135.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.W)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, 0);
			transform.eulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.S)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, 0);
			transform.eulerAngles = new Vector3 (0.0f, 180.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.A)) {
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -90.0f, 0.0f);
		} else if(Input.GetKey (KeyCode.D)) {
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 90.0f, 0.0f);
		}else{
			// With no key held, horizontal motion stops at once while vertical velocity is kept,
			// so gravity and jumps carry on.
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y, 0);
		}
		
		
	}
	
	/// <summary>
	/// W moves −x and D moves +z, the opposite quarter turn to moverCamaraLateralIzq.
	/// </summary>
	void moverCamaraLateralDer (){
		
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 135.0f, 0.0f);
		} else  if (Input.GetKey(KeyCode.W)&& Input.GetKey(KeyCode.D)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -135.0f, 0.0f );
		} else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 45.0f, 0.0f);
		} else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -45.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.W)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, 0);
			transform.eulerAngles = new Vector3 (0.0f, 180.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.S)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, 0);
			transform.eulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.A)) {
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 90.0f, 0.0f);
		} else if(Input.GetKey (KeyCode.D)) {
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -90.0f, 0.0f);
		}else
			rigidbody.velocity = new Vector3 (0,rigidbody.velocity.y, 0);
		
		
		
	}
	
	/// <summary>
	/// The frontal mapping reversed: W moves −z and A moves +x.
	/// </summary>
	void moverCamaraTrasera ()
	{
		
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, -velocidad );
			transform.eulerAngles = new Vector3 (0.0f, 45.0f, 0.0f);
		} else  if (Input.GetKey(KeyCode.W)&& Input.GetKey(KeyCode.D)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 135.0f, 0.0f);
		} else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -45.0f, 0.0f);
		} else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -135.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.W)) {
			rigidbody.velocity = new Vector3 (0, rigidbody.velocity.y, -velocidad);
			transform.eulerAngles = new Vector3 (0.0f, 90.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.S)) {
			rigidbody.velocity = new Vector3 (0, rigidbody.velocity.y, velocidad);
			transform.eulerAngles = new Vector3 (0.0f, -90.0f, 0.0f);
		} else if (Input.GetKey (KeyCode.A)) {
			rigidbody.velocity = new Vector3 (velocidad, rigidbody.velocity.y, 0);
			transform.eulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
		} else if(Input.GetKey (KeyCode.D)) {
			rigidbody.velocity = new Vector3 (-velocidad, rigidbody.velocity.y, 0);
			transform.eulerAngles = new Vector3 (0.0f, 180.0f, 0.0f);
		}else
			rigidbody.velocity = new Vector3 (0, rigidbody.velocity.y, 0);
		
	}
}
