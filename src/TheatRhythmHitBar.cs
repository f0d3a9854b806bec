/*
 * Builds a hit bar under a new root object: a background strip and a smaller hit-bar image, both
 * parented to that root.
 */
using UnityEngine;

public class TheatRhythmHitBar
{
	GameObject mRoot;
		
	UtopiaUIImage mBackground;
	UtopiaUIImage mHitBar;

	public TheatRhythmHitBar(Texture2D bgTex, Texture2D hitBarTex, int layer)	
	{
		mRoot = new GameObject("HitBarRoot");
		
		//background
		mBackground = new UtopiaUIImage("Background", bgTex, new Vector3(0.0f, 0.1f, 0.0f), new Vector3(1.0f, 0.3f, 1.0f), layer);
		mBackground.GetObject().transform.parent = mRoot.transform;
		
		//hit bar
		mHitBar = new UtopiaUIImage("Hit Bar", hitBarTex, new Vector3(0.75f, 0.1f, 2.0f), new Vector3(0.15f, 0.15f, 1.0f), layer);
		mHitBar.GetObject().transform.parent = mRoot.transform;
		// Only the local y is reset, to 0.75, which lies inside the 0.72 to 0.78 band that note
		// input checks.
		mHitBar.GetObject().transform.localPosition = new Vector3(mHitBar.GetObject().transform.localPosition.x, 0.75f, mHitBar.GetObject().transform.localPosition.z); 
	}
	
}
