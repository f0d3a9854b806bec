using UnityEngine;

public class Sidebar_Competition : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
	  /// <summary>
	  /// Switches Main to the competition scene.
	  /// </summary>
	  private void SwitchToCompetition() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_COMPETITION);        
    	
	}
	
}
