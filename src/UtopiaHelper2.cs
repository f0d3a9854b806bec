using UnityEngine;

public class UtopiaHelper2 
{
	/// <summary>
	/// Returns a new vector; the caller's vector is passed by value and stays unchanged.
	/// </summary>
	public static Vector3 AddVector(Vector3 vec, float x, float y, float z)
	{
		return new Vector3(vec.x + x, vec.y + y, vec.z + z);
	}
}
