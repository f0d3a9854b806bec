/*
 * Requires a UIRoot on the same object and caches it in Awake; targetHeight defaults to 720.
 */
using UnityEngine;

[RequireComponent(typeof(UIRoot))]
public class UIRootAdjustment : MonoBehaviour {

	// Public
	public int 		targetHeight = 720;
	
	// Private
	private UIRoot 	mRoot;

	// Use this for initialization
	void Awake () {
	
		mRoot = GetComponent<UIRoot>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Screen.width > Screen.height)
		{
		}
	}
}
