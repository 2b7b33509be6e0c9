/*
 * Blinks this object's sprite forever, shown for 0.15 seconds and then hidden for 0.15 seconds.
 */
using UnityEngine;
using System.Collections;

public class Flasher : MonoBehaviour {

	SpriteRenderer Word;

	// Use this for initialization
	void Start () {
		Word = GetComponent<SpriteRenderer> ();
		StartCoroutine ("FlashIt");
	}
	

	IEnumerator FlashIt (){
		while (true) {
				Word.enabled = true;
				yield return new WaitForSeconds (.15f);
				Word.enabled = false;
				yield return new WaitForSeconds (.15f);
		}
	}//eo FlashIt
}//eoc
