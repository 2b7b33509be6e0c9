/*
 * Recolors a shared material with a random opaque color while Q is held, at most once per
 * colorRate seconds. W and S tune that interval, and A and D tune the scene's ambient light
 * intensity.
 */
using UnityEngine;
using System.Collections;

public class ColorShifter : MonoBehaviour {

	public GameObject BG;
	public Material ColorShiftMat;
	Color BGcolor;

	public float colorRate = 0.5f;
	bool canShift = true;

	public float brightness = 1;

	// Use this for initialization
	void Start () {
		BG = GameObject.Find ("BG");
		ColorShiftMat = Resources.Load ("Materials/ColorShifter") as Material;

	}


	// Update is called once per frame
	void Update () {

		// canShift blocks new coroutines until the running one ends its wait. ColorSetter clears
		// the flag before its first yield, so a held Q starts only one per interval.
		if (Input.GetKey (KeyCode.Q) && canShift == true) {
			StartCoroutine("ColorSetter");
		}

		if (Input.GetKey (KeyCode.W)) {
			colorRate -= .005f;
			if (colorRate < 0){colorRate = 0;}
		}

		if (Input.GetKey (KeyCode.S)) {
			colorRate += .005f;
			if (colorRate > 1){colorRate = 1;}
		}

		if (Input.GetKey (KeyCode.A) && brightness > 0) {
			brightness = Mathf.Abs(brightness - .005f);
			RenderSettings.ambientIntensity = brightness;
		}	

		if (Input.GetKey (KeyCode.D) && brightness < 1) {
			brightness = Mathf.Abs (brightness + .005f);
			RenderSettings.ambientIntensity = brightness;
		}
	}//eo Update


	IEnumerator ColorSetter (){

		BGcolor = new Color(Random.value,Random.value,Random.value,1);
		canShift = false;
			ColorShiftMat.color = BGcolor;
		yield return new WaitForSeconds (colorRate);
		canShift = true;
	}//eo ColorSetter

}//eoc
