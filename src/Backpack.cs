/*
 * Runs a wardrobe screen that lists the player's clothing items by category and league page,
 * equips a chosen item and sells locked ones. Start finds the Main component, has Init_Inventory
 * split Main's InventoryList into per-category arrays, then builds a pool of 110 slot buttons
 * under the grid. Each Show method clears the pool and fills slots with the current category's
 * items for the current league page. Unlocked slots call a Change method, which swaps a texture on
 * Main's material and records the equipped item ID on Main. Locked slots open a requirement popup,
 * then a price popup, then a web request; an "OK" reply unlocks the item and redraws the page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Resources;

public class Backpack : MonoBehaviour {
	
	/// <summary>
	/// League page checkboxes. Update binds entries 0 to 6 to LeagueChange, so this array needs at
	/// least seven entries.
	/// </summary>
	public UICheckbox[]			mCheckTypeTeam;
	/// <summary>
	/// Category checkboxes. Entries 1 to 4 are shirt, short, socks and shoes, and entry 0 is the
	/// set button. Code that picks a category tests both isChecked and the object's name, so
	/// renaming a checkbox stops its category from being picked.
	/// </summary>
	public UICheckbox[]			mCheckTypeItem;
	
	/// <summary>
	/// Start overwrites these four by scene lookup ("Shirt", "Short", "Socks", "Shoes"), so values
	/// set in the inspector are replaced.
	/// </summary>
	public GameObject			equip_Shirt;
	public GameObject			equip_Short;
	public GameObject			equip_Socks;
	public GameObject			equip_Shoes;
	
	/// <summary>
	/// Panel that LeagueChange scrolls sideways so the selected league's tab lines up.
	/// </summary>
	public UIPanel				mPanelGroupTeam;
	/// <summary>
	/// Each Show method resets this panel's position and clip offset to the top before filling the
	/// slots.
	/// </summary>
	public UIPanel				mInventoryPanel;
	/// <summary>
	/// Parent of the slot pool and of the highlight. Reposition lays out the active slots.
	/// </summary>
	public UIGrid				mInventoryGrid;
	
	/// <summary>
	/// One shared highlight marking the equipped item's slot. Local x = 1000 parks it out of view.
	/// </summary>
	private GameObject 			usedIconBackgroud;
	private GameObject	 		LockBackgroud;
	/// <summary>
	/// Equipped flags, one array per category, indexed by position within that category.
	/// setCurrent_* leaves at most one true.
	/// </summary>
	private bool[] 				current_JerseyTop;
	private bool[] 				current_JerseyBottom;
	private bool[] 				current_Socks;
	private bool[] 				current_Shoes;
	/// <summary>
	/// Item counts per category, filled by the first pass of Init_Inventory. They size every
	/// per-category array.
	/// </summary>
	private int 				max_JerseyTop = 0;
	private int 				max_JerseyBottom = 0;
	private int 				max_Socks = 0;
	private int 				max_Shoes = 0;
	private int					max_ClubSet = 0;
	/// <summary>
	/// Size of the slot pool, set to 110 in Start. Slot indices on any one page must stay below it.
	/// </summary>
	private int					max_inventory = 0;

	/// <summary>
	/// Three parallel arrays indexed by slot number, filled when Start builds the pool.
	/// </summary>
	private UISprite[] Icon_inventory;
	private GameObject[] Background_Icon;
	private UIButtonMessageWithParameter[] button_inventory;
	
	/// <summary>
	/// Sprites on the four equipped-item displays. Start and setCurrent_* set them and scale them
	/// to fit 105 by 105.
	/// </summary>
	private UISprite equip_Shirt_icon;
	private UISprite equip_Short_icon;
	private UISprite equip_Socks_icon;
	private UISprite equip_Shoes_icon;
	
	/// <summary>
	/// Set at the end of Start so Update rebinds the checkbox callbacks once, then clears it.
	/// </summary>
	private bool setPositionUsedIconOnce = false;
	
	private Texture2D[]			Tex_JerseyTop;
	private Texture2D[]			Tex_JerseyBottom;
	private Texture2D[]			Tex_Socks;
	private Texture2D[]			Tex_Shoes;
	
	/// <summary>
	/// League page (0 to 6) of each item in its category. Show methods compare it with
	/// mCurrentPageLeague to choose which items get slots.
	/// </summary>
	private int[]				mShirtLeagueType;
	private int[]				mShortLeagueType;
	private int[]				mSocksLeagueType;
	private int[]				mShoesLeagueType;

	/// <summary>
	/// Sprite names used for slot icons and the equipped displays, one array per category.
	/// </summary>
	private string[]			Img_ClubSet;
	private string[]			Img_JerseyTop;
	private string[]			Img_JerseyBottom;
	private string[]			Img_Socks;
	private string[]			Img_Shoes;

	/// <summary>
	/// Despite the name, true means unlocked. The values are copied from GetUnlockItem, and only
	/// true slots get an equip callback.
	/// </summary>
	private bool[] 				Lock_JerseyTop;
	private bool[] 				Lock_JerseyBottom;
	private bool[] 				Lock_Socks;
	private bool[] 				Lock_Shoes;
	private bool[]				Lock_ClubSet;
		
	/// <summary>
	/// Main component found on the "Anchor" object. It owns InventoryList, the four materials, the
	/// equipped-ID fields and the popups.
	/// </summary>
	private Main			MainScript;
	
	/// <summary>
	/// Currently shown league page, 0 to 6, set by LeagueChange from the checkbox name.
	/// </summary>
	private int				mCurrentPageLeague = 0;
	
	/// <summary>
	/// League page that was showing when each item was equipped. The highlight is drawn only when
	/// this equals the current page.
	/// </summary>
	private int[]			mCurrentShirtUsedLeague;
	private int[]			mCurrentShortUsedLeague;
	private int[]			mCurrentSocksUsedLeague;
	private int[]			mCurrentShoesUsedLeague;
	
	/// <summary>
	/// Maps a category-local index back to its position in MainScript.InventoryList.
	/// </summary>
	private int[]			mOriginalIndexShirt;
	private int[]			mOriginalIndexShort;
	private int[]			mOriginalIndexSocks;
	private int[]			mOriginalIndexShoes;
	
	/// <summary>
	/// InventoryList index of the item offered for purchase. ShowReqToUnlock sets it, and the two
	/// purchase steps after it read it.
	/// </summary>
	private int						index_purchase;

	void Start () {
		// Init_Inventory runs next and dereferences MainScript, so the null check here only logs.
		MainScript = GameObject.Find("Anchor").GetComponent<Main>();
		if (MainScript == null)	{
			print("!!! MainScript kosong !!!");
		}
		
		// Must run before ShowJerseyTopItem below, which indexes the arrays this allocates.
		Init_Inventory();
		
		// Each equipped display is found by object name. Its sprite is the child named "Icon", and
		// if several children share that name the last one wins.
		equip_Shirt = GameObject.Find("Shirt");
		if (equip_Shirt == null) {
			print("equip_Shirt tidak ada");
		} else {
			foreach (Transform child in equip_Shirt.transform) {
				if (child.name == "Icon") {
					equip_Shirt_icon = child.GetComponent<UISprite> ();
					if (equip_Shirt_icon == null) {
						print("equip_Shirt_icon tidak ada");
					}
				}
			}
		}
		
		equip_Short = GameObject.Find("Short");
		if (equip_Short == null) {
			print ("equip_Short tidak ada");
		} else {
			foreach (Transform child in equip_Short.transform) {
				if (child.name == "Icon") {
					equip_Short_icon = child.GetComponent<UISprite> ();
					if (equip_Short_icon == null) {
						print ("equip_Short_icon tidak ada");
					}
				}
			}
		}
		
		equip_Socks = GameObject.Find("Socks");
		if (equip_Socks == null) {
			print("equip_Socks tidak ada");
		} else {
			foreach (Transform child in equip_Socks.transform) {
				if (child.name == "Icon") {
					equip_Socks_icon = child.GetComponent<UISprite> ();
					if (equip_Socks_icon == null) {
						print("equip_Socks_icon tidak ada");
					}
				}
			}
		}
		
		equip_Shoes = GameObject.Find("Shoes");
		if (equip_Shoes == null) {
			print("equip_Shoes tidak ada");
		} else {
			foreach (Transform child in equip_Shoes.transform) {
				if (child.name == "Icon") {
					equip_Shoes_icon = child.GetComponent<UISprite> ();
					if (equip_Shoes_icon == null) {
						print("equip_Shoes_icon tidak ada");
					}
				}
			}
		}

		// The pool arrays are sized here, before the slot templates are built into them.
		max_inventory = 110;
		Icon_inventory = new UISprite[max_inventory];
		Background_Icon = new GameObject[max_inventory];
		button_inventory = new UIButtonMessageWithParameter[max_inventory];

		// Resets each display to its default sprite. MakePixelPerfect sets the sprite's native
		// size, and ScaleImage then fits that size into 105 by 105.
		equip_Shirt_icon.spriteName = "shirt_default";
		equip_Shirt_icon.MakePixelPerfect();
		equip_Shirt_icon.transform.localScale = ScaleImage(equip_Shirt_icon.transform.localScale.x,equip_Shirt_icon.transform.localScale.y,105,105);
		
		equip_Short_icon.spriteName = "short_default";
		equip_Short_icon.MakePixelPerfect();
		equip_Short_icon.transform.localScale = ScaleImage(equip_Short_icon.transform.localScale.x,equip_Short_icon.transform.localScale.y,105,105);
		
		equip_Socks_icon.spriteName = "socks_default";
		equip_Socks_icon.MakePixelPerfect();
		equip_Socks_icon.transform.localScale = ScaleImage(equip_Socks_icon.transform.localScale.x,equip_Socks_icon.transform.localScale.y,105,105);
		
		equip_Shoes_icon.spriteName = "shoes_default";
		equip_Shoes_icon.MakePixelPerfect();
		equip_Shoes_icon.transform.localScale = ScaleImage(equip_Shoes_icon.transform.localScale.x,equip_Shoes_icon.transform.localScale.y,105,105);

		// The highlight is loaded from Resources. The slot pool is built only when this load
		// succeeds.
		usedIconBackgroud = Instantiate(Resources.Load("Profile/UsedIconBackground") , transform.position, transform.rotation) as GameObject;
		if (usedIconBackgroud != null) {
			usedIconBackgroud.SetActive(false);

			// Looks for the child "Inventory" and its child "UIGrid", then creates the 110 slot
			// templates under it.
			foreach (Transform child_main in transform) {
				if (child_main.name == "Inventory") {
					foreach (Transform child_inventory in child_main) {
						if (child_inventory.name == "UIGrid") {
							for (int i = 0; i < max_inventory; i++) {
								GameObject go = (GameObject)Instantiate(Resources.Load("Profile/Sub/Storage_Icon_Template"));
								// The index prefix gives each slot a distinct name in the grid.
								go.transform.name = i + "UIStorageSlot";
								go.transform.parent = child_inventory;
								go.transform.localScale = new Vector3(1, 1, 1);
								// Slots and the highlight share the grid's local space. The
								// highlight is later offset by -1 in z to sit in front of a slot.
								go.transform.localPosition = new Vector3(0,0,-0.5f);
								button_inventory[i] = go.GetComponent<UIButtonMessageWithParameter>();
								if (button_inventory[i] == null) {
									print("button_inventory[" + i + "] tidak ada");
								}
								
								foreach (Transform child_Icon in go.transform) {
									if (child_Icon.name == "Icon") {
										Icon_inventory[i] = child_Icon.GetComponent<UISprite>();
										if (Icon_inventory[i] != null) {
											// The icon is pushed back in z and hidden until a Show
											// method fills the slot.
											Icon_inventory[i].transform.localPosition = new Vector3(0,0,2);
											Icon_inventory[i].enabled = false;

										} else {
											print("icon kosong");
										}
									} else if (child_Icon.name == "Background") {
										// The slot's "Background" child marks a locked item and
										// starts hidden.
										Background_Icon[i] = child_Icon.gameObject;
										
										Background_Icon[i].SetActive(false);
									}
								}
								
								// Every slot starts inactive, and Show methods enable only the
								// slots they fill.
								go.SetActive(false);
							}
						}
					}
				}
			}
		} else {
			print(" ++++ usedIconBackgroud not found ! ++++");
		}
		
		// Update reads this on the next frame and rebinds the checkbox callbacks once.
		setPositionUsedIconOnce = true;
		// The first page shown is the shirt category on league page 0.
		ShowJerseyTopItem();
		
		// Reparenting puts the highlight in the same local space as the slots, so a slot's
		// localPosition can be copied onto it. x = 1000 hides it until an equipped item is on
		// screen.
		usedIconBackgroud.transform.parent = mInventoryGrid.gameObject.transform;
		usedIconBackgroud.transform.localPosition = new Vector3(1000,0,0);
		usedIconBackgroud.transform.localScale = new Vector3(110,110,1);
		
	}
	
	void Update () {
		// Runs once, on the first frame after Start. It points the category checkboxes 1 to 4 at
		// their Show methods and all seven league checkboxes at LeagueChange. Entry 0 of
		// mCheckTypeItem is not rebound.
		if (setPositionUsedIconOnce == true) {
			mCheckTypeItem[1].functionName = "ShowJerseyTopItem";
			mCheckTypeItem[2].functionName = "ShowJerseyBottomItem";
			mCheckTypeItem[3].functionName = "ShowSocksItem";
			mCheckTypeItem[4].functionName = "ShowShoesItem";

			mCheckTypeTeam[0].functionName = "LeagueChange";
			mCheckTypeTeam[1].functionName = "LeagueChange";
			mCheckTypeTeam[2].functionName = "LeagueChange";
			mCheckTypeTeam[3].functionName = "LeagueChange";
			mCheckTypeTeam[4].functionName = "LeagueChange";
			mCheckTypeTeam[5].functionName = "LeagueChange";
			mCheckTypeTeam[6].functionName = "LeagueChange";
			
			setPositionUsedIconOnce = false;
		}
	}
	
	/// <summary>
	/// Two passes over InventoryList. The first counts items per type. The second fills the
	/// per-category arrays in list order and keeps each item's list index. Example: a list of
	/// [Shirt, Socks, Shirt] gives max_JerseyTop = 2, mOriginalIndexShirt = {0, 2}, max_Socks = 1
	/// and mOriginalIndexSocks = {1}.
	/// </summary>
	private void Init_Inventory() {
		max_JerseyTop = 0;
		max_JerseyBottom = 0;
		max_Socks = 0;
		max_Shoes = 0;
		max_ClubSet = 0;
		
		// Resets the page to league 0, matching the page Start shows first.
		mCurrentPageLeague = 0;
		
		for (int i = 0; i < MainScript.InventoryList.Count; i++) {
			if (MainScript.InventoryList[i].GetItemType() == Main.ItemType.JerseyTop) {
				max_JerseyTop++;
			} else if (MainScript.InventoryList[i].GetItemType() == Main.ItemType.JerseyBottom) {
				max_JerseyBottom++;
			} else if (MainScript.InventoryList[i].GetItemType() == Main.ItemType.Socks) {
				max_Socks++;
			} else if (MainScript.InventoryList[i].GetItemType() == Main.ItemType.Shoes) {
				max_Shoes++;
			} else if (MainScript.InventoryList[i].GetItemType() == Main.ItemType.ClubSet) {
				max_ClubSet++;
			}
		}
		
		// Arrays are reallocated only when a category has items. For an empty category they keep
		// their earlier contents, or stay null if never set.
		if (max_JerseyTop != 0) {
			mShirtLeagueType = null;
			Tex_JerseyTop = null;
			Img_JerseyTop = null;
			Lock_JerseyTop = null;
			current_JerseyTop = null;
			mCurrentShirtUsedLeague = null;
			mOriginalIndexShirt=new int[max_JerseyTop];
			mShirtLeagueType = new int[max_JerseyTop];
			Tex_JerseyTop = new Texture2D[max_JerseyTop];
			Img_JerseyTop = new string[max_JerseyTop];
			Lock_JerseyTop = new bool[max_JerseyTop];
			current_JerseyTop = new bool[max_JerseyTop];
			mCurrentShirtUsedLeague = new int[max_JerseyTop];
		}
		
		if (max_JerseyBottom != 0) {
			mShortLeagueType = null;
			Img_JerseyBottom = null;
			Lock_JerseyBottom = null;
			Tex_JerseyBottom = null;
			current_JerseyBottom = null;
			mCurrentShortUsedLeague = null;
			mOriginalIndexShort=new int[max_JerseyBottom];
			mShortLeagueType = new int[max_JerseyBottom];
			Img_JerseyBottom = new string[max_JerseyBottom];
			Lock_JerseyBottom = new bool[max_JerseyBottom];
			Tex_JerseyBottom = new Texture2D[max_JerseyBottom];
			current_JerseyBottom = new bool[max_JerseyBottom];
			mCurrentShortUsedLeague = new int[max_JerseyBottom];
		}
		
		if (max_Socks != 0) {
			mSocksLeagueType = null;
			Tex_Socks = null;
			Img_Socks = null;
			Lock_Socks = null;
			current_Socks = null;
			mCurrentSocksUsedLeague = null;
			mOriginalIndexSocks=new int[max_Socks];
			mSocksLeagueType = new int[max_Socks];
			Tex_Socks = new Texture2D[max_Socks];
			Img_Socks = new string[max_Socks];
			Lock_Socks = new bool[max_Socks];
			current_Socks = new bool[max_Socks];
			mCurrentSocksUsedLeague = new int[max_Socks];
		}
		
		if (max_Shoes != 0) {
			mShoesLeagueType = null;
			Tex_Shoes = null;
			Img_Shoes = null;
			Lock_Shoes = null;
			current_Shoes = null;
			mCurrentShoesUsedLeague = null;
			mOriginalIndexShoes=new int[max_Shoes];
			mShoesLeagueType = new int[max_Shoes];
			Tex_Shoes = new Texture2D[max_Shoes];
			Img_Shoes = new string[max_Shoes];
			Lock_Shoes = new bool[max_Shoes];
			current_Shoes = new bool[max_Shoes];
			mCurrentShoesUsedLeague = new int[max_Shoes];
		}
		
		if (max_ClubSet != 0) {
			Img_ClubSet = new string[max_ClubSet];
			Lock_ClubSet = new bool[max_ClubSet];
		}
		
		int jersey_index = 0;
		int short_index = 0;
		int socks_index = 0,shoes_index=0,club_index = 0;
		
		// CheckItemUnlock can set an item's unlock flag from the player's level and achievements
		// before any lock state is read. Club sets copy their lock state here; the other
		// categories read it again in the Show methods.
		for (int i = 0; i < MainScript.InventoryList.Count; i++) {
			if (MainScript.InventoryList[i].GetItemType()==Main.ItemType.ClubSet) {
				CheckItemUnlock (i);
				Lock_ClubSet[club_index] = MainScript.InventoryList[i].GetUnlockItem();
				
				Img_ClubSet[club_index] = MainScript.InventoryList[i].GetSourceImage();
				club_index++;
				
			} else if (MainScript.InventoryList[i].GetItemType()==Main.ItemType.JerseyTop) {
				mOriginalIndexShirt[jersey_index] = i;
				mShirtLeagueType[jersey_index] = MainScript.InventoryList[i].GetLeagueType ();
				// Every equipped flag starts false, so nothing is highlighted until a Change
				// method runs.
				current_JerseyTop[jersey_index] = false;
				CheckItemUnlock (i);
				Img_JerseyTop[jersey_index] = MainScript.InventoryList[i].GetSourceImage();
				jersey_index++;
			} else if (MainScript.InventoryList[i].GetItemType()==Main.ItemType.JerseyBottom) {
				mOriginalIndexShort[short_index] = i;
				mShortLeagueType[short_index] = MainScript.InventoryList[i].GetLeagueType ();
				current_JerseyBottom[short_index] = false;
				CheckItemUnlock (i);

				Img_JerseyBottom[short_index] = MainScript.InventoryList[i].GetSourceImage();
				short_index++;
			} else if (MainScript.InventoryList[i].GetItemType()==Main.ItemType.Socks) {
				mOriginalIndexSocks[socks_index] = i;
				mSocksLeagueType[socks_index] = MainScript.InventoryList[i].GetLeagueType ();
				current_Socks[socks_index] = false;
				CheckItemUnlock (i);
				Img_Socks[socks_index] = MainScript.InventoryList[i].GetSourceImage();
				socks_index++;
			} else if (MainScript.InventoryList[i].GetItemType()==Main.ItemType.Shoes) {
				mOriginalIndexShoes[shoes_index] = i;
				mShoesLeagueType[shoes_index] = MainScript.InventoryList[i].GetLeagueType ();
				current_Shoes[shoes_index] = false;
				CheckItemUnlock (i);
				Img_Shoes[shoes_index] = MainScript.InventoryList[i].GetSourceImage();
				shoes_index++;
			}
		}
	}
	
	/// <summary>
	/// The vector holds (index within the shirt category, slot number), as set in
	/// ShowJerseyTopItem. The loop only lets itemIndex from 0 to max_JerseyTop - 1 through. An item
	/// that is already equipped is skipped. Otherwise its texture is loaded from "Material_Image/"
	/// plus its source texture onto the shirt material. Example: Vector2(2, 1) equips shirt 2 and,
	/// if it belongs to this page, moves the highlight onto slot 1.
	/// </summary>
	void ChangeJerseyTop(Vector2 Index_JerseyTop) {
		int itemIndex = (int)Index_JerseyTop.x;
		int slotIndex = (int)Index_JerseyTop.y;
		for (int i = 0; i < max_JerseyTop; i++) {
			if (itemIndex == i)	{
				if (!current_JerseyTop[itemIndex]) {
					MainScript.Shirt_Material.mainTexture = Resources.Load("Material_Image/" + MainScript.InventoryList[mOriginalIndexShirt[i]].GetSourceTexture(), typeof(Texture2D)) as Texture2D;
					
					// The highlight moves only when the item belongs to the page on screen, since
					// slotIndex refers to that page's layout.
					if (mShirtLeagueType[itemIndex] == mCurrentPageLeague) {
						usedIconBackgroud.transform.localPosition = button_inventory[slotIndex].transform.localPosition + new Vector3(0,0,-1);
					}
					// This call updates the flags, the display icon and Main's equipped ID.
					setCurrent_JerseyTop(itemIndex);
				}
			}
		}
	}
	
	/// <summary>
	/// Same flow as ChangeJerseyTop for shorts, using the short material, the shorts' league types
	/// and setCurrent_JerseyBottom.
	/// </summary>
	void ChangeJerseyBottom(Vector2 Index_JerseyBottom) {
		int itemIndex = (int)Index_JerseyBottom.x;
		int slotIndex = (int)Index_JerseyBottom.y;
		for (int i = 0; i < max_JerseyBottom; i++) {
			if (itemIndex == i)	{
				if (!current_JerseyBottom[itemIndex]) {
					MainScript.Short_Material.mainTexture = Resources.Load("Material_Image/" + MainScript.InventoryList[mOriginalIndexShort[i]].GetSourceTexture(), typeof(Texture2D)) as Texture2D;
					
					if (mShortLeagueType[itemIndex] == mCurrentPageLeague) {
						usedIconBackgroud.transform.localPosition = button_inventory[slotIndex].transform.localPosition + new Vector3(0,0,-1);
					}
					setCurrent_JerseyBottom(itemIndex);
				}
			}
		}
	}
	
	/// <summary>
	/// Same flow as ChangeJerseyTop for socks, using the socks material and setCurrent_Socks.
	/// </summary>
	void ChangeSocks(Vector2 Index_Socks) {
		int itemIndex = (int)Index_Socks.x;
		int slotIndex = (int)Index_Socks.y;
		for (int i = 0; i < max_Socks; i++) {
			if (itemIndex == i)	{
				if (!current_Socks[itemIndex]) {
					MainScript.Socks_Material.mainTexture = Resources.Load("Material_Image/" + MainScript.InventoryList[mOriginalIndexSocks[i]].GetSourceTexture(), typeof(Texture2D)) as Texture2D;
					
					if (mSocksLeagueType[itemIndex] == mCurrentPageLeague) {
						usedIconBackgroud.transform.localPosition = button_inventory[slotIndex].transform.localPosition + new Vector3(0,0,-1);
					}
					setCurrent_Socks(itemIndex);
				}
			}
		}
	}
	
	/// <summary>
	/// Same flow as ChangeJerseyTop for shoes, using the shoes material and setCurrent_Shoes.
	/// </summary>
	void ChangeShoes(Vector2 Index_Shoes) {
		int itemIndex = (int)Index_Shoes.x;
		int slotIndex = (int)Index_Shoes.y;
		for (int i = 0; i < max_Shoes; i++) {
			if (itemIndex == i)	{
				if (!current_Shoes[itemIndex]) {
					MainScript.Shoes_Material.mainTexture = Resources.Load("Material_Image/" + MainScript.InventoryList[mOriginalIndexShoes[i]].GetSourceTexture(), typeof(Texture2D)) as Texture2D;
					
					if (mShoesLeagueType[itemIndex] == mCurrentPageLeague) {
						usedIconBackgroud.transform.localPosition = button_inventory[slotIndex].transform.localPosition + new Vector3(0,0,-1);
					}
					setCurrent_Shoes(itemIndex);
				}
			}
		}
	}
	
	/// <summary>
	/// For an index from 0 to max_ClubSet - 1, moves the highlight onto the slot with that same
	/// number. It changes no equipped flags or materials.
	/// </summary>
	void Change_ClubSet(int Index_SetClub) {
		for (int i = 0; i < max_ClubSet; i++) {
			if (Index_SetClub == i)	{
				if ((!current_JerseyTop[Index_SetClub]) && (!current_JerseyBottom[Index_SetClub]) && (!current_Socks[Index_SetClub]))	{
				}
				usedIconBackgroud.transform.localPosition = button_inventory[Index_SetClub].transform.localPosition + new Vector3(0,0,-1);
			}
		}
	}
	
	/// <summary>
	/// Clears every shirt flag, then sets the display icon and flag for index. This keeps at most
	/// one shirt marked equipped. It also stores the current page, so the Show methods only draw
	/// the highlight on the page it was equipped from. Main's mShirtEquipedID gets the item's ID.
	/// </summary>
	void setCurrent_JerseyTop(int index) {
		for (int i = 0; i < max_JerseyTop; i++)	{
			current_JerseyTop[i] = false;
			if (index == i) {
				equip_Shirt_icon.spriteName = Img_JerseyTop[index];
				equip_Shirt_icon.MakePixelPerfect();
				equip_Shirt_icon.transform.localScale = ScaleImage(equip_Shirt_icon.transform.localScale.x,equip_Shirt_icon.transform.localScale.y,105,105);
			}
		}
		mCurrentShirtUsedLeague[index] = mCurrentPageLeague;
		current_JerseyTop[index] = true;
		MainScript.mShirtEquipedID = MainScript.InventoryList[mOriginalIndexShirt[index]].GetItemID();
	}
	
	/// <summary>
	/// Same as setCurrent_JerseyTop for shorts, writing mShortEquipedID.
	/// </summary>
	void setCurrent_JerseyBottom(int index) {
		for (int i = 0; i < max_JerseyBottom; i++)	{
			current_JerseyBottom[i] = false;
			if (index == i) {
				equip_Short_icon.spriteName = Img_JerseyBottom[index];
				equip_Short_icon.MakePixelPerfect();
				equip_Short_icon.transform.localScale = ScaleImage(equip_Short_icon.transform.localScale.x,equip_Short_icon.transform.localScale.y,105,105);
			}
		}
		mCurrentShortUsedLeague[index] = mCurrentPageLeague;
		current_JerseyBottom[index] = true;
		MainScript.mShortEquipedID = MainScript.InventoryList[mOriginalIndexShort[index]].GetItemID();
	}
	
	/// <summary>
	/// Same as setCurrent_JerseyTop for socks, writing mSocksEquipedID.
	/// </summary>
	void setCurrent_Socks(int index) {
		for (int i = 0; i < max_Socks; i++)	{
			current_Socks[i] = false;
			if (index == i) {
				equip_Socks_icon.spriteName = Img_Socks[index];
				equip_Socks_icon.MakePixelPerfect();
				equip_Socks_icon.transform.localScale = ScaleImage(equip_Socks_icon.transform.localScale.x,equip_Socks_icon.transform.localScale.y,105,105);
			}
		}
		mCurrentSocksUsedLeague[index] = mCurrentPageLeague;
		current_Socks[index] = true;
		MainScript.mSocksEquipedID = MainScript.InventoryList[mOriginalIndexSocks[index]].GetItemID();
	}
	
	/// <summary>
	/// Same as setCurrent_JerseyTop for shoes, writing mShoesEquipedID.
	/// </summary>
	void setCurrent_Shoes(int index) {
		for (int i = 0; i < max_Shoes; i++)	{
			current_Shoes[i] = false;
			if (index == i) {
				equip_Shoes_icon.spriteName = Img_Shoes[index];
				equip_Shoes_icon.MakePixelPerfect();
				equip_Shoes_icon.transform.localScale = ScaleImage(equip_Shoes_icon.transform.localScale.x,equip_Shoes_icon.transform.localScale.y,105,105);
			}
		}
		mCurrentShoesUsedLeague[index] = mCurrentPageLeague;
		current_Shoes[index] = true;
		MainScript.mShoesEquipedID = MainScript.InventoryList[mOriginalIndexShoes[index]].GetItemID();
	}
	
	/// <summary>
	/// index is an InventoryList position, taken from the slot's intParameter (mOriginalIndex*). It
	/// previews the locked item's texture on the checked category's material, then opens a popup
	/// with the level and achievement requirements. The popup gets this object and the name
	/// PurchasedItemRequest as its callback. The preview texture stays on the material whatever the
	/// player chooses next.
	/// </summary>
	protected void ShowReqToUnlock (int index) {
		index_purchase = index;
	
		if (mCheckTypeItem[1].isChecked == true && mCheckTypeItem[1].name == "2.ButtonShirt") {
			MainScript.Shirt_Material.mainTexture = Resources.Load("Material_Image/" + MainScript.InventoryList[index].GetSourceTexture(), typeof(Texture2D)) as Texture2D;
		} else if (mCheckTypeItem[2].isChecked == true && mCheckTypeItem[2].name == "3.ButtonShort") {
			MainScript.Short_Material.mainTexture = Resources.Load("Material_Image/" + MainScript.InventoryList[index].GetSourceTexture(), typeof(Texture2D)) as Texture2D;
		} else if (mCheckTypeItem[3].isChecked == true && mCheckTypeItem[3].name == "4.ButtonSocks") {
			MainScript.Socks_Material.mainTexture = Resources.Load("Material_Image/" + MainScript.InventoryList[index].GetSourceTexture(), typeof(Texture2D)) as Texture2D;
		} else if (mCheckTypeItem[4].isChecked == true && mCheckTypeItem[4].name == "5.ButtonShoes") {
			MainScript.Shoes_Material.mainTexture = Resources.Load("Material_Image/" + MainScript.InventoryList[index].GetSourceTexture(), typeof(Texture2D)) as Texture2D;
		}
		
		MainScript.PopUpCallBack("Level " + MainScript.InventoryList[index_purchase].GetReqLvToUnlock() + " and " + MainScript.InventoryList[index_purchase].GetReqAchievementToUnlock () + " achievements are required to unlock this item!" , gameObject, "PurchasedItemRequest", "Buy", "Cancel", true);
	}

	/// <summary>
	/// Second purchase step. A popup shows the coin price, with the price tag wrapped in colour
	/// markup, and names ConfirmPurchasedItemRequest as the next callback.
	/// </summary>
	protected void PurchasedItemRequest () {
		MainScript.PopUpCallBack("Do you want to spend [FFD700]" + MainScript.InventoryList[index_purchase].GetReqCoinsToUnlock () + "[-] coins to buy this item", gameObject, "ConfirmPurchasedItemRequest",null,null,true );
	}

	/// <summary>
	/// Coroutine that sends the purchase as a GET query with the stored user ID, the item ID, the
	/// price and the event name. It waits for the reply before reading it.
	/// </summary>
	protected IEnumerator ConfirmPurchasedItemRequest () {
		string url = "http://game-server.example/speedscore/items.php?userid=";
		url += PlayerPrefs.GetString ("userid");
		url += "&";
		url += "itemid=";
		url += MainScript.InventoryList [index_purchase].GetItemID ();
		url += "&";
		url += "price=";
		url += MainScript.InventoryList [index_purchase].GetReqCoinsToUnlock ().ToString ();
		url += "&";
		url += "event=buyinv";
		print (url);
		WWW	www = new WWW (url);
		yield return www;
		
		print(www.text);
		
		// The reply must match exactly. "OK" unlocks the item in Main's list and redraws the
		// checked category, so the slot gets its equip callback. "NOTENOUGHCOIN" shows a message,
		// and any other reply does nothing.
		if (string.Compare (www.text, "OK") == 0) {
			MainScript.InventoryList [index_purchase].SetUnlockItem (true);
			if (mCheckTypeItem[1].isChecked == true && mCheckTypeItem[1].name == "2.ButtonShirt") {
				ShowJerseyTopItem ();
			} else if (mCheckTypeItem[2].isChecked == true && mCheckTypeItem[2].name == "3.ButtonShort") {
				ShowJerseyBottomItem();
			} else if (mCheckTypeItem[3].isChecked == true && mCheckTypeItem[3].name == "4.ButtonSocks") {
				ShowSocksItem();
			} else if (mCheckTypeItem[4].isChecked == true && mCheckTypeItem[4].name == "5.ButtonShoes") {
				ShowShoesItem();
			}

		} else if (string.Compare (www.text, "NOTENOUGHCOIN") == 0) {
			MainScript.PopUp("You don't have enough coin to buy this item.", null, null);
		}
	}
	
	/// <summary>
	/// Clears the pool, scrolls the panel back to the top, then fills slots in list order with the
	/// shirts on the current league page. The slot number counts only matching shirts. Example:
	/// shirt leagues {0, 1, 0} on page 0 give slot 0 = shirt 0 and slot 1 = shirt 2, whose callback
	/// gets Vector2(2, 1).
	/// </summary>
	void ShowJerseyTopItem () {
		empty_Inventory();
		mInventoryPanel.transform.localPosition = new Vector3(40,-470,0);
		mInventoryPanel.clipRange = new Vector4(0,0, mInventoryPanel.clipRange.z, mInventoryPanel.clipRange.w);
		
		int jersey_index = 0;
		for (int i = 0; i < max_JerseyTop; i++) {
			if (mShirtLeagueType[i] == mCurrentPageLeague) {
				// Rereads the unlock flag from Main, so items unlocked by a purchase or
				// CheckItemUnlock show as unlocked.
				Lock_JerseyTop[i] = MainScript.InventoryList[mOriginalIndexShirt[i]].GetUnlockItem();
				
				button_inventory[jersey_index].gameObject.SetActive(true);
				Icon_inventory[jersey_index].enabled = true;
				Icon_inventory[jersey_index].spriteName = Img_JerseyTop[i];
				Icon_inventory[jersey_index].MakePixelPerfect();
				Icon_inventory[jersey_index].transform.localScale = ScaleImage(Icon_inventory[jersey_index].transform.localScale.x,Icon_inventory[jersey_index].transform.localScale.y,105,105);
				
				// An unlocked shirt gets ChangeJerseyTop with (item, slot). A locked one shows the
				// lock background and gets ShowReqToUnlock with its InventoryList index.
				if (Lock_JerseyTop[i] == true) {
					Background_Icon[jersey_index].SetActive(false);
					button_inventory[jersey_index].target2 = gameObject;
					button_inventory[jersey_index].functionName_target2 = "ChangeJerseyTop";
					button_inventory[jersey_index].passVector2 = true;
					button_inventory[jersey_index].vector2Parameter = new Vector2(i,jersey_index);
				} else {
					button_inventory[jersey_index].target2 = gameObject;
					button_inventory[jersey_index].functionName_target2 = "ShowReqToUnlock";
					button_inventory[jersey_index].passInt = true;
					button_inventory[jersey_index].intParameter = mOriginalIndexShirt[i];
					Background_Icon[jersey_index].SetActive(true);
				}
				
				jersey_index++;
			}
		}
		
		// Layout must run before the second pass, which copies slot positions onto the highlight.
		mInventoryGrid.Reposition();
		
		// Second pass: it counts slots the same way and puts the highlight on the equipped shirt's
		// slot. The shirt must be on this page and must have been equipped while this page was
		// showing; otherwise the highlight stays parked at x = 1000.
		jersey_index = 0;
		usedIconBackgroud.transform.localPosition = new Vector3(1000,0,0);
		for (int i = 0; i < max_JerseyTop; i++) {
			if (mShirtLeagueType[i] == mCurrentPageLeague) {
				if ((current_JerseyTop[i] == true) && (mCurrentShirtUsedLeague[i] == mCurrentPageLeague)) {
					usedIconBackgroud.transform.localPosition = button_inventory[jersey_index].transform.localPosition + new Vector3(0,0,-1);	
				}
				jersey_index++;
			}
		}
	}
	
	/// <summary>
	/// Same two-pass fill and highlight as ShowJerseyTopItem, using the shorts arrays and
	/// ChangeJerseyBottom.
	/// </summary>
	void ShowJerseyBottomItem () {
		empty_Inventory();
		mInventoryPanel.transform.localPosition = new Vector3(40,-470,0);
		mInventoryPanel.clipRange = new Vector4(0,0, mInventoryPanel.clipRange.z, mInventoryPanel.clipRange.w);
		
		int short_index = 0;
		for (int i = 0; i < max_JerseyBottom; i++) {
			if (mShortLeagueType[i] == mCurrentPageLeague) {
				Lock_JerseyBottom[i] = MainScript.InventoryList[mOriginalIndexShort[i]].GetUnlockItem();
				
				button_inventory[short_index].gameObject.SetActive(true);
				Icon_inventory[short_index].enabled = true;
				Icon_inventory[short_index].spriteName = Img_JerseyBottom[i];
				Icon_inventory[short_index].MakePixelPerfect();
				Icon_inventory[short_index].transform.localScale = ScaleImage(Icon_inventory[short_index].transform.localScale.x,Icon_inventory[short_index].transform.localScale.y,105,105);
				
				if (Lock_JerseyBottom[i] == true) {
					Background_Icon[short_index].SetActive(false);
					button_inventory[short_index].target2 = gameObject;
					button_inventory[short_index].functionName_target2 = "ChangeJerseyBottom";
					button_inventory[short_index].passVector2 = true;
					button_inventory[short_index].vector2Parameter = new Vector2(i,short_index);
				} else {
					button_inventory[short_index].target2 = gameObject;
					button_inventory[short_index].functionName_target2 = "ShowReqToUnlock";
					button_inventory[short_index].passInt = true;
					button_inventory[short_index].intParameter = mOriginalIndexShort[i];
					Background_Icon[short_index].SetActive(true);
				}
				
				short_index++;
			}
		}
		mInventoryGrid.Reposition();
		
		short_index = 0;
		usedIconBackgroud.transform.localPosition = new Vector3(1000,0,0);
		for (int i = 0; i < max_JerseyBottom; i++) {
			if (mShortLeagueType[i] == mCurrentPageLeague) {
				if ((current_JerseyBottom[i] == true) && (mCurrentShortUsedLeague[i] == mCurrentPageLeague)) {
					usedIconBackgroud.transform.localPosition = button_inventory[short_index].transform.localPosition + new Vector3(0,0,-1);
				}
				short_index++;
			}
		}
	}
	
	/// <summary>
	/// Same two-pass fill and highlight as ShowJerseyTopItem, using the socks arrays and
	/// ChangeSocks.
	/// </summary>
	void ShowSocksItem () {
		empty_Inventory();
		mInventoryPanel.transform.localPosition = new Vector3(40,-470,0);
		mInventoryPanel.clipRange = new Vector4(0,0, mInventoryPanel.clipRange.z, mInventoryPanel.clipRange.w);
		
		int socks_index = 0;
		for (int i = 0; i < max_Socks; i++) {
			if (mSocksLeagueType[i] == mCurrentPageLeague) {
				button_inventory[socks_index].gameObject.SetActive(true);
				Lock_Socks[i] = MainScript.InventoryList[mOriginalIndexSocks[i]].GetUnlockItem();
				Icon_inventory[socks_index].enabled = true;
				Icon_inventory[socks_index].spriteName = Img_Socks[i];
				Icon_inventory[socks_index].MakePixelPerfect();
				Icon_inventory[socks_index].transform.localScale = ScaleImage(Icon_inventory[socks_index].transform.localScale.x,Icon_inventory[socks_index].transform.localScale.y,105,105);
				
				if (Lock_Socks[i] == true) {
					Background_Icon[socks_index].SetActive(false);
					button_inventory[socks_index].target2 = gameObject;
					button_inventory[socks_index].functionName_target2 = "ChangeSocks";
					button_inventory[socks_index].passVector2 = true;
					button_inventory[socks_index].vector2Parameter = new Vector2(i,socks_index);
				} else {
					button_inventory[socks_index].target2 = gameObject;
					button_inventory[socks_index].functionName_target2 = "ShowReqToUnlock";
					button_inventory[socks_index].passInt = true;
					button_inventory[socks_index].intParameter = mOriginalIndexSocks[i];
					Background_Icon[socks_index].SetActive(true);
				}
				
				socks_index++;
			}
		}
		mInventoryGrid.Reposition();
		
		socks_index = 0;
		usedIconBackgroud.transform.localPosition = new Vector3(1000,0,0);
		for (int i = 0; i < max_Socks; i++) {
			if (mSocksLeagueType[i] == mCurrentPageLeague) {
				if ((current_Socks[i] == true) && (mCurrentSocksUsedLeague[i] == mCurrentPageLeague)) {
					usedIconBackgroud.transform.localPosition = button_inventory[socks_index].transform.localPosition + new Vector3(0,0,-1);
				}
				socks_index++;
			}
		}
	}
	
	/// <summary>
	/// Same two-pass fill and highlight as ShowJerseyTopItem, using the shoes arrays and
	/// ChangeShoes.
	/// </summary>
	void ShowShoesItem () {
		empty_Inventory();
		mInventoryPanel.transform.localPosition = new Vector3(40,-470,0);
		mInventoryPanel.clipRange = new Vector4(0,0, mInventoryPanel.clipRange.z, mInventoryPanel.clipRange.w);
		
		int shoes_index = 0;
		for (int i = 0; i < max_Shoes; i++) {
			if (mShoesLeagueType[i] == mCurrentPageLeague) {
				button_inventory[shoes_index].gameObject.SetActive(true);
				Lock_Shoes[i] = MainScript.InventoryList[mOriginalIndexShoes[i]].GetUnlockItem();
				Icon_inventory[shoes_index].enabled = true;
				Icon_inventory[shoes_index].spriteName = Img_Shoes[i];
				Icon_inventory[shoes_index].MakePixelPerfect();
				Icon_inventory[shoes_index].transform.localScale = ScaleImage(Icon_inventory[shoes_index].transform.localScale.x,Icon_inventory[shoes_index].transform.localScale.y,105,105);
				
				if (Lock_Shoes[i] == true) {
					Background_Icon[shoes_index].SetActive(false);
					button_inventory[shoes_index].target2 = gameObject;
					button_inventory[shoes_index].functionName_target2 = "ChangeShoes";
					button_inventory[shoes_index].passVector2 = true;
					button_inventory[shoes_index].vector2Parameter = new Vector2(i,shoes_index);
				} else {
					Background_Icon[shoes_index].SetActive(true);
					button_inventory[shoes_index].target2 = gameObject;
					button_inventory[shoes_index].functionName_target2 = "ShowReqToUnlock";
					button_inventory[shoes_index].passInt = true;
					button_inventory[shoes_index].intParameter = mOriginalIndexShoes[i];
				}
				
				shoes_index++;
			}
		}
		mInventoryGrid.Reposition();
		
		shoes_index = 0;
		usedIconBackgroud.transform.localPosition = new Vector3(1000,0,0);
		for (int i = 0; i < max_Shoes; i++) {
			if (mShoesLeagueType[i] == mCurrentPageLeague) {
				if ((current_Shoes[i] == true) && (mCurrentShoesUsedLeague[i] == mCurrentPageLeague)) {
					usedIconBackgroud.transform.localPosition = button_inventory[shoes_index].transform.localPosition + new Vector3(0,0,-1);
				}
				shoes_index++;
			}
		}
	}
	
	/// <summary>
	/// Hides all 110 slots and clears their callbacks and parameters, so a slot left over from
	/// another page cannot fire an old target. It needs the pool that Start builds.
	/// </summary>
	void empty_Inventory () {
		for (int i = 0; i < max_inventory; i++) {
			Icon_inventory[i].enabled = false;
			Background_Icon[i].SetActive(false);
			button_inventory[i].target2 = null;
			button_inventory[i].functionName_target2 = null;
			button_inventory[i].passString = false;
			button_inventory[i].passInt = false;
			button_inventory[i].passVector2 = false;
			button_inventory[i].stringParameter = null;
			button_inventory[i].intParameter = 0;
			button_inventory[i].vector2Parameter = new Vector2(0,0);
			button_inventory[i].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Only acts on a locked item. Each requirement not set to -1 counts, and it is met when the
	/// PlayerPrefs "level" or "acvnum" value reaches it. The item unlocks when all counted
	/// requirements are met, so an item with both set to -1 unlocks (0 of 0). Example: level 5
	/// required, achievements -1, stored level 7 → 1 of 1 met → unlocked.
	/// </summary>
	void CheckItemUnlock(int index) {
		if (!MainScript.InventoryList[index].GetUnlockItem()) {
			int requirementNumber = 0;
			int requirementMeetNumber = 0;
			if (MainScript.InventoryList[index].GetReqLvToUnlock() != -1) {
				requirementNumber++;
				int currentLevel = PlayerPrefs.GetInt ("level");
				if (currentLevel >= MainScript.InventoryList[index].GetReqLvToUnlock()) {
					requirementMeetNumber++;
				}
			}
			
			if (MainScript.InventoryList[index].GetReqAchievementToUnlock() != -1) {
				requirementNumber++;
				int currentAchievement = PlayerPrefs.GetInt ("acvnum");
				if (currentAchievement >= MainScript.InventoryList[index].GetReqAchievementToUnlock ()) {
					requirementMeetNumber++;
				}
			}
			
			if (requirementMeetNumber == requirementNumber) {
				print ("Item Unlock");
				MainScript.InventoryList[index].SetUnlockItem(true);
			}
		}
	}
	
	/// <summary>
	/// Maps the clicked checkbox's name to a league page from 0 to 6 and scrolls the league panel.
	/// The panel moves left by the same amount its clip centre moves right, which keeps the visible
	/// window fixed on screen while the tabs slide. Example: "3_EnglishLeague" gives position x =
	/// -340 and clip x = 340. An unknown name leaves the page unchanged.
	/// </summary>
	void LeagueChange () {
		int previousLeague = mCurrentPageLeague;
		if (UICheckbox.current.name == "1_Other") {
			mCurrentPageLeague = 0;
			
			mPanelGroupTeam.gameObject.transform.localPosition = new Vector3 (0, mPanelGroupTeam.gameObject.transform.localPosition.y, 0);
			mPanelGroupTeam.clipRange = new Vector4 (0, 0, mPanelGroupTeam.clipRange.z, mPanelGroupTeam.clipRange.w);
		} else {
			if (UICheckbox.current.name == "2_WorldCup") {
				mCurrentPageLeague = 1;
				
				mPanelGroupTeam.gameObject.transform.localPosition = new Vector3 (-60, mPanelGroupTeam.gameObject.transform.localPosition.y, 0);
				mPanelGroupTeam.clipRange = new Vector4 (60, 0, mPanelGroupTeam.clipRange.z, mPanelGroupTeam.clipRange.w);
			} else if (UICheckbox.current.name == "3_EnglishLeague") {
				mCurrentPageLeague = 2;
				
				mPanelGroupTeam.gameObject.transform.localPosition = new Vector3 (-340, mPanelGroupTeam.gameObject.transform.localPosition.y, 0);
				mPanelGroupTeam.clipRange = new Vector4 (340, 0, mPanelGroupTeam.clipRange.z, mPanelGroupTeam.clipRange.w);
			} else if (UICheckbox.current.name == "4_SpanishLeague") {
				mCurrentPageLeague = 3;
				
				mPanelGroupTeam.gameObject.transform.localPosition = new Vector3 (-620, mPanelGroupTeam.gameObject.transform.localPosition.y, 0);
				mPanelGroupTeam.clipRange = new Vector4 (620, 0, mPanelGroupTeam.clipRange.z, mPanelGroupTeam.clipRange.w);
			} else if (UICheckbox.current.name == "5_ItalyLeague") {
				mCurrentPageLeague = 4;
				
				mPanelGroupTeam.gameObject.transform.localPosition = new Vector3 (-900, mPanelGroupTeam.gameObject.transform.localPosition.y, 0);
				mPanelGroupTeam.clipRange = new Vector4 (900, 0, mPanelGroupTeam.clipRange.z, mPanelGroupTeam.clipRange.w);
			} else if (UICheckbox.current.name == "6_FranceLeague") {
				mCurrentPageLeague = 5;
				
				mPanelGroupTeam.gameObject.transform.localPosition = new Vector3 (-1180, mPanelGroupTeam.gameObject.transform.localPosition.y, 0);
				mPanelGroupTeam.clipRange = new Vector4 (1180, 0, mPanelGroupTeam.clipRange.z, mPanelGroupTeam.clipRange.w);
			} else if (UICheckbox.current.name == "7_GermanLeague") {
				mCurrentPageLeague = 6;
				
				mPanelGroupTeam.gameObject.transform.localPosition = new Vector3 (-1240, mPanelGroupTeam.gameObject.transform.localPosition.y, 0);
				mPanelGroupTeam.clipRange = new Vector4 (1240, 0, mPanelGroupTeam.clipRange.z, mPanelGroupTeam.clipRange.w);
			}
		}
		
		// Redraws only when the page actually changed, and only for the checked item category. The
		// set category (entry 0) redraws nothing.
		if (previousLeague != mCurrentPageLeague) {
			if (mCheckTypeItem[0].isChecked == true && mCheckTypeItem[0].name == "1.ButtonSet") {
			} else if (mCheckTypeItem[1].isChecked == true && mCheckTypeItem[1].name == "2.ButtonShirt") {
				ShowJerseyTopItem ();
			} else if (mCheckTypeItem[2].isChecked == true && mCheckTypeItem[2].name == "3.ButtonShort") {
				ShowJerseyBottomItem ();
			} else if (mCheckTypeItem[3].isChecked == true && mCheckTypeItem[3].name == "4.ButtonSocks") {
				ShowSocksItem ();
			} else if (mCheckTypeItem[4].isChecked == true && mCheckTypeItem[4].name == "5.ButtonShoes") {
				ShowShoesItem ();
			}
		}
	}
	
	/// <summary>
	/// Fits a width and height into the given box while keeping the aspect ratio. It scales by the
	/// smaller of the two box-to-size ratios, whether that shrinks or enlarges. Example: 210 by 105
	/// into 105 by 105 gives ratios 0.5 and 1, so the result is 105 by 52.5. 50 by 25 gives ratios
	/// 2.1 and 4.2, also ending at 105 by 52.5. A size equal to the box is returned unchanged, and
	/// z is always 1.
	/// </summary>
	public Vector3 ScaleImage (float NewWidth, float NewHeight, float mMaxWidthImage, float mMaxHeightImage)
	{
			float approx_ratio;
			if (NewWidth > mMaxWidthImage || NewHeight > mMaxHeightImage)
			{
				if (mMaxWidthImage / NewWidth < mMaxHeightImage / NewHeight) {
				approx_ratio = mMaxWidthImage / NewWidth;
			} else {
				approx_ratio = mMaxHeightImage / NewHeight;
			}
			NewWidth *= approx_ratio;
			NewHeight *= approx_ratio;
			} else if (NewWidth < mMaxWidthImage || NewHeight < mMaxHeightImage) {
				if (mMaxWidthImage / NewWidth < mMaxHeightImage / NewHeight) {
				approx_ratio = mMaxWidthImage / NewWidth;
			} else {
				approx_ratio = mMaxHeightImage / NewHeight;
			}
			NewWidth *= approx_ratio;
			NewHeight *= approx_ratio;
		}
			return new Vector3(NewWidth, NewHeight, 1);
	}
}
