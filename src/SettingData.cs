/*
 * Serializable store of user settings: an update frequency string and three on/off flags, for the
 * juggling tutorial, the Pik tutorial and automatic sharing.
 */
using UnityEngine;
using System;

[Serializable]
public class SettingData {

	string mUpdateFrequency;
	bool mJugglingTutorial,mPikTutorial,mShareFBAutomaticly;

	public SettingData(){
		// New settings have all three flags on, and the update frequency stays null until
		// SetUpdateFrequency is called.
		mJugglingTutorial = true;
		mShareFBAutomaticly = true;
		mPikTutorial = true;
	}

	public string GetUpdateFrequency(){
		return mUpdateFrequency;
	}
	public bool GetJugglingTutorial(){
		return mJugglingTutorial;
	}
	public bool GetShareFBAutomaticly(){
		return mShareFBAutomaticly;
	}
	public bool GetPikTutorial(){
		return mPikTutorial;
	}
	
	public void SetUpdateFrequency(string update){
		mUpdateFrequency = update;
	}
	public void SetJugglingTutorial(bool juggle){
		mJugglingTutorial = juggle;
	}
	public void SetPikTutorial(bool pik){
		mPikTutorial = pik;
	}
	public void SetShareFBAutomaticly(bool share){
		mShareFBAutomaticly = share;
	}

}
