/*
 * Drives the app's navigation between full-screen panels, the shared header and sidebar buttons,
 * the pop-up prefabs, and saving and loading data on disk. SwitchScene builds the new panel from a
 * Resources prefab and sets up the header for it, then destroys the old panel. The header buttons
 * and CancelButtonClicked act on whatever mActiveScene is, and use the mHeaderButtonLeftActive and
 * mHeaderButtonRightActive flags to remember what they have toggled. Team data and settings are
 * stored with BinaryFormatter, and a free-form settings string is stored as plain text. File paths
 * exist only on Android and in the Windows editor; on any other platform saves and loads do
 * nothing and report failure.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

public partial class Main : MonoBehaviour
{
	/// <summary>
	/// Replaces the current panel with the one for the given scene. Asking for the scene that is
	/// already active does nothing, so a panel is never rebuilt in place.
	/// </summary>
	public void SwitchScene(SceneName scene)
	{
		if(mActiveScene == scene)
			return;

		// The games and friends scenes need a logged-in user. A stored "userid" of exactly "0"
		// blocks them: a pop-up offers login through GoToLoginPage, and the current scene stays as
		// it is.
		if(scene == SceneName.SCENE_GAMES || scene == SceneName.SCENE_FRIENDS) {
			string user_id = PlayerPrefs.GetString("userid");
			if(string.Compare(user_id, "0") == 0) {
				DisplaySidebar();
				PopUp("You have to login to your Facebook account firsts to use this feature.", this.gameObject, "GoToLoginPage");
				return;
			}
		}
		if(mDisplaySidebar) {
			DisplaySidebar();
		}
		// Leaving the profile scene sets mFlagPlay. This runs before mActiveScene is overwritten,
		// so it still sees the scene being left.
		if(mActiveScene == SceneName.SCENE_PROFILE)
			mFlagPlay = true;

		// The outgoing panel is renamed so it can't be confused with the new one, which takes the
		// name "PanelActive", while both exist until the Destroy below.
		mActiveObject.name = "PanelToDelete";
		mActiveScene = scene;
		// Loading is turned on here and is not turned off anywhere in this method.
		SetLoading(true);

		// Each case spawns its prefab at this object's position, parents it under this transform,
		// and resets its local position and scale. Then it sets the sidebar button, the header
		// text and the header buttons for that scene. Any header call a case skips keeps its value
		// from the previous scene.
		switch(scene)
		{
		case SceneName.SCENE_SCHEDULES:
			mPassiveObject = Instantiate(Resources.Load("Schedules/PrefabSchedules_Object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.7f, 1.7f, 1.0f);	
			showSidebarButton(true);
			showHeaderPlusButton(false);

			SetHeaderText("Matches");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(true);
			DisplayButtonRight(true);

			// The left header flag copies the new schedules panel's live-only setting.
			// ButtonLeftClicked and CancelButtonClicked can then toggle from the right starting
			// state.
			mHeaderButtonLeftActive = false;
			if(mPassiveObject != null) {
				Schedules_Created sc = mPassiveObject.GetComponent<Schedules_Created>();
				if(sc != null) {
					mHeaderButtonLeftActive = sc.IsShowLiveOnly();
				}
			}
			mHeaderButtonRightActive = false;
			break;
		
		// Uses the same prefab as the schedules scene but leaves both header flags unchanged.
		case SceneName.SCENE_WORLD_CUP:
			mPassiveObject = Instantiate(Resources.Load("Schedules/PrefabSchedules_Object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.7f, 1.7f, 1.0f);	
			showSidebarButton(true);
			showHeaderPlusButton(false);

			SetHeaderText("World Cup");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(true);
			DisplayButtonRight(true);
			break;
		
		case SceneName.SCENE_NEWS:
			mPassiveObject = Instantiate(Resources.Load("News/PrefabNews_Headline"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);	
			showSidebarButton(true);

			SetHeaderText("News");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;
		
		case SceneName.SCENE_SUB_HEADLINE:
			mPassiveObject = Instantiate(Resources.Load("News/Prefab_SubHeadline"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);	
			showSidebarButton(false);

			SetHeaderText("Headline");	
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;
		
		case SceneName.SCENE_SUB_NEWS:
			mPassiveObject = Instantiate(Resources.Load("News/Prefab_SubNews"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);	
			showSidebarButton(false);

			SetHeaderText("News");	
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;
		
		case SceneName.SCENE_COMPETITION:
			mPassiveObject = Instantiate(Resources.Load("Competition/PrefabCompetition_Object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			showSidebarButton(true);

			SetHeaderText("Competition");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(true);
			DisplayButtonRight(true);
			showHeaderPlusButton(false);
			break;
		// Before the profile panel is built, the 3D model's tween and the ball animation are
		// stopped. The character then plays "Invite_Play" and the model is turned back to zero
		// rotation over 0.2 seconds and placed at (0, 1, 0).
		case SceneName.SCENE_PROFILE:
			iTween.Stop(mModel3D);
			mBall.animation.Stop();
			mCharacter.animation.Play("Invite_Play");

			mBall.SetActive(true);
			mCharacter.SetActive(true);
			iTween.RotateTo(mModel3D, new Vector3(0f, 0f, 0f), 0.2f);

			mModel3D.transform.localPosition = new Vector3(0f, 1f, 0f);

			mPassiveObject = Instantiate(Resources.Load("Profile/PrefabProfile_Object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			// The profile component is cached in mProfileUI for later use.
			mProfileUI = mPassiveObject.GetComponent<Profile_Created>();
			showSidebarButton(true);

			SetHeaderText("Profile");
			DisplayHeaderProfile(false);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;
		
		case SceneName.SCENE_GAMES:
			mPassiveObject = Instantiate(Resources.Load("Games/PanelSubQuizGame"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);	
			showSidebarButton(true);

			SetHeaderText("Quiz Game");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			// SetIsOnce(true) is called for both quiz-game scenes, which share this prefab.
			SetIsOnce(true);
			showHeaderPlusButton(false);
			break;
		
		case SceneName.SCENE_TEAMS:
			mPassiveObject = Instantiate(Resources.Load("Teams/PrefabTeams_Object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(true);

			SetHeaderText("Teams");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(true);
			DisplayButtonRight(true);
			showHeaderPlusButton(true);
			break;

		case SceneName.SCENE_SETTINGS:
			mPassiveObject = Instantiate(Resources.Load("Settings/PrefabSettings_Object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 2);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(true);

			SetHeaderText("Settings");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;

		// SCENE_HEAD2HEAD and SCENE_HEAD2HEADFIXTURES load the same prefab with the same header
		// setup.
		case SceneName.SCENE_HEAD2HEAD:
			mPassiveObject = Instantiate(Resources.Load("Schedules/PanelSchedulesHead4"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 2);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(false);

			SetHeaderText("Match Info");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;
		
		case SceneName.SCENE_SUB_COMPETITION:
			mPassiveObject = Instantiate(Resources.Load("Competition/sub/Prefab_SubCompetition_object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(false);

			SetHeaderText("League Name");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;

		case SceneName.SCENE_QUIZ_GAMES:
			mPassiveObject = Instantiate(Resources.Load("Games/PanelSubQuizGame"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);	
			showSidebarButton(false);

			SetHeaderText("Quiz Game");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			SetIsOnce(true);
			showHeaderPlusButton(false);
			break;
		
		// Friends never calls showHeaderPlusButton, so the right header icon stays as the previous
		// scene left it.
		case SceneName.SCENE_FRIENDS:
			mPassiveObject = Instantiate(Resources.Load("Friends/Panel_Friend"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(true);

			SetHeaderText("Friend");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			break;

		// Add Teams is placed 300 units up and sets neither the header profile nor the right
		// button, so those keep their earlier state.
		case SceneName.SCENE_ADD_TEAMS:
			mPassiveObject = Instantiate(Resources.Load("Teams/PrefabTeams_AddTeamCountry_Object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 300f, 0);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(false);

			SetHeaderText("Add Teams");
			DisplayButtonLeft(false);
			showHeaderPlusButton(false);
			break;

		case SceneName.SCENE_SUB_TEAMS:
			mPassiveObject = Instantiate(Resources.Load("Teams/Sub/Prefab_SubTeams_object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(false);

			SetHeaderText("League Name");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;

		// This case sets no header text, so the title from the previous scene stays visible.
		case SceneName.SCENE_ADD_TEAMS_LEAGUE:
			mPassiveObject = Instantiate(Resources.Load("Teams/PrefabTeams_AddLeagueTeam_Object"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(-341.5f, 0f, 0f);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(false);

			DisplayButtonLeft(false);
			showHeaderPlusButton(false);
			break;

		case SceneName.SCENE_HISTORY:
			mPassiveObject = Instantiate(Resources.Load("Profile/Sub/Panel_History"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(false);

			SetHeaderText("History");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;
		
		case SceneName.SCENE_HEAD2HEADFIXTURES:
			mPassiveObject = Instantiate(Resources.Load("Schedules/PanelSchedulesHead4"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 2);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(false);

			SetHeaderText("Match Info");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;

		case SceneName.SCENE_MORE:
			mPassiveObject = Instantiate(Resources.Load("More/PanelMore"), transform.position, transform.rotation) as GameObject;	
			mPassiveObject.transform.parent = transform;
			mPassiveObject.transform.localPosition = new Vector3(0, 0, 0);
			mPassiveObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);	
			showSidebarButton(true);

			SetHeaderText("More");
			DisplayHeaderProfile(true);
			DisplayButtonLeft(false);
			DisplayButtonRight(false);
			showHeaderPlusButton(false);
			break;
		}	

		// The swap happens only after the new panel is fully set up. The old panel and any header
		// drop-down are destroyed, and the new panel becomes mActiveObject.
		mPassiveObject.name = "PanelActive";
		Destroy(mActiveObject);
		Destroy(mHeaderSpawnedObjectButton);
		mActiveObject = mPassiveObject;
	}

	/// <summary>
	/// true shows the sidebar (menu) look: a 100×80 header sprite with its icon visible. false
	/// shows a 34.5×44 back arrow with the icon hidden.
	/// </summary>
	public void showSidebarButton(bool yes) {
		if(yes) {
			SidebarButton.spriteName = "SS_Button_Header_UP_v02";
			SidebarButton.gameObject.transform.localScale = new Vector3(100f, 80f, 1f);
			SidebarIcon.gameObject.SetActive(true);
		} else {
			SidebarButton.spriteName = "SS_Icons_BackArrow";
			SidebarButton.gameObject.transform.localScale = new Vector3(34.5f, 44f, 1f);
			SidebarIcon.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// true puts the plus icon on the right header button. false brings back the settings icon, but
	/// only while that button's object is active; if it is hidden, the sprite is left alone.
	/// </summary>
	public void showHeaderPlusButton(bool yes) {
		if(yes) {
			UISlicedSprite sprite = mIconButtonR.GetComponent<UISlicedSprite>();
			sprite.spriteName =  "SS_Icon_Plus_v02";
		} else if(mHeaderObjectButtonR.activeSelf) {
			UISlicedSprite sprite = mIconButtonR.GetComponent<UISlicedSprite>();
			sprite.spriteName =  "SS_Icon_Settings_v02";
		}
	}

	/// <summary>
	/// Only the schedules scene reacts. It flips the panel's live-only filter and stores the new
	/// value in mHeaderButtonLeftActive. Every other listed scene ignores the click.
	/// </summary>
	public void ButtonLeftClicked()
	{
		switch (mActiveScene)
		{
		case SceneName.SCENE_SCHEDULES:
			if(mActiveObject != null) {
				Schedules_Created sc = mActiveObject.GetComponent<Schedules_Created>();
				if(sc != null) {
					bool isShow = sc.IsShowLiveOnly();
					sc.SetShowLiveOnly(!isShow);
					mHeaderButtonLeftActive = !isShow;
				}
			}
			break;
		
		case SceneName.SCENE_NEWS:
			break;
		
		case SceneName.SCENE_SUB_NEWS:
			break;
		
		case SceneName.SCENE_COMPETITION:
			break;

		case SceneName.SCENE_PROFILE:
			break;
		
		case SceneName.SCENE_GAMES:
			break;

		case SceneName.SCENE_TEAMS:
			break;

		case SceneName.SCENE_SETTINGS:
			break;
		}
	}

	public void ButtonRightClicked()
	{
		// The flag is flipped before the scene is checked, so it toggles on every click, even in
		// scenes that do nothing with it.
		mHeaderButtonRightActive = !mHeaderButtonRightActive;

		switch (mActiveScene)
		{
		// In schedules the flag decides whether the header drop-down is open. Turning it on first
		// destroys any old drop-down, then spawns a new one at (250, 400, -7) with scale (0.3,
		// 0.25, 1). Turning it off destroys it.
		case SceneName.SCENE_SCHEDULES:
			if(mActiveObject != null) {
				if(mHeaderButtonRightActive) {
					Destroy(mHeaderSpawnedObjectButton);
					mHeaderSpawnedObjectButton = Instantiate(Resources.Load("Schedules/PrefabSchedules_Header")) as GameObject;
					mHeaderSpawnedObjectButton.name = "Header_Settings";
					mHeaderSpawnedObjectButton.transform.parent = transform;
					mHeaderSpawnedObjectButton.transform.localPosition = UtopiaHelper.SetVector(250, 400, -7);
					mHeaderSpawnedObjectButton.transform.localScale = UtopiaHelper.SetVector(0.3f, 0.25f, 1f);
				} else {
					Destroy(mHeaderSpawnedObjectButton);
				}
			}
			break;
		
		// News reloads only on clicks that set the flag to true, so the reload happens on every
		// other click. First click: flag true, reload. Second click: flag false, nothing happens.
		case SceneName.SCENE_NEWS:
			if(mActiveObject != null && mHeaderButtonRightActive) {
				News_Created nc = mActiveObject.GetComponent<News_Created>();
				nc.ReloadNews();
			}
			break;
		
		case SceneName.SCENE_SUB_NEWS:
			break;
		
		case SceneName.SCENE_COMPETITION:
			break;
		
		case SceneName.SCENE_PROFILE:
			break;
		
		case SceneName.SCENE_GAMES:
			break;
		
		// Teams opens Add Teams, and that scene switch also destroys any header drop-down. The
		// flag is then reset so the next click starts from false again.
		case SceneName.SCENE_TEAMS:
			SwitchScene(SceneName.SCENE_ADD_TEAMS);
			mHeaderButtonRightActive = false;
			break;

		case SceneName.SCENE_SETTINGS:
			break;
		}
	}

	/// <summary>
	/// Undoes one thing per call, in a fixed order: the open sidebar first, then the left header
	/// toggle, then the right one. Because the click handlers toggle, calling one again reverses
	/// it. For example, with schedules' live-only filter on, cancel turns the filter off.
	/// </summary>
	public void CancelButtonClicked()
	{
		if(mDisplaySidebar) {
			DisplaySidebar();
			return;
		}

		if(mHeaderButtonLeftActive) {
			ButtonLeftClicked();
			return;
		}
		if(mHeaderButtonRightActive) {
			ButtonRightClicked();
			return;
		}
	}

	/// <summary>
	/// Spawns the tutorial board at a small fixed scale and position without a parent. It passes
	/// the text and the four numeric arguments unchanged to TutorialSwipeLeft.
	/// </summary>
	public void PopUpProf(string text, float xs, float ys, float xd, float hd)
	{
		GameObject newObj = (GameObject) Instantiate(Resources.Load("Shared/Prefab_Tutorial_Board"));
		newObj.transform.localScale = new Vector3(0.0015f, 0.0015f, 0.0015f);
		newObj.transform.localPosition = new Vector3(-0.23f, -0.38f, -2F);
		newObj.name = "PopUp_Notification";
		TutorialSwipeLeft tsl = newObj.GetComponent<TutorialSwipeLeft>();
		tsl.SetStringText(text);
		tsl.SetSwipe(xs, ys, xd, hd);
	}

	/// <summary>
	/// Spawns a simple notification showing the given text. When mObject is given, the
	/// "Image_Button" child is set to send FuncName to that object when pressed. Without mObject,
	/// no callback is set up here.
	/// </summary>
	public void PopUp(string text, GameObject mObject = null, string FuncName = null)
	{
		GameObject newObj = (GameObject) Instantiate(Resources.Load("Shared/Prefab_PopUpNotification"));
		newObj.transform.localScale = new Vector3(0.0015f, 0.0015f, 0.0015f);
		newObj.transform.localPosition = new Vector3(0f, 0f, -1.5F);

		if(mObject != null) {
			UIButtonMessageWithParameter UI_okey = newObj.transform.FindChild("Image_Button").GetComponent<UIButtonMessageWithParameter>();
			UI_okey.target2 = mObject;
			UI_okey.functionName_target2 = FuncName;
		}

		UILabel UI_text = newObj.transform.FindChild("Text_Notification").GetComponent<UILabel>();
		UI_text.text = text;
	}

	/// <summary>
	/// Spawns the tutorial prefab at z = -1 and hands the title, content and position straight to
	/// PikTutorial.InitialSet.
	/// </summary>
	public void ShowPikTutorial(string title, string content, float pos)
	{
		GameObject newObj = (GameObject) Instantiate(Resources.Load("Shared/Prefab_PikTutorial"));
		newObj.transform.localScale = new Vector3(0.0015f, 0.0015f, 0.0015f);
		newObj.transform.localPosition = new Vector3(0f, 0f, -1F);
		newObj.name = "Pik_Tutorial";
		PikTutorial pt = newObj.GetComponent<PikTutorial>();
		pt.InitialSet(title, content, pos);
	}

	/// <summary>
	/// Spawns a two-option pop-up, 0.5 units lower when pos_bottom is true. A button label is
	/// replaced only when a non-empty string is given; otherwise the prefab's own label stays. The
	/// callback is set up on "Option_1".
	/// </summary>
	public void PopUpCallBack(string text, GameObject mObject, string FuncName, string OKLabel, string CANCELLabel, bool pos_bottom)
	{
		GameObject newObj = (GameObject) Instantiate(Resources.Load("Shared/Prefab_PopUpWCallBack"));
		newObj.transform.localScale = new Vector3(0.0015f, 0.0015f, 0.0015f);
		if(pos_bottom) {
			newObj.transform.localPosition = new Vector3(0f, -0.5f, -0.5F);
		} else {
			newObj.transform.localPosition = new Vector3(0f, 0f, -0.5F);
		}

		PopUp_Content pc = newObj.GetComponent<PopUp_Content>();
		if(OKLabel != null && !string.IsNullOrEmpty(OKLabel)) {
			pc.mOK_ButtonText.text = OKLabel;
		}
		if(CANCELLabel != null && !string.IsNullOrEmpty(CANCELLabel)) {
			pc.mCANCEL_ButtonText.text = CANCELLabel;
		}

		if(mObject != null) {
			UIButtonMessageWithParameter UI_okey = newObj.transform.FindChild("Option_1").GetComponent<UIButtonMessageWithParameter>();
			UI_okey.target2 = mObject;
			UI_okey.functionName_target2 = FuncName;
		}
		
		UILabel UI_text = newObj.transform.FindChild("Text_Notification").GetComponent<UILabel>();
		UI_text.text = text;
	}

	/// <summary>
	/// Goes through SwitchScene, so the login check applies, and nothing happens if the games scene
	/// is already active.
	/// </summary>
	public void BackToGameMenu()
	{
		SwitchScene(SceneName.SCENE_GAMES);
	}

	/// <summary>
	/// Serializes TeamDataList with BinaryFormatter. FileMode.Create replaces any earlier file.
	/// Returns true after writing, or false when the platform has no path. Errors from opening or
	/// serializing are not caught and reach the caller.
	/// </summary>
	public bool SaveData()
	{
		string filePath = string.Empty;
		if(Application.platform == RuntimePlatform.Android) {
			filePath = Application.persistentDataPath + "/TeamData.txt";
		} else if(Application.platform == RuntimePlatform.WindowsEditor) {
			filePath = Application.dataPath + "/Resources/Teams/TeamData.txt";
		}
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		if(filePath != string.Empty) {
			using (Stream stream = File.Open(filePath, FileMode.Create)) {
				binaryFormatter.Serialize(stream, TeamDataList);
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Same pattern as SaveData, but for DataSetting in "Setting.txt". That file is separate from
	/// the "Settings.txt" used by SaveStringData.
	/// </summary>
	public bool SaveSettingData()
	{
		string filePath = string.Empty;
		if(Application.platform == RuntimePlatform.Android) {
			filePath = Application.persistentDataPath + "/Setting.txt";
		} else if(Application.platform == RuntimePlatform.WindowsEditor) {
			filePath = Application.dataPath + "/Resources/Teams/Setting.txt";
		}
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		if(filePath != string.Empty) {
			using (Stream stream = File.Open(filePath, FileMode.Create)) {
				binaryFormatter.Serialize(stream, DataSetting);
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Loads DataSetting only when the file exists and is not empty. In every other case it returns
	/// false and leaves DataSetting as it was.
	/// </summary>
	public bool LoadSettingData()
	{
		string filePath = string.Empty;
		if(Application.platform == RuntimePlatform.Android) {
			filePath = Application.persistentDataPath + "/Setting.txt";
		} else if(Application.platform == RuntimePlatform.WindowsEditor) {
			filePath = Application.dataPath + "/Resources/Teams/Setting.txt";
		}
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		if(filePath != string.Empty && File.Exists(filePath)) {
			using (Stream stream = File.Open(filePath, FileMode.Open)) {
				if(stream.Length > 0) {
					DataSetting = (SettingData) binaryFormatter.Deserialize(stream);
					return true;
				}
			}
		}
		
		return false;
	}

	/// <summary>
	/// Overwrites "Settings.txt" with the given text. When the platform has no path, nothing is
	/// written and the caller is not told.
	/// </summary>
	public void SaveStringData(string text)
	{
		string filePath = string.Empty;
		if(Application.platform == RuntimePlatform.Android) {
			filePath = Application.persistentDataPath + "/Settings.txt";
		} else if(Application.platform == RuntimePlatform.WindowsEditor) {
			filePath = Application.dataPath + "/Resources/Settings/Settings.txt";
		}
		if(filePath != string.Empty) {
			System.IO.File.WriteAllText(filePath, text);
		}
	}

	/// <summary>
	/// Returns the contents of "Settings.txt", or an empty string when the platform has no path or
	/// the file does not exist.
	/// </summary>
	public string GetStringData()
	{
		string filePath = string.Empty;
		string text = string.Empty;
		if(Application.platform == RuntimePlatform.Android) {
			filePath = Application.persistentDataPath + "/Settings.txt";
		} else if(Application.platform == RuntimePlatform.WindowsEditor) {
			filePath = Application.dataPath + "/Resources/Settings/Settings.txt";
		}
		if(filePath != string.Empty && File.Exists(filePath)) {
			text = System.IO.File.ReadAllText(filePath);
		}
		return text;
	}

	/// <summary>
	/// Replaces TeamDataList with the saved list when the file exists and is not empty; otherwise
	/// returns false and keeps the current list.
	/// </summary>
	public bool LoadData()
	{
		string filePath = string.Empty;
		if(Application.platform == RuntimePlatform.Android) {
			filePath = Application.persistentDataPath + "/TeamData.txt";
		} else if(Application.platform == RuntimePlatform.WindowsEditor) {
			filePath = Application.dataPath + "/Resources/Teams/TeamData.txt";
		}
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		if(filePath != string.Empty && File.Exists(filePath)) {
			using (Stream stream = File.Open(filePath, FileMode.Open)) {
				if(stream.Length > 0) {
					// Clear empties the current list object before the new list is assigned. Any
					// other reference to that object sees it empty, and if Deserialize throws, the
					// list has already been cleared.
					TeamDataList.Clear();
					TeamDataList = (List<TeamData>) binaryFormatter.Deserialize(stream);
					return true;
				}
			}
		}
		
		return false;
	}
}
