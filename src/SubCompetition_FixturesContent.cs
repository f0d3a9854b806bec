/*
 * Stores a fixture's match id; Clicked saves the id as a string under "matchid" and switches to
 * the head-to-head fixtures scene.
 */
using UnityEngine;

public class SubCompetition_FixturesContent : MonoBehaviour
{
		int mIndexFixtures;

		
		public int		GetIndexNumber(){return mIndexFixtures;}
		public void		SetIndexNumber(int number){mIndexFixtures = number;}		
		
		// Use this for initialization
		void Start ()
		{	
		}
		
		// Update is called once per frame
		void Update ()
		{
		}
		
		void Clicked(){	
				print ("Masuk Fixture H2H");			
				PlayerPrefs.SetString("matchid",mIndexFixtures.ToString());
				GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_HEAD2HEADFIXTURES);
		}
}
