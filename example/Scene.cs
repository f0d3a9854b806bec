/*
 * Builds the main scene's object tree in code so that Main has every reference it needs before it
 * initialises. Make creates a named GameObject and can parent it, while Label and Sprite also add
 * a UILabel or a UISlicedSprite. Build keeps the Anchor inactive while Main is added and its
 * fields are filled, then activates the Anchor and returns it.
 */
using UnityEngine;

/// <summary>The app's main scene as plain GameObjects: "Anchor" with Main, and what Main's inspector fields and Find calls reach.</summary>
public static class Scene
{
	static GameObject Make(string name, GameObject parent = null)
	{
		var g = new GameObject(name);
		// A null parent leaves the object at the scene root, as with Anchor, PanelHeader,
		// PanelSidebar, Background and Scene.
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>
	/// Label returns the GameObject, but Sprite returns the component, so callers that need
	/// Sprite's object read its gameObject.
	/// </summary>
	static GameObject Label(string name, GameObject parent) { var g = Make(name, parent); g.AddComponent<UILabel>(); return g; }
	static UISlicedSprite Sprite(string name, GameObject parent) => Make(name, parent).AddComponent<UISlicedSprite>();

	/// <summary>Creates the scene; Main's Awake runs once its fields are set, Start with the first frame.</summary>
	public static GameObject Build()
	{
		var anchor = Make("Anchor");
		// AddComponent on an inactive object holds back Main's Awake; on an active one, Awake
		// would run before any field below is set.
		anchor.SetActive(false);
		var main = anchor.AddComponent<Main>();

		var header = main.mPanelHeader = Make("PanelHeader");
		main.mHeaderText = Label("LabelHeader", header);
		main.mHeaderCoin = Label("LabelCoin", header);
		main.mHeaderCoinTexture = Make("CoinTexture", header);
		main.mHeaderBackgroundTile = Make("HeaderBackgroundTile", header);
		main.mSmallBackGroundHeader = Make("SmallBackgroundHeader", header);
		main.mHeaderLoadingIcon = Make("LoadingIcon", header);
		main.mHideSidebarButton = Make("HideSidebarButton", header);
		main.mHeaderObjectButtonL = Make("ButtonLeft", header);
		main.mIconButtonL = Sprite("IconLeft", main.mHeaderObjectButtonL).gameObject;
		main.mHeaderObjectButtonR = Make("ButtonRight", header);
		main.mHeaderObjectButtonR.AddComponent<Header_ButtonRight>();
		main.mIconButtonR = Sprite("IconRight", main.mHeaderObjectButtonR).gameObject;
		main.SidebarButton = Sprite("SidebarButton", header);
		main.SidebarIcon = Sprite("SidebarIcon", header);
		main.mNotificationIcon = Make("NotificationIcon", header);

		main.mPanelSidebar = Make("PanelSidebar");
		main.mUIPanelSidebar = main.mPanelSidebar.AddComponent<UIPanel>();
		main.mBackground = Make("Background");
		// PanelActive is the only object here that is parented to the anchor.
		main.mActiveObject = Make("PanelActive", anchor);

		main.mCharacter3D = Make("Scene");
		// Model3D sits under Scene and holds the collider, the two Animation objects and the
		// ball's joint.
		main.mModel3D = Make("Model3D", main.mCharacter3D);
		main.SpinModel = main.mModel3D.AddComponent<CapsuleCollider>();
		main.BoyCharAnim = Make("Boy_Model", main.mModel3D).AddComponent<Animation>();
		main.BallAnim = Make("Ball_Model", main.mModel3D).AddComponent<Animation>();
		Make("soccerball_joint", main.BallAnim.gameObject).AddComponent<BallDirection>();
		main.Shirt_Material = new Material(null);
		main.Short_Material = new Material(null);
		main.Socks_Material = new Material(null);
		main.Shoes_Material = new Material(null);

		anchor.SetActive(true);
		return anchor;
	}
}
