/*
 * Keeps the loading screen up until the event, live table and statistic grids all report loaded,
 * polling them each frame and then calling SetLoading(false) on Main under Anchor.
 */
using UnityEngine;

public class H2H_Created : MonoBehaviour {

    bool EventCreated;
    bool LineUpCreated;
    bool LiveTableCreated;
    bool StatisticCreated;
    bool mIsInitialized;

    public H2H_Created (){
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (!mIsInitialized){
            EventCreated = GameObject.Find("UIGrid_Event").GetComponent<MainSchedule_Head>().IsEventLoaded();
            LiveTableCreated = GameObject.Find("UIGrid_LiveTable").GetComponent<MainSchedule_LiveTable>().IsLiveTableLoaded();
            StatisticCreated = GameObject.Find("UIGridStatistic").GetComponent<MainSchedule_Statistics>().IsStatisticLoaded();
        }
        // After mIsInitialized is set the polling above stops and the three flags keep their true
        // values.
        if (EventCreated && LiveTableCreated && StatisticCreated){
            GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
            mIsInitialized = true;
        }
	}
}
