/*
 * Bundles a two-line menu's objects, renderers and sprites in a plain nested class, with methods
 * that switch its active flag and top renderer together.
 */
using UnityEngine;

public class MenuClass : MonoBehaviour {



	public class Menu {

		public GameObject TopLine;
		public GameObject BottomLine;

		public SpriteRenderer TopSprite;
		public SpriteRenderer BotSprite;

		/// <summary>
		/// The constructor does not set this, so it stays null until something assigns it.
		/// </summary>
		public Sprite[] SpriteList;

		public int TopLineIndex;
		public int BottomLineIndex;

		public bool MenuActive = true;

	//======================================================================================

		public Menu (GameObject TL, GameObject BL, SpriteRenderer TS, SpriteRenderer BS){

			TopLine = TL;
			BottomLine = BL;

			TopSprite = TS;
			BotSprite = BS;



		}//eo Menu

	}//eo Class Menu

	public void ActivateMenu(Menu m){

		m.MenuActive = true;
		m.TopSprite.enabled = true;

	}//eo ActivateMenu

	public void DeactivateMenu(Menu m){
		
		m.MenuActive = false;
		m.TopSprite.enabled = false;

	}//eo DeactivateMenu

}//eoclass
