/*
 * Runs the same two-line display as the main menu with the rematch sprites. Each frame it shows
 * SpriteList[TopIndex] on top and SpriteList[BotIndex] below, and up or down keys switch the
 * bottom index between 1 and 2, but no scene is loaded.
 */
using UnityEngine;

public class RematchMenu : MonoBehaviour {


	public MenuClass.Menu thisMenu;
	
	public bool MenuActive;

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
		
		// At least three sprites are needed here, since Update reads index 2.
		SpriteList = Resources.LoadAll<Sprite> ("Sprites/MenuItems/Rematch Menu");

		
	}//eoStart
	
	void Update () {
		TopSprite.sprite = SpriteList [TopIndex];
		BotSprite.sprite = SpriteList [BotIndex];
		
		if(Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.I) || Input.GetKeyDown(KeyCode.L) || Input.GetKeyDown(KeyCode.D)) {
			BotIndex = 1;
		}
		
		if (Input.GetKeyDown (KeyCode.S) || Input.GetKeyDown(KeyCode.K) || Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.J)) {
			BotIndex = 2;
		}
		
		if (!Input.GetKeyDown (KeyCode.Q) && Input.GetKeyDown (KeyCode.P)) {
		}
		
		
	}

	
}//eoc
