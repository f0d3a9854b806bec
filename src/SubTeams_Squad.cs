/*
 * Builds 20 rows from the top-scorer item prefab in Start, stacked downward from 75 in steps of
 * 100 (75, -25, -125), each given the same name; the rows receive no data here.
 */
using UnityEngine;

public class SubTeams_Squad : MonoBehaviour {

	#region vars

	int mMaxSquadMember;

	GameObject[]		mSquadItem;

	float mheight;

	#endregion

	void Start () {

		mMaxSquadMember = 20;
		mSquadItem = new GameObject[mMaxSquadMember];
		
		mheight = 75f;
		for(int i = 0; i < mMaxSquadMember; i++){
			mSquadItem[i] = (GameObject)GameObject.Instantiate(Resources.Load("Competition/sub/Prefab_Topscorer_item"));
			mSquadItem[i].transform.parent = this.transform;
			mSquadItem[i].transform.localScale = new Vector3(1,1,1);
			mSquadItem[i].transform.localPosition = new Vector3(0,mheight,0);
			mSquadItem[i].name = "Prefab_Topscorer_item";
			mheight -= 100f;
		}
	}
	
	void Update () {
	
	}
}
