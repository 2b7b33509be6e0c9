using UnityEngine;

public class Timer : MonoBehaviour {

	public float Count;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Count only grows while Q and P are both held, and releasing either resets it, so three
		// unbroken seconds load scene 0.
		if (Input.GetKey(KeyCode.Q) && Input.GetKey(KeyCode.P)){
		Count += Time.deltaTime;
		}

		if (Input.GetKeyUp(KeyCode.Q) || Input.GetKeyUp (KeyCode.P) ){
		Count = 0;
		}

		if (Count > 3){		
		Debug.Log("Main Menu Load");
		Application.LoadLevel(0);
		}

	}//eo Update
}//eoc
