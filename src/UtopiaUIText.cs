using UnityEngine;

/// <summary>
/// A line of text on a GUIText, placed like the other widgets from a top-left rectangle.
/// </summary>
public class UtopiaUIText : UtopiaUI
{
	public UtopiaUIText(string name, string text, Vector3 position, Vector3 size, int layer)
	{
		InitUtopiaUI(name, position, size, layer);
		mObject.layer = layer;
		mObject.AddComponent<GUIText>();
		mObject.guiText.text = text;
		SetPosition(mPosition);
		SetSize(mSize);
	}
}
