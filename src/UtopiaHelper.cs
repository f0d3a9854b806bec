/*
 * Static Vector3 helpers that build a vector, or return a copy of one offset by x, y and z.
 */
using UnityEngine;

public class UtopiaHelper{

	// Use this for initialization
	public UtopiaHelper () {
	
	}

	public static Vector3 AddVector(Vector3 vec,float x,float y,float z){
		return new Vector3(vec.x+x,vec.y+y,vec.z+z);
	}
	
	public static Vector3 SetVector(float x,float y,float z){
		return new Vector3(x,y,z);
	}
}
