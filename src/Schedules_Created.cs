using UnityEngine;
using SoccerData;

/// <summary>
/// Keeps the live-only and settings flags for the schedule list; Awake resets both to false so
/// every load starts with all matches shown.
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
	}
}
