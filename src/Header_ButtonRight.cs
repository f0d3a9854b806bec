using UnityEngine;

public class Header_ButtonRight : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Invoked by name through NGUI messaging; it needs an "Anchor" object carrying Main.
	/// </summary>
	void IsClicked(){
        GameObject.Find("Anchor").GetComponent<Main>().ButtonRightClicked();
	}
}
