/*
 * Builds the competition list once the Competitions data component reports done. It creates one
 * country prefab per country, stacked downward, and puts league prefabs under each country's
 * "Tween" child. League data comes from one flat element list, walked with a running index across
 * all countries; the per-country counts say how many entries belong to each country. When building
 * ends it turns off the loading indicator and hides the LabelIfCompIsUnavailable object.
 */
using UnityEngine;
using SoccerData;

public class Competition_Initialized : MonoBehaviour {
	
	private int mMaxCountry = 0;
	private int mMaxLeagueContent;
	
	private GameObject[] mCountryTab; 
	private GameObject[] mLeague; 
	
	private SoccerData.Competitions mCompetitions;
	private string mErrorMessage;

	// Use this for initialization
	void Start () {	
		
		//add competition
		this.mCompetitions = gameObject.AddComponent("Competitions") as Competitions;
			
		this.mCompetitions.init(ref mErrorMessage);
		if(!(string.IsNullOrEmpty(mErrorMessage))) return;
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing is built until the data component reports done.
		if(this.mCompetitions.isDone()){
			
			this.mMaxCountry =  this.mCompetitions.getCountryCount();
			this.mCountryTab = new GameObject[this.mMaxCountry];
			// Flat index into the competition elements, shared by all countries: with counts
			// [2,3], the first country reads elements 0-1 and the second reads elements 2-4.
			int iContentLeague = 0;
			int[] lCountContentCountry = this.mCompetitions.getCountContentCountry();
			
			float mHeightIncrement = 41f;
			// Country rows start at y -3 and step down by 41: -3, -44, -85.
			float mPosition = -3f;
			
			for(int i =0; i<this.mMaxCountry;i++){
				this.mCountryTab[i] = (GameObject)Instantiate(Resources.Load("Competition/PrefabCompetition_Country"));
				this.mCountryTab[i].transform.parent =  this.transform;
				
				this.mCountryTab[i].name = "Country"+(i+1);
				this.mCountryTab[i].transform.localScale = new Vector3(1,1,1);
				
				this.mCountryTab[i].transform.localPosition = new Vector3(0,mPosition,0);
				
				//isi dengan countryname
				foreach(Transform child in this.mCountryTab[i].transform){
					// The country name comes from the element at the running index, the first
					// league of this country, and the same string is used as the flag sprite name.
					if(child.name == "Country_Name"){
						UILabel label = child.GetComponent<UILabel>();
						if(label != null){
							label.text = this.mCompetitions.getElementOf(iContentLeague).getCountry();
						}
					} else if(child.name == "Icon_Flag"){
						UISlicedSprite flag = child.GetComponent<UISlicedSprite>();
						if(flag != null){
							flag.spriteName = this.mCompetitions.getElementOf(iContentLeague).getCountry();
						}
					}
				}
				
				this.mMaxLeagueContent = lCountContentCountry[i];
								
				// The array is replaced for each country, so after the loop the field holds only
				// the last country's leagues; earlier league objects stay in the scene under their
				// parents.
				this.mLeague = new GameObject[this.mMaxLeagueContent];
				// League rows inside each country start at y 155 and step down by 50: 155, 105,
				// 55.
				float mYPosLeague = 155f;
				
				for(int liLeague =0; liLeague<this.mMaxLeagueContent;liLeague++){
					this.mLeague[liLeague] = (GameObject)Instantiate(Resources.Load("Competition/PrefabCompetition_League"));
	
					this.mLeague[liLeague].name = "League"+(liLeague+1);
					
					//isi data league
					foreach(Transform child in this.mLeague[liLeague].transform){
						if(child.name == "Label"){
							UILabel label = child.GetComponent<UILabel>();
							if(label != null){
								label.text = this.mCompetitions.getElementOf(iContentLeague).getLeague();
								// The name is copied to the row's Competition_Content so that
								// clicking the row can pass it to the next scene.
								this.mLeague[liLeague].GetComponent<Competition_Content>().SetLeagueName(label.text);
							}
						} 
					}
					
					//parent league
					foreach(Transform child in this.mCountryTab[i].transform){
						if(child.name == "Tween"){
							this.mLeague[liLeague].transform.parent = child.transform;							
						} 
					}
					
					this.mLeague[liLeague].transform.localScale = new Vector3(1,1,1);
				
					this.mLeague[liLeague].transform.localPosition = new Vector3(200,mYPosLeague,-1);
					mYPosLeague = mYPosLeague - 50f;
					
					iContentLeague++;
				}
				
				
				
				mPosition = mPosition - mHeightIncrement;
			}
			
			
			

			
			GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
			GameObject.Find("LabelIfCompIsUnavailable").SetActive(false);
			
		}
		
	}
}
