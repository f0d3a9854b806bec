/*
 * Tracks whether the object moved down since the previous frame by comparing its y position in
 * each Update; other scripts read the result through getFlagDownDirection.
 */
using UnityEngine;

public class BallDirection : MonoBehaviour {
	private float mPrevYPosition;
	private bool mFlagDownDirection;
	
	// Use this for initialization
	void Start () {
		this.mPrevYPosition = this.transform.position.y;
		this.mFlagDownDirection = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Equal heights count as not moving down.
		if( this.mPrevYPosition > this.transform.position.y ) mFlagDownDirection = true;
		else mFlagDownDirection = false;
		this.mPrevYPosition = this.transform.position.y;
	}
	
	public bool getFlagDownDirection() {
		return this.mFlagDownDirection;
	}
	
	void OnTriggerEnter(Collider other)
    {
      print("trigger");
    }
}
