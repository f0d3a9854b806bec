/*
 * Once the competitions data reports done, builds a list with one letter header per first letter
 * and one country item per country, each labelled, flagged and given its name. After that, each
 * frame it measures the panel's vertical offset against the running gaps between letter headers.
 * It copies the letter reached into a fixed header and hides the first in-list header.
 */
using UnityEngine;
using System.Collections;

public class AddTeams_Initialized : MonoBehaviour {

	#region vars
	int 						mMaxAlphabetAvailable;
	int 						mMaxCountryAvailable;

	GameObject					mAlphabetAnchor;
	GameObject[]				mAlphabetLine;
	GameObject[]				mCountryContainer;

	SoccerData.Competitions		mCompetition;

	float mLineHeight;
	float mCountryHeight;

	ArrayList					countryList;

	string mErrorMessage;

	float mCurPosYPanel;
	float mPosYPanel;

	bool mReadyforUpdate;

	#endregion

	#region event
	void Start () {
		// Update polls isDone before reading the country list, so no item exists until then.
		mCompetition = gameObject.AddComponent ("Competitions") as SoccerData.Competitions;
		mCompetition.init (ref mErrorMessage);

		mAlphabetAnchor = GameObject.Find ("Alphabet_Line");
		mAlphabetAnchor.SetActive (false);

		if (!string.IsNullOrEmpty (mErrorMessage)) {
			return;
		}
	}

	void Update () {

		if (mCompetition.isDone ()) {
			countryList = mCompetition.getCountryList ();
			foreach (string country in countryList) {
				MonoBehaviour.print (country);
			}

			mMaxAlphabetAvailable = 0;
			mAlphabetLine = new GameObject[27];
			// Indexed by position within a letter, so one slot per country is always enough.
			mCountryContainer = new GameObject[countryList.Count];
			mLineHeight = 75f;
			mCountryHeight = 0f;

			int lineIndex = 0;
			int countryIndex = 0;
			// Starts as a space so the first country opens a letter line and, by the check below,
			// skips the extra 50 gap.
			string lastLetter = " ";

			foreach (string country in countryList) {
				if (country[0] != lastLetter[0]) {
					mMaxAlphabetAvailable++;
					// Each header sits 75 above its letter's first country, and a new letter
					// pushes the rest 50 lower: for Albania, Austria, Belgium the A line is at 75
					// with countries at 0 and -100, then the B line at -175 with Belgium at -250.
					if (lastLetter != " ") {
						mLineHeight -= 50f;
						mCountryHeight -= 50f;
					}
					MonoBehaviour.print (country[0] + " Line: " + mLineHeight + ", Country" + mCountryHeight);

					// Incremented before use, so headers fill slots 1 to mMaxAlphabetAvailable and
					// slot 0 stays empty.
					lineIndex++;
					mAlphabetLine[lineIndex] = (GameObject)GameObject.Instantiate(Resources.Load("Teams/PrefabTeams_LineAlphabet"));
					mAlphabetLine[lineIndex].transform.parent = this.transform;
					mAlphabetLine[lineIndex].transform.localScale = new Vector3(1,1,1);
					mAlphabetLine[lineIndex].transform.localPosition = new Vector3(0,mLineHeight,0);
					mAlphabetLine[lineIndex].name = "Alphabet" + lineIndex;

					foreach (Transform tr in mAlphabetLine[lineIndex].transform) {
						if(tr.name == "Label")
						{
							tr.GetComponent<UILabel>().text = country[0].ToString();
						}
					}

					lastLetter = country[0].ToString();
					countryIndex = 0;
				} else {
					countryIndex++;
				}

				mCountryContainer[countryIndex] = (GameObject)GameObject.Instantiate(Resources.Load("Teams/PrefabTeams_CountryItem"));
				mCountryContainer[countryIndex].transform.parent = this.transform;
				mCountryContainer[countryIndex].transform.localScale = new Vector3(1,1,1);
				mCountryContainer[countryIndex].transform.localPosition = new Vector3(0,mCountryHeight,0);

				foreach (Transform tr in mCountryContainer[countryIndex].transform) {
					if(tr.name == "Label")
					{
						UILabel mLabel = tr.GetComponent<UILabel>();
						if(mLabel != null)
						{
							mLabel.text = country;
						}
						// The item's name is read back from the label, so it matches the text
						// shown.
						mCountryContainer[countryIndex].GetComponent<AddTeams_CountryContent>().SetNameCountry(mLabel.text);
					}
					if(tr.name == "Flag")
					{
						UISlicedSprite mFlag = tr.GetComponent<UISlicedSprite>();
						if(mFlag != null)
						{
							mFlag.spriteName = country;
						}
					}
				}

				mCountryHeight -= 100f;
				mLineHeight -= 100f;
			}

			GameObject.Find ("Anchor").GetComponent<Main>().SetLoading(false);
			MonoBehaviour.print (mMaxAlphabetAvailable);
			mReadyforUpdate = true;
		}

		mCurPosYPanel = this.transform.localPosition.y;
		MonoBehaviour.print (mCurPosYPanel);

		if (mReadyforUpdate) {
			mAlphabetAnchor.SetActive (true);
			// Starts from the gap between the first two letter headers; with lines at 75 and -175
			// it is 250, so a panel offset up to 250 shows A, and past that the gap from B to the
			// third header is added before testing again.
			mPosYPanel = Mathf.Abs (mAlphabetLine[2].transform.localPosition.y - mAlphabetLine[1].transform.localPosition.y);
			mAlphabetLine[1].SetActive (false);

			// Adds up the gap to each next letter until it passes the scroll offset, and that
			// letter's text goes in the header. The last letter has no next one, so it runs to the end.
			for(int i = 1; i <= mMaxAlphabetAvailable; i++){
				if(mPosYPanel >= mCurPosYPanel)
				{
					mAlphabetAnchor.transform.FindChild("Label").GetComponent<UILabel>().text = mAlphabetLine[i].transform.FindChild("Label").GetComponent<UILabel>().text;
					return;
				}
				mPosYPanel += i + 2 > mMaxAlphabetAvailable ? float.MaxValue : Mathf.Abs (mAlphabetLine[i + 2].transform.localPosition.y - mAlphabetLine[i + 1].transform.localPosition.y);
			}
		}
	}
	#endregion
}
