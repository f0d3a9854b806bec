using UnityEngine;

public class Sidebar_Schedules : MonoBehaviour {
	
		// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	  /// <summary>
	  /// Switches Main to the schedules scene.
	  /// </summary>
	  private void SwitchToSchedules() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_SCHEDULES);        
    	
	}
	
}
