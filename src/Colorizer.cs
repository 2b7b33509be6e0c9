using UnityEngine;
using System.Collections;

public class Colorizer : MonoBehaviour {

	public Material BGMat;
	// Use this for initialization
	void Start () {
		// Reading .material gives this renderer its own material copy, so other objects keep their
		// colour.
		BGMat = this.gameObject.GetComponent<MeshRenderer> ().material as Material;
		StartCoroutine ("TripOut");
	}


	void Update (){

	}//eo Update

	/// <summary>
	/// Recolours this object's own material instance once per second for as long as the object
	/// lives.
	/// </summary>
	IEnumerator TripOut(){
		while (true){
		Color col = new Color (Random.value,Random.value,Random.value);
		BGMat.color = col;
		yield return new WaitForSeconds (1);
		}
	}//eo TripOut
}//eoc
