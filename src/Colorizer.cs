using UnityEngine;
using System.Collections;

public class Colorizer : MonoBehaviour {

	public Material BGMat;
	// Use this for initialization
	void Start () {
		// Reading .material gives this renderer its own material copy, so other objects keep their
		// colour.
		BGMat = this.gameObject.GetComponent<MeshRenderer> ().material;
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
		BGMat.color = new Color (Random.value,Random.value,Random.value);
		yield return new WaitForSeconds (1);
		}
	}//eo TripOut
}//eoc
