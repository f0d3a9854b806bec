/*
 * Serializable holder for one logo filename, which stays null until SetFilename or the private
 * constructor sets it.
 */
using UnityEngine;
using System;

[Serializable]
public class Logo  {

	string mFilename;

	public Logo(){
	}
	Logo(string name){
		SetFilename(name);
	}

	public string GetFilename(){
		return mFilename;
	}

	public void SetFilename(string name){
		mFilename = name;
	}


}
