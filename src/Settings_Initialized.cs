/*
 * Binds the settings screen controls to Main's stored settings. Start copies three stored flags
 * into checkboxes and maps Main's update frequency onto the slider. Update writes every checkbox
 * state back on each frame, and OnSliderChange converts the slider back to seconds, applies the
 * value to Main and saves it.
 */
using UnityEngine;

public class Settings_Initialized : MonoBehaviour
{

	UICheckbox mShareFbOnOff;
	UICheckbox mJungglingOnOff;
	UICheckbox mPikingOnOff;
	Main mMain;
	
	UISlider mSliderFrq;
	UILabel mLabelSec;
	
	float mFreqRate;
			
	// Use this for initialization
	void Start()
	{        
		mMain = GameObject.Find("Anchor").GetComponent<Main>();
		
		// -- Share FB	
		mShareFbOnOff = GameObject.Find("Checkbox - ShareFB").GetComponent<UICheckbox>();	
		mShareFbOnOff.isChecked = mMain.DataSetting.GetShareFBAutomaticly();
		
		
		// -- Jungling Tutorial
		mJungglingOnOff = GameObject.Find("Juggling Tutorial").GetComponent<UICheckbox>();	
		mJungglingOnOff.isChecked = mMain.DataSetting.GetJugglingTutorial();
		
		
		// -- Piking Tutorial
		mPikingOnOff = GameObject.Find("Pik Tutorial").GetComponent<UICheckbox>();	
		mPikingOnOff.isChecked = mMain.DataSetting.GetPikTutorial();
		
		
		// --- Slider Freq	
		mSliderFrq = GameObject.Find("Slider_Frq").GetComponent<UISlider>();
		mLabelSec  = GameObject.Find("Freq_sec").GetComponent<UILabel>();
	
		
		// With radioButtonRoot set to null, these two checkboxes toggle on their own rather than
		// as a radio group.
		mShareFbOnOff.radioButtonRoot = null;
		mJungglingOnOff.radioButtonRoot = null;
		
		mFreqRate = mMain.mUpdateFreqTime;	
		
		// to calculate from sec to slider value	
		// slider value = (F - 15)  /  150			
		mSliderFrq.sliderValue = ((mFreqRate-15)/150);
		
		
	}	
	
	// Update is called once per frame
	void Update()
	{		
		
		// Each flag is written on every frame, not only on change, so DataSetting keeps in step
		// with the checkboxes while this screen runs.
		if(mShareFbOnOff.isChecked)
		{	
			mMain.DataSetting.SetShareFBAutomaticly(true);	
		}
		else if( !mShareFbOnOff.isChecked)
		{	
			mMain.DataSetting.SetShareFBAutomaticly(false);	
		}
		
		if(mJungglingOnOff.isChecked)
		{	
			mMain.DataSetting.SetJugglingTutorial(true);	
		}
		else if( !mJungglingOnOff.isChecked )
		{	
			mMain.DataSetting.SetJugglingTutorial(false);	
		}
		
		if(mPikingOnOff.isChecked)
		{	
			mMain.DataSetting.SetPikTutorial(true);	
		}
		else if( !mPikingOnOff.isChecked )
		{	
			mMain.DataSetting.SetPikTutorial(false);	
		}
		
	}
	
	
	void OnSliderChange(float val) {                             			
		
		// convert to real time frequency
		// sec = S x 150 + 15  where total fixed time is (15-165)
		mFreqRate = mSliderFrq.sliderValue * 150 + 15;
			
		mLabelSec.text = mFreqRate.ToString();
		
			mMain.SetFrequencyTime(mFreqRate);
			mMain.SaveStringData(mFreqRate.ToString());
		
	}
	
	
	/// <summary>
	/// Opens the native email composer with a fixed recipient, subject and body.
	/// </summary>
	void contactus(){
	NativeToolbox.MessagingKit.ShowEmailComposer("feedback@scoresapp.example", string.Empty, string.Empty, "Feedback", "Ini Bodynya", string.Empty);	
	}
}
