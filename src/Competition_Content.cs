/*
 * Holds one league row's index and name. Clicked opens the sub-competition scene with that name as
 * its header and saves the name under "matchidcompetition", where the fixtures and top-scorer
 * loaders read it.
 */
using UnityEngine;

public class Competition_Content : MonoBehaviour
{
 		int mIndexNumberLeague;
		string mNameLeague;

		
		public int 		GetIndexLeague(){return mIndexNumberLeague;}
		public void 	SetIndexLeague(int index){mIndexNumberLeague = index;}
		
		public string 	GetLeagueName(){return mNameLeague;}
		public void 	SetLeagueName(string name){mNameLeague = name;}		
		
		
		void Start (){	
		}
		
		void Update (){
		}
		
		void Clicked(){				
			GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_SUB_COMPETITION);
			GameObject.Find("Anchor").GetComponent<Main>().SetHeaderText(mNameLeague);
			PlayerPrefs.SetString("matchidcompetition",mNameLeague);
		}
}
