using UnityEngine;

public class Header_SidebarButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Needs an object named "Anchor" holding a Main component, otherwise this throws.
	/// </summary>
	public void ShowSidebar(){
        GameObject.Find("Anchor").GetComponent<Main>().DisplaySidebar();
	}
}
