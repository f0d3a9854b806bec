/*
 * Stores a row's index; Clicked passes it to Main and saves it as matchid, then opens the
 * head-to-head scene.
 */
using UnityEngine;

public class Schedules_Content : MonoBehaviour {

    int mIndexNumber;
    GameObject mAnchorMain;

    public Schedules_Content (){
    }

    public int GetIndexNumber(){
        return mIndexNumber;
    }
    public void SetIndexNumber(int index){
        mIndexNumber = index;
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Clicked() {
       
        GameObject.Find("Anchor").GetComponent<Main>().SetIndexHelper(mIndexNumber);
        print(GameObject.Find("Anchor").GetComponent<Main>().GetIndexHelper());
        print("index ke "+mIndexNumber);       
        // Saved as a string, so index 7 becomes "7"; it is written before the switch so the next
        // scene's Start can read it.
        PlayerPrefs.SetString("matchid", "" + mIndexNumber);
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_HEAD2HEAD);
    }
}
