using UnityEngine;

public class UITopHeaderConnectDragable : MonoBehaviour {
	
	private float mPosDrag;
	public GameObject TargetPanel;
	public float mDiff;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// mDiff divides the panel offset, so a value of 2 moves this header at half the panel's
		// speed; zero must be avoided.
		mPosDrag = TargetPanel.transform.localPosition.x/mDiff;
		transform.localPosition	= new Vector3(mPosDrag, transform.localPosition.y,transform.localPosition.z);
	}
	
	
}
