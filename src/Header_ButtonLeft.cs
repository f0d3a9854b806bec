using UnityEngine;

public class Header_ButtonLeft : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// NGUI sends "IsClicked" by message name, so renaming this method stops taps arriving.
	/// </summary>
	void IsClicked(){
        GameObject.Find("Anchor").GetComponent<Main>().ButtonLeftClicked();
    }
}
