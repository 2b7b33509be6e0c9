/*
 * Shows a two-line menu built from sprites loaded under Resources, and up or down keys pick the
 * bottom line's sprite index. After a one-second delay, Q or P loads the scene whose build index
 * equals that sprite index.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	public MenuClass.Menu thisMenu;

	public bool MenuActive;
	public bool canLoadLevel;

	public GameObject TopLine;
	public GameObject BottomLine;

	public SpriteRenderer TopSprite;
	public SpriteRenderer BotSprite;

	public Sprite[] SpriteList;

	public int TopIndex;
	public int BotIndex;

	void Start () {
		TopLine = GameObject.Find ("TopLine");
		BottomLine = GameObject.Find ("BottomLine");

		TopSprite = TopLine.GetComponent<SpriteRenderer> ();
		BotSprite = BottomLine.GetComponent<SpriteRenderer> ();

		thisMenu = new MenuClass.Menu (TopLine, BottomLine, TopSprite, BotSprite);

		MenuActive = thisMenu.MenuActive;

		TopIndex = 0;
		BotIndex = 1;

		SpriteList = thisMenu.SpriteList;

		// Update reads index 2 from this array, so the folder must yield at least three sprites,
		// and their order sets what each line shows.
		SpriteList = Resources.LoadAll<Sprite> ("Sprites/MenuItems/Main Menu");

		StartCoroutine ("Init");

		}//eoStart
		
	IEnumerator Init(){
			yield return new WaitForSeconds (1);
			canLoadLevel = true;
		}

		void Update () {
		TopSprite.sprite = SpriteList [TopIndex];
		BotSprite.sprite = SpriteList [BotIndex];

			if(Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.I) || Input.GetKeyDown(KeyCode.L) || Input.GetKeyDown(KeyCode.D)) {
			BotIndex = 1;
			}

			if (Input.GetKeyDown (KeyCode.S) || Input.GetKeyDown(KeyCode.K) || Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.J)) {
				BotIndex = 2;
			}

			if (Input.GetKeyDown (KeyCode.Q) || Input.GetKeyDown(KeyCode.P)) {
			if (canLoadLevel){
				Debug.Log("Loading Selected Level");
				// BotIndex is only ever 1 or 2, so this loads build scene 1 or 2.
				Application.LoadLevel(BotIndex);
			}
			}


		}

}//eoc
