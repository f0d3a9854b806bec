using UnityEngine;

/// <summary>
/// Button of the row and pop-up prefabs. On click it sends functionName to target, then
/// functionName_target2 to target2 with the int, the string or the Vector2 chosen by the pass
/// flags, or with no argument when none is set. A null target or an empty name sends nothing.
/// </summary>
public class UIButtonMessageWithParameter : MonoBehaviour {

	public GameObject	target;
	public string		functionName;
	
	public GameObject	target2;
	public string		functionName_target2;
	
	public bool			passInt;
	public int			intParameter;
	public bool			passString;
	public string		stringParameter;
	public bool			passVector2;
	public Vector2		vector2Parameter;
	
	void OnClick ()
	{
		if(target != null && !string.IsNullOrEmpty(functionName))
		{
			target.SendMessage(functionName);
		}
		
		if(target2 != null && !string.IsNullOrEmpty(functionName_target2))
		{
			if(passInt)
				target2.SendMessage(functionName_target2, intParameter);
			else if(passString)
				target2.SendMessage(functionName_target2, stringParameter);
			else if(passVector2)
				target2.SendMessage(functionName_target2, vector2Parameter);
			else
				target2.SendMessage(functionName_target2);
		}
	}
}
