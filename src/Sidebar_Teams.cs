using UnityEngine;

public class Sidebar_Teams : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	   /// <summary>
	   /// Switches Main to the teams scene.
	   /// </summary>
	   private void SwitchToTeams() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_TEAMS);        
    	
	}
	
}
