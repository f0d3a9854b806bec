using UnityEngine;

public class ShowStats : MonoBehaviour {
	private GameObject content;
	private bool ClickStatus;
	// Use this for initialization
	void Start () {
		ClickStatus = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Toggles the stats panel. Each click moves it 0.55 units up or down relative to where it is
	/// over one second, so clicking again before the tween finishes adds to the movement still in
	/// progress.
	/// </summary>
	void Clicked() {
		content = GameObject.Find("StatsContent");
		if(ClickStatus==false)
		{
			iTween.MoveAdd(content, new Vector3(0f,0.55f,0f), 1f);
			ClickStatus = true;
		}
		else
		{
			iTween.MoveAdd(content, new Vector3(0f,-0.55f,0f), 1f);
			ClickStatus = false;
		}
	}
}
