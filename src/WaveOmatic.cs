using UnityEngine;

public class WaveOmatic : MonoBehaviour {

	public GameObject Wave1;
	public GameObject Wave2;

	public Animator animator1;
	public Animator animator2;

	public Animation animation1;
	public Animation animation2;

	// Use this for initialization
	void Start () {
		Wave1 = GameObject.Find ("Wave01");
		Wave2 = GameObject.Find ("Wave02");
		animator1 = Wave1.GetComponent<Animator> ();
		animator2 = Wave2.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log ("speed1 is " + animator1.speed);
		Debug.Log ("speed2 is " + animator2.speed);

		if (Input.GetKey (KeyCode.I)) {
			// Steps of 0.05 apply below 9.95, and from there the speed snaps to 10, so 9.97
			// becomes 10 and never goes past it.
			if (animator1.speed < 9.95f){
			animator1.speed += .05f;
			}else 
			{
			animator1.speed = 10;
			}
		}
		
		if (Input.GetKey (KeyCode.K)) {
			if (animator1.speed > -9.95f){
			animator1.speed -= .05f;
			}else{
			animator1.speed = -10;
			}
		}

		if (Input.GetKey (KeyCode.J)) {
			if (animator2.speed > -9.95f){
			animator2.speed -= .05f;
			}else{
			animator2.speed = -10;
			}
		}
		
		if (Input.GetKey (KeyCode.L)) {
			if (animator2.speed < 9.95f){
			animator2.speed += .05f;
			}else 
			{
			animator2.speed = 10;
			}
		}

		// These checks run after the key steps, so on the frame P is pressed or released, these
		// fixed speeds replace that frame's step.
		if (Input.GetKeyDown (KeyCode.P)) {
			animator1.speed = 7.55f;
			animator2.speed = 10;
		}
		
		if (Input.GetKeyUp (KeyCode.P)) {
			animator1.speed = 1f;
			animator2.speed = 1;
		}

	}//eo Update
}//eoc
