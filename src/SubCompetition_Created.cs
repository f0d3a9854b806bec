/*
 * Polls the scene each frame for the fixtures, live table and top-scorer components and copies
 * their ready flags. Once fixtures report created, it turns off the loading indicator and sets
 * mIsInitialized, which stops the polling.
 */
using UnityEngine;

public class SubCompetition_Created : MonoBehaviour
{
		private bool mIsInitialized;
		private bool mFixturesCreated;
		private bool mLiveTableCreated;
		private bool mTopScorerCreated;
		
		// Use this for initialization
		void Start ()
		{
		
		}
		
		// Update is called once per frame
		void Update ()
		{
				if (!(mIsInitialized)) {
						// GameObject.Find returns null for a missing object, and each component is
						// checked before its flag is read, so a lookup that fails leaves that flag
						// unchanged for this frame.
						if (GameObject.Find ("Table_Fixtures")) {
								if (GameObject.Find ("Table_Fixtures").GetComponent<SubCompetition_Fixtures> ()) {
										this.mFixturesCreated = GameObject.Find ("Table_Fixtures").GetComponent<SubCompetition_Fixtures> ().IsFixturesCreated ();
								}
						}

						if (GameObject.Find ("UIGridLiveTable")) {
								if (GameObject.Find ("UIGridLiveTable").GetComponent<MainSchedule_LiveTable> ()) {
										this.mLiveTableCreated = GameObject.Find ("UIGridLiveTable").GetComponent<MainSchedule_LiveTable> ().IsLiveTableLoaded ();
								}
						}
						
						if (GameObject.Find ("Panel_TopScore_child")) {
							if (GameObject.Find ("Panel_TopScore_child").GetComponent<SubCompetition_TopScorer>()) {
								this.mTopScorerCreated = GameObject.Find ("Panel_TopScore_child").GetComponent<SubCompetition_TopScorer> ().IsTopScorerLoaded();
							}
						}
				}
				
				if(this.mFixturesCreated){
						GameObject.Find ("Anchor").GetComponent<Main> ().SetLoading (false);
						this.mIsInitialized = true;
				}
		}
}
