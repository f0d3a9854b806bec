/*
 * Makes the Tutorial_Ball object blink in a repeating double-flash rhythm, driven by a countdown
 * that each frame's time is subtracted from.
 */
using UnityEngine;

public class DoubleTapToJuggling : MonoBehaviour {

	GameObject mBall;
	float mNum,mNums;
	int mCounter;
	bool mDoubleTap;

	// Use this for initialization
	void Start () {
		mDoubleTap =true;
		mCounter = 0;
		mNum = 0;
		mBall = GameObject.Find("Tutorial_Ball");
	}
	
	// Update is called once per frame
	void Update () {

		mNum -= Time.deltaTime;
	
		if(mNum <= 0 && mDoubleTap){
			mBall.SetActive(false);	
			mDoubleTap = false;
			mNum = 0.15f;

		}else if(mNum <= 0 && !mDoubleTap){
			mBall.SetActive(true);
			mDoubleTap = true;
			mNum = 0.15f;
			// Trace starting from mNum 0: hide, wait 0.15s, show, wait 0.15s, hide, wait 0.15s,
			// show, then pause 1s before the pattern repeats.
			mCounter++;
			if(mCounter >= 2){
				mNum = 1.0f;  
				mCounter = 0;
			}
		}
	}
}
