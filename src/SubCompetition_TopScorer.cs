/*
 * Loads the top scorers for the league saved under "matchidcompetition" and builds one item row
 * per scorer once the data is done. Three handlers reorder the list by goals, average or minutes
 * per goal. Each handler may ask the data component to sort, then rewrites every existing row in
 * place from the new order rather than creating rows. The three sort flags track the active order,
 * and the three selector objects show which tab is highlighted; goals is the starting order.
 * Before the rows exist mMaxTopScorer is 0, so a handler then only changes flags and highlights.
 */
using UnityEngine;
using SoccerData;

public class SubCompetition_TopScorer : MonoBehaviour
{
		private int mMaxTopScorer = 0;
		
		private GameObject[] mTopScorerItem;
		/// <summary>
		/// Highlight objects, one per sort tab, found by name in Start, so they must be in the
		/// scene at that point.
		/// </summary>
		private GameObject mGoalSel, mAVGsel, mMGsel;
		
		private float mheight;
		
		private SoccerData.TopScorers mTopScorers;
		private string mErrorMessage;
		
		//----------------------------------------------------------------

		private bool bSortbyGoal, bSortbyAvg, bSortbyMPG;
		
		/// <summary>
		/// Set only when at least one scorer was loaded; while it is false, sort requests are
		/// skipped but the rows are still rewritten.
		/// </summary>
		private bool isAllow;
		
		private bool mTopScorerLoaded;

		//----------------------------------------------------------------

		public bool IsTopScorerLoaded(){return mTopScorerLoaded;}

		
		//----------------------------------------------------------------
		
		// Use this for initialization 
		void Start ()
		{ 
				this.mTopScorers = gameObject.AddComponent("TopScorers") as TopScorers;
				
				//lempar param
				this.mTopScorers.init(PlayerPrefs.GetString("matchidcompetition"),ref this.mErrorMessage);
				
				// GameObject.Find only returns active objects, so these lookups run before any
				// selector is deactivated below.
				this.mGoalSel = GameObject.Find("Goal_Sel");
				this.mAVGsel = GameObject.Find("AVG_sel");
				this.mMGsel = GameObject.Find("MG_Sel");
				
				// Goals is highlighted at first, which matches the flags Update sets once data
				// arrives.
				this.mAVGsel.SetActive(false);
				this.mGoalSel.SetActive(true);
				this.mMGsel.SetActive(false);
				if(!(string.IsNullOrEmpty(this.mErrorMessage))) return;
		} 

		
		// Update is called once per frame 
		void Update ()  
		{ 
			if(mTopScorers.isDone()){
					this.mMaxTopScorer = mTopScorers.getSize();
				
					this.mTopScorerItem = new GameObject[this.mMaxTopScorer];
					// Rows are parented to this object and placed at y 185, 85, -15, and so on,
					// stepping down by 100.
					this.mheight = 185;
					
					for(int i = 0; i < this.mMaxTopScorer; i++){
						
						//add tersendiri
						this.mTopScorerItem[i] = (GameObject)Instantiate(Resources.Load("Competition/sub/Prefab_Topscorer_item"));
										
						this.mTopScorerItem[i].transform.parent = this.transform;
						this.mTopScorerItem[i].transform.localScale = new Vector3(1,1,1);
						this.mTopScorerItem[i].transform.localPosition = new Vector3(0,this.mheight,0);
					
						this.mTopScorerItem[i].name = "Prefab_Topscorer_item";
						
						//mengurangi height untuk selanjutnya
						this.mheight = this.mheight - 100f;						
						
						//isi datanya dari parent
						foreach(Transform child in this.mTopScorerItem[i].transform){
							if(child.name == "Label_TeamName"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getTeamName();
								}
							}else if(child.name == "Label_PlayerName"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getPlayerName();
								}
							}else if(child.name == "Flag"){
								// The nationality string is used directly as the flag sprite name.
								UISlicedSprite sprite = child.GetComponent<UISlicedSprite>();
								if(sprite != null){
									sprite.spriteName = mTopScorers.getElementOf(i).getNationality();
								}
							}	else if(child.name == "Label_Goals"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getTotalGoal().ToString();
								}
							}	else if(child.name == "Label_Goals/Mins"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getMinGoal().ToString()+" Mins";
								}
							}	else if(child.name == "Label_AVG"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									// The average is rounded to a whole number for display;
									// Mathf.Round sends halves to the even neighbour, so 2.5 shows
									// as 2 and 3.5 as 4.
									label.text = Mathf.Round(mTopScorers.getElementOf(i).getAverageGoal()).ToString();
								}
							}
						}
					}		
					
					// Marks loading done for SubCompetition_Created. With zero scorers, isAllow
					// and the sort flags stay false, so later handlers rewrite nothing and request
					// no sort.
					this.mTopScorerLoaded = true;					
					if(mTopScorers.getSize() > 0){
						this.bSortbyGoal = true;
						this.bSortbyAvg = false;
						this.bSortbyMPG = false;
						this.isAllow = true;
					}
				}
		}
		
				
		/// <summary>
		/// Sorts by goals unless goals is already the active order, then refills all rows from the
		/// data and moves the highlight to the goal tab. Right after loading goals is already
		/// active, so the first click here only refreshes the rows.
		/// </summary>
		void OnGoalActivate(){
				if(!bSortbyGoal){
					print("Di Sort Bedasarkan Goal");
					
					if(this.isAllow){
						//Sorting Disini
						mTopScorers.sortByGoal();
					}
					
				}

				// Rows are moved back to y 185 downward with the same spacing as in Update, and
				// row i is refilled from element i of the sorted data.
				this.mheight = 185;
				
					for(int i = 0; i < this.mMaxTopScorer; i++){
						this.mTopScorerItem[i].transform.parent = this.transform;
						this.mTopScorerItem[i].transform.localScale = new Vector3(1,1,1);
						this.mTopScorerItem[i].transform.localPosition = new Vector3(0,this.mheight,0);
					
						this.mTopScorerItem[i].name = "Prefab_Topscorer_item";
						
						//mengurangi height untuk selanjutnya
						this.mheight = this.mheight - 100f;						
						
						//isi datanya dari parent
						foreach(Transform child in this.mTopScorerItem[i].transform){
							if(child.name == "Label_TeamName"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getTeamName();
								}
							}else if(child.name == "Label_PlayerName"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getPlayerName();
								}
							}else if(child.name == "Flag"){
								child.GetComponent<UISlicedSprite>().spriteName = mTopScorers.getElementOf(i).getNationality();
							}	else if(child.name == "Label_Goals"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getTotalGoal().ToString();
								}
							}	else if(child.name == "Label_Goals/Mins"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getMinGoal().ToString()+" Mins";
								}
							}	else if(child.name == "Label_AVG"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = Mathf.Round(mTopScorers.getElementOf(i).getAverageGoal()).ToString();
								}
							}
						}			
					}	
					
					// The flags are set after the rewrite, so clicking the same tab again skips
					// the sort.
					this.bSortbyGoal = true;
					this.bSortbyAvg = false;
					this.bSortbyMPG = false;
					 this.mAVGsel.SetActive(false);
					 this.mGoalSel.SetActive(true);
					 this.mMGsel.SetActive(false);
		}
		
		/// <summary>
		/// Same steps as OnGoalActivate, but sorts by average and highlights the AVG tab;
		/// bSortbyAvg is false after loading, so the first click here does sort.
		/// </summary>
		void OnAvgActivate(){
					
				if(!bSortbyAvg){
					print("Di Sort Bedasarkan Average");
					
					if(this.isAllow){
						//Sorting Disini
						mTopScorers.sortByAvg();
					}
					
				}

				// Positions reset to 185, 85, -15 and onward, so the rewritten rows line up as
				// they did in Update.
				this.mheight = 185;
				
					for(int i = 0; i < this.mMaxTopScorer; i++){
						this.mTopScorerItem[i].transform.parent = this.transform;
						this.mTopScorerItem[i].transform.localScale = new Vector3(1,1,1);
						this.mTopScorerItem[i].transform.localPosition = new Vector3(0,this.mheight,0);
					
						this.mTopScorerItem[i].name = "Prefab_Topscorer_item";
						
						//mengurangi height untuk selanjutnya
						this.mheight = this.mheight - 100f;						
						
						//isi datanya dari parent
						foreach(Transform child in this.mTopScorerItem[i].transform){
							if(child.name == "Label_TeamName"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getTeamName();
								}
							}else if(child.name == "Label_PlayerName"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getPlayerName();
								}
							}else if(child.name == "Flag"){
								child.GetComponent<UISlicedSprite>().spriteName = mTopScorers.getElementOf(i).getNationality();
							}	else if(child.name == "Label_Goals"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getTotalGoal().ToString();
								}
							}	else if(child.name == "Label_Goals/Mins"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getMinGoal().ToString()+" Mins";
								}
							}	else if(child.name == "Label_AVG"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = Mathf.Round(mTopScorers.getElementOf(i).getAverageGoal()).ToString();
								}
							}
						}			
					}	
					
					// Only one sort flag is true at a time; each handler checks its own flag to
					// decide whether to sort.
					this.bSortbyGoal = false;
					this.bSortbyAvg = true;
					this.bSortbyMPG = false;
					this.mAVGsel.SetActive(true);	
					this.mGoalSel.SetActive(false);	
					this.mMGsel.SetActive(false);						
		}
		
		/// <summary>
		/// Same steps for minutes per goal: sorts unless that order is already active, rewrites all
		/// rows and highlights the MG tab.
		/// </summary>
		void OnMinsGoalActivate(){
			if(!bSortbyMPG){
				print("Di Sort Bedasarkan Minutes Per Goal");
				
				if(this.isAllow){
					//Sorting Disini
					mTopScorers.sortByMpg();
				}
			
			}
			
			
			// The row array built in Update is reused; this handler creates no rows.
			this.mheight = 185;
				
					for(int i = 0; i < this.mMaxTopScorer; i++){
						this.mTopScorerItem[i].transform.parent = this.transform;
						this.mTopScorerItem[i].transform.localScale = new Vector3(1,1,1);
						this.mTopScorerItem[i].transform.localPosition = new Vector3(0,this.mheight,0);
					
						this.mTopScorerItem[i].name = "Prefab_Topscorer_item";
						
						//mengurangi height untuk selanjutnya
						this.mheight = this.mheight - 100f;						
						
						//isi datanya dari parent
						foreach(Transform child in this.mTopScorerItem[i].transform){
							if(child.name == "Label_TeamName"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getTeamName();
								}
							}else if(child.name == "Label_PlayerName"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getPlayerName();
								}
							}else if(child.name == "Flag"){
								child.GetComponent<UISlicedSprite>().spriteName = mTopScorers.getElementOf(i).getNationality();
							}	else if(child.name == "Label_Goals"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getTotalGoal().ToString();
								}
							}	else if(child.name == "Label_Goals/Mins"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = mTopScorers.getElementOf(i).getMinGoal().ToString()+" Mins";
								}
							}	else if(child.name == "Label_AVG"){
								UILabel label = child.GetComponent<UILabel>();
								if(label != null){
									label.text = Mathf.Round(mTopScorers.getElementOf(i).getAverageGoal()).ToString();
								}
							}
						}			
					}	
				
				// Clearing the other two flags lets the next goal or average click sort again.
				this.bSortbyGoal = false;
				this.bSortbyAvg = false;
				this.bSortbyMPG = true;
				this.mAVGsel.SetActive(false);
				this.mGoalSel.SetActive(false);
				this.mMGsel.SetActive(true);								
		}
}
