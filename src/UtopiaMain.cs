/*
 * Holds game-wide player counts and the single input manager, forwarding Unity's Update,
 * FixedUpdate and OnGUI calls to it and keeping a list of selected objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class UtopiaMain : MonoBehaviour
{
	int mMaxNumOfPlayers;
	int mNumOfPlayers;
	int mNumOfTouchesPerPlayer;
	UtopiaInputManager mInputManager;
	List<GameObject> mpObjectSelected;
	
	public int GetMaxNumOfPlayers()
	{
		return mMaxNumOfPlayers;
	}
	
	public int GetNumOfPlayers()
	{
		return mNumOfPlayers;
	}
	
	public int GetNumOfTouchesPerPlayer()
	{
		return mNumOfTouchesPerPlayer;
	}
	
	public UtopiaInputManager GetInputManager()
	{
		return mInputManager;
	}
	
	public void SetNumOfPlayers(int numOfPlayers)
	{
		mNumOfPlayers = numOfPlayers;
	}
	
	/// <summary>
	/// Awake runs before any Start, so other scripts can fetch the input manager from their Start;
	/// multitouch is turned off.
	/// </summary>
	void Awake()
	{
		Input.multiTouchEnabled = false;
		mMaxNumOfPlayers = 1;
		mNumOfPlayers = 1;
		mNumOfTouchesPerPlayer = 1;
		mInputManager = new UtopiaInputManager(this);
		mpObjectSelected = new List<GameObject>();
	}
	
	void Start()
	{
	}
	
	void Update()
	{
		mInputManager.Update();
	}
	
	void FixedUpdate()
	{
		mInputManager.FixedUpdate();
	}
	
	void OnGUI()
	{
		mInputManager.OnGUI();
	}
	
	public void AddSelectedObject(GameObject obj)
	{
		// Duplicates are allowed; Remove drops only the first match.
		mpObjectSelected.Add(obj);
	}
	
	public void	RemoveSelectedObject(GameObject obj)
	{
		mpObjectSelected.Remove(obj);
	}
	
}
