// Stand-in for NGUI 2 (the UI plug-in): widgets keep their values; grids lay out; buttons, checkboxes, sliders, pop-up lists and tweens send their messages.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public Material material;

	// No atlas sizes stand here, so a sprite has nothing to fit.
	public virtual void MakePixelPerfect() { }
}

public class UILabel : UIWidget { public string text = ""; }
public class UISprite : UIWidget { public string spriteName; }
public class UISlicedSprite : UISprite { }

public class UITexture : UIWidget
{
	// Takes the size of its texture.
	public override void MakePixelPerfect()
	{
		Texture2D texture = material != null ? material.mainTexture as Texture2D : null;
		if (texture != null) transform.localScale = new Vector3(texture.width, texture.height, 1f);
	}
}

public class UIPanel : MonoBehaviour { public Vector4 clipRange; }

public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	float mValue;

	// Moving the slider sends functionName to eventReceiver when the value changes.
	public float sliderValue
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName)) eventReceiver.SendMessage(functionName, value);
		}
	}
}

public class UIRoot : MonoBehaviour { }
public class UIButtonPlayAnimation : MonoBehaviour { }

public class UIDraggablePanel : MonoBehaviour
{
	// Nothing is dragged in the stand-in, so there is no scroll to undo.
	public void ResetPosition() { }
}

public static class NGUITools
{
	// Adds the widget on a new child of the parent, as NGUI does.
	public static T AddWidget<T>(GameObject parent) where T : UIWidget
	{
		GameObject child = new GameObject(typeof(T).Name);
		child.layer = parent.layer;
		child.transform.parent = parent.transform;
		child.transform.localPosition = Vector3.zero;
		child.transform.localScale = Vector3.one;
		return child.AddComponent<T>();
	}

	// Puts the active children in child order, each (dx, dy) from the one before.
	internal static void LayOut(Transform parent, float dx, float dy)
	{
		int n = 0;
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(n * dx, n * dy, child.localPosition.z);
			n++;
		}
	}
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	public void Reposition() { NGUITools.LayOut(transform, cellWidth, 0f); }
}

public class UITable : MonoBehaviour
{
	const float RowHeight = 100f; // widgets have no measured size here

	public void Reposition() { NGUITools.LayOut(transform, 0f, -RowHeight); }
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	// A tap on the button (the start or a test calls it, as the touch screen would).
	public void OnClick()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		(target != null ? target : gameObject).SendMessage(functionName);
	}
}

public class UICheckbox : MonoBehaviour
{
	public static UICheckbox current;

	public GameObject eventReceiver;
	public string functionName;
	public Transform radioButtonRoot;
	bool mChecked;

	public bool isChecked
	{
		get { return mChecked; }
		set
		{
			if (mChecked == value) return;
			if (value && radioButtonRoot != null) UncheckOthers(radioButtonRoot);
			mChecked = value;
			current = this;
			if (!string.IsNullOrEmpty(functionName))
				(eventReceiver != null ? eventReceiver : gameObject).SendMessage(functionName, value);
		}
	}

	// A tap toggles the checkbox; one under a radioButtonRoot is only checked.
	void OnClick() { isChecked = radioButtonRoot != null || !isChecked; }

	void UncheckOthers(Transform root)
	{
		UICheckbox other = root.GetComponent<UICheckbox>();
		if (other != null && other != this) other.isChecked = false;
		for (int i = 0; i < root.childCount; i++) UncheckOthers(root.GetChild(i));
	}
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";
	string mSelection;

	public string selection
	{
		get { return mSelection; }
		set
		{
			if (mSelection == value) return;
			mSelection = value;
			if (!string.IsNullOrEmpty(functionName))
				(eventReceiver != null ? eventReceiver : gameObject).SendMessage(functionName, value);
		}
	}
}

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, BounceIn }

	public Method method;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float mElapsed;

	// Gets or adds the tween on go and starts it again from its beginning.
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>();
		if (tween == null) tween = go.AddComponent<T>();
		tween.duration = duration;
		tween.mElapsed = 0f;
		tween.enabled = true;
		return tween;
	}

	protected void Update()
	{
		mElapsed += Time.deltaTime;
		float t = duration > 0f ? System.Math.Min(1f, mElapsed / duration) : 1f;
		Apply(t);
		if (t < 1f) return;
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished);
	}

	protected abstract void Apply(float t);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Apply(float t)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget == null) return;
		Color c = widget.color;
		c.a = from + (to - from) * t;
		widget.color = c;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Apply(float t) { transform.localScale = from + (to - from) * t; }
}
