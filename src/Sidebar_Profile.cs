using UnityEngine;

public class Sidebar_Profile : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
	   /// <summary>
	   /// Switches Main to the profile scene.
	   /// </summary>
	   private void SwitchToProfile() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_PROFILE);        
    	
	}

}
