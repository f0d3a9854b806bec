using UnityEngine;
using SoccerData;

/// <summary>
/// Keeps the live-only and settings flags for the schedule list; Awake resets both to false so
/// every load starts with all matches shown. Update applies the live-only flag to the day tables.
/// </summary>
public class Schedules_Created : MonoBehaviour {

	bool mIsInitialized;
    bool mShowLiveOnly;
	bool mShowSettings;

    public Schedules_Created ()
	{
	}

	public void SetShowLiveOnly(bool show)
	{
        mShowLiveOnly = show;
    }

	public bool IsShowLiveOnly()
	{
        return mShowLiveOnly;
    }

    public bool IsShowSettings(){
        return mShowSettings;
    }
    /// <summary>
    /// Does nothing, so IsShowSettings stays false after Awake.
    /// </summary>
    public void ShowSettings(bool show){
    }
    void Awake()
    {
        mShowLiveOnly = false;
        mShowSettings = false;
    }
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The live-only filter: while it is on, the day tables below show only the rows of matches
		// under way, those whose status is none of the ones the tables name.
		foreach (Matches matches in gameObject.GetComponentsInChildren<Matches>(false)) {
			int count = 0;
			for (int league = 0; league < matches.getLeagueCount(); league++) {
				for (int match = 0; match < matches.getCountContentLeague()[league]; match++) {
					string status = matches.getElementOf(count++).getTimeFixture();
					bool underWay = !(string.IsNullOrEmpty(status) || status == "Finished" || status == "Not started" || status == "Abandoned" || status == "Canceled");
					matches.transform.Find("League" + (league + 1) + "/Tween/Match" + (match + 1)).gameObject.SetActive(!mShowLiveOnly || underWay);
				}
			}
		}
	}
}
