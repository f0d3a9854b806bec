/*
 * Removes the popup's whole GameObject when it receives the clicked message.
 */
using UnityEngine;

public class PopUp_Content : MonoBehaviour {

	public UILabel		mOK_ButtonText;
	public UILabel		mCANCEL_ButtonText;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
    
	}
    
	
	void clicked()
    {
	    
		Destroy(this.gameObject);

	}
}
