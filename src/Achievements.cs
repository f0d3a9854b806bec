/*
 * Builds the profile's achievement list once the player's achievement data has arrived. Start
 * finds the Main component on the Anchor object, adds an achievement data component to this object
 * and starts it with the stored user id. Update refreshes the name and level labels every frame.
 * On the frame the data component reports done, it instantiates one prefab row per fetched entry
 * under the grid. Each row joins two sources by position: entry i of the fetched data gives the
 * progress value and the done flag, and item i of Main's AchievementList gives the name, details
 * and goal.
 */
using UnityEngine;

public class Achievements : MonoBehaviour {

    // Temporary achivement number;
    int mNumber_Achivement = 0;

    // Achievement content - mode list - make old
    GameObject mAchievement_Content;
    // Achievement content - Get component
    UILabel mAchievement_Name;
    /// <summary>
    /// Like mAchievement_Name above, these component fields are reassigned for each row as it is
    /// built, so after Update they point at the last row's children; no value in them carries over
    /// from one row to the next.
    /// </summary>
    UILabel mAchievement_Details;
    UILabel mAchievement_ToDo;
    UISlider mProgessBar_ToDo;
    UISprite mAchievement_Picture;
    // Achievement content - condition
    bool mAchievement_Done;

    SoccerData.Profile      mProfile;
    SoccerData.Profile      mProfileOther;
    SoccerData.BetHistories mBetHistories;
    string                  mErrorMessage;
    bool                    mFlagProfile;
    bool                    mFlagBetHistory;
    bool                    mFlagProfileOther;

    /// <summary>
    /// Main component found on the object named Anchor in Start; its AchievementList supplies the
    /// name, details and goal for each row position.
    /// </summary>
    Main MainScript;

    /// <summary>
    /// Parent of every instantiated achievement row; its Reposition lays the rows out after each
    /// one is added.
    /// </summary>
    public UIGrid mGridListAchievement;

    /// <summary>
    /// Set every frame in Update from the stored level in PlayerPrefs.
    /// </summary>
    public UILabel mCurrentLevel;
    public UILabel mName;
    /// <summary>
    /// Shows how many fetched entries have their flag equal to 1, counted while the rows are built.
    /// </summary>
    public UILabel mAchivementCollected;
    /// <summary>
    /// Added to this object at runtime in Start; Update polls its isDone and reads its entries by
    /// index from 0 to getSize minus 1.
    /// </summary>
    SoccerData.Achivements mAchivements;

    // Use this for initialization
    void Start () {

        // Requires an active object named Anchor that carries a Main component when this Start
        // runs.
        MainScript = GameObject.Find("Anchor").GetComponent<Main>();
        // The null case is only logged; Start carries on, and Update later reads
        // MainScript.AchievementList when building rows.
        if(MainScript == null) {
            print("!!! MainScript kosong !!!");
        }

        // The flags and error text are reset before init, so init receives an empty error string
        // by reference.
        mFlagProfile        = false;
        mFlagBetHistory     = false;
        mFlagProfileOther   = false;
        mErrorMessage       = string.Empty;

        // Adds the data component by its type name; the as cast yields the SoccerData.Achivements
        // instance that Update polls. Each call to Start adds a new component to this object.
        mAchivements = gameObject.AddComponent("Achivements") as SoccerData.Achivements;
        // Starts the fetch for the user id stored in PlayerPrefs; any error text is written back
        // through mErrorMessage, which this class does not read afterwards.
        mAchivements.init(PlayerPrefs.GetString("userid"), ref mErrorMessage);
    }

    // Update is called once per frame
    void Update () {
        // Copied from PlayerPrefs every frame, so a change made elsewhere shows on the next frame;
        // GetInt gives 0 for a missing level key.
        mName.text = PlayerPrefs.GetString("username");
        mCurrentLevel.text = PlayerPrefs.GetInt("level").ToString();

        // isDone is true once per reply (it then drops its connection), so the acSize rows are
        // built once.
        if (mAchivements.isDone()) {
            // The number of rows built follows the fetched data size, not the length of Main's
            // AchievementList.
            int acSize = mAchivements.getSize();
            int acCollected = 0;
            // Per-row done state, filled in this loop and read when the row's AchievementPicture
            // child is handled.
            bool[] acIsDone = new bool[acSize];

            // Bounds which rows get text from Main's list; a row at an index at or past this count
            // keeps the prefab's default text.
            mNumber_Achivement = MainScript.AchievementList.Count;

            for (int index = 0; index < acSize; index++) {
                // Only a flag of exactly 1 counts as collected; any other value leaves the row not
                // done.
                if (mAchivements.getElementOf(index).getFlag() == 1) {
                    acCollected++;
                    acIsDone[index] = true;
                } else {
                    acIsDone[index] = false;
                }

                // Loads the row prefab from a Resources folder path; each iteration makes a new
                // instance.
                mAchievement_Content = (GameObject)Instantiate(Resources.Load("Profile/Achievements_Content"));
                // After parenting, scale and position are reset to identity so the grid alone
                // decides where the row sits when Reposition runs.
                mAchievement_Content.transform.parent           = mGridListAchievement.gameObject.transform;
                mAchievement_Content.transform.localScale       = new Vector3(1.0f, 1.0f, 1.0f);
                mAchievement_Content.transform.localPosition    = new Vector3(0.0f, 0.0f, 0.0f);

                // Walks only the row's direct children and matches each by its exact,
                // case-sensitive name; a child with any other name is left as the prefab made it.
                foreach (Transform child in mAchievement_Content.transform) {

                    if (string.Compare(child.name, "AchievementName") == 0) {
                        mAchievement_Name = child.GetComponent<UILabel>();
                        if (mAchievement_Name == null) {
                            print("mAchievement_Name null");
                        } else {
                            // The inner loop writes only when pos equals index, so the text is set
                            // once, and only if index is below mNumber_Achivement. With 20 fetched
                            // entries and 18 list items, rows 18 and 19 keep the prefab's name.
                            for (int pos = 0; pos < mNumber_Achivement; pos++) {
                                if (index == pos) {
                                    mAchievement_Name.text = MainScript.AchievementList[index].data_Name;
                                }
                            }
                        }
                    } // AchievementName

                    else if (string.Compare(child.name, "AchievementDetails") == 0) {
                        mAchievement_Details = child.GetComponent<UILabel>();
                        if (mAchievement_Details == null) {
                            print("mAchievement_Details null");
                        } else {
                            for (int pos = 0; pos < mNumber_Achivement; pos++) {
                                if (index == pos) {
                                    mAchievement_Details.text = MainScript.AchievementList[index].data_Info;
                                }
                            }
                        }
                    } // AchievementDetails

                    else if (string.Compare(child.name, "AchievementToDo") == 0) {
                        // The to-do label shows the fetched progress text, a slash and the goal
                        // from Main's list, for example "3/10".
                        mAchievement_ToDo = child.GetComponent<UILabel>();
                        if (mAchievement_ToDo == null) {
                            print("mAchievement_ToDo null");
                        } else {
                            for (int pos = 0; pos < mNumber_Achivement; pos++) {
                                if (index == pos) {
                                    // Each branch writes the same "progress/goal" text; only
                                    // indices 0 to 17 have a branch, so a row at index 18 or
                                    // higher keeps the prefab's text even when Main's list has an
                                    // item for it.
                                    if (index == 0) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    } 
                                    else if(index == 1) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    } 
                                    else if(index == 2) {
                                    mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if(index == 3) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if(index == 4) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 5) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 6) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 7) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 8) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 9) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 10) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 11) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 12) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 13) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 14) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 15) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 16) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 17) {
                                        mAchievement_ToDo.text = mAchivements.getElementOf(index).getAchivementData() + "/" + MainScript.AchievementList[index].max_ToDo;
                                    }
                                }
                            }
                        }
                    } // AchievementToDo
                    
                    else if (string.Compare(child.name, "Progress Bar") == 0) {
                        // The slider's value is set from the same progress text and goal that the
                        // to-do label shows.
                        mProgessBar_ToDo = child.GetComponent<UISlider>();
                        if (mProgessBar_ToDo == null) {
                            print("mProgessBar_ToDo null");
                        } else {
                            for (int pos = 0; pos < mNumber_Achivement; pos++) {
                                if (index == pos) {
                                    if (index == 0) {
                                        float progress = 0;
                                        // TryParse sets progress to 0 when the text is not a
                                        // number, so an unreadable value shows an empty bar
                                        // instead of stopping the build.
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        // Fraction of the goal reached: progress "3" with max_ToDo
                                        // 10 gives 3 / 10 = 0.3. Like the label, only indices 0 to
                                        // 17 below mNumber_Achivement get a value.
                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 1) {
                                        
                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 2) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 3) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 4) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 5) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 6) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 7) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 8) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 9) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 10) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 11) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 12) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 13) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 14) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 15) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 16) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                    else if (index == 17) {

                                        float progress = 0;
                                        float.TryParse(mAchivements.getElementOf(index).getAchivementData(), out progress);

                                        mProgessBar_ToDo.sliderValue = progress / MainScript.AchievementList[index].max_ToDo;
                                    }
                                }
                            }
                        }

                    } // Progress Bar

                    else if (string.Compare(child.name, "AchievementPicture") == 0) {
                        mAchievement_Picture = child.GetComponent<UISprite>();
                        if (mAchievement_Picture == null) {
                            print("mAchievement_Picture null");
                        } else {
                            // Only rows whose flag was 1 get a new sprite colour; rows not done
                            // keep the colour set in the prefab.
                            if (acIsDone[index]) {
                                mAchievement_Picture.color = new Color(255f, 255f, 255f, 255f);
                            }
                        }
                    } // AchievementPicture
                }
                // Called after each row is added, so the grid is laid out again row by row and
                // ends laid out with all acSize rows.
                mGridListAchievement.Reposition();
            }
            // Written once after the loop; with no fetched entries the loop does not run and the
            // label shows 0.
            mAchivementCollected.text = acCollected.ToString();
        }
    } // Update
}
