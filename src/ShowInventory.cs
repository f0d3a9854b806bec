using UnityEngine;

public class ShowInventory : MonoBehaviour {
	public GameObject mAnchor; //the anchor
	private Main ScriptMain;
	// Use this for initialization
	void Start () {
		if(mAnchor==null)
		{
			mAnchor = GameObject.Find("Anchor");
		}
		// With no anchor assigned, this depends on a scene object named "Anchor" existing when
		// Start runs.
		ScriptMain = mAnchor.GetComponent<Main>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
