using UnityEngine;

public class Sidebar_WorldCup : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	

  /// <summary>
  /// Switches Main to the World Cup scene.
  /// </summary>
  private void SwitchToWorldCup() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_WORLD_CUP);        
    	
	}
	
}
