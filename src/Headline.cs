using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// The headline strip of the news screen, on UIGridNews_Horizontal; the twin of News for the
/// headlines. Tapping a cell opens the headline pages at that headline.
/// </summary>
public class Headline : MonoBehaviour {

	private GameObject[]		mHeadlineItem;
	private bool			mIsCreated;

	private UITexture[]	mHeadline_Textures;
	
	private Main			MainScript;
	
	private float				mScaleImage;
	private float				mMaxHeightImage;
	private float				mMaxWidthImage;
	
	public	int					numOfHeadlines;
	
	public Texture2D  defaultimage;
	
	public string imageUrl;

	// Use this for initialization
	void Start () {
		mScaleImage = 1;
		// The same box as the headline pages, which show the same cached pictures.
		mMaxHeightImage = 240;
		mMaxWidthImage = 425;
		
		MainScript = GameObject.Find("Anchor").GetComponent<Main>();
		
		if(MainScript == null)
		{
			print("!!! MainScript null !!!");
		}
		else
		{
			if( !MainScript.HeadlinesIsReady() )
				MainScript.CreateHeadlines();
		}
		mIsCreated = false;
	}
	
	// Update is called once per frame
	void Update () {
		UIInfiniteScroll recycler = GetComponent<UIInfiniteScroll>();
		
		// Build runs once, after Main reports the headlines ready.
		if(MainScript.HeadlinesIsReady() == true && mIsCreated == false)
		{
			numOfHeadlines = MainScript.GetNumOfHeadlines();
			
			// With the strip's recycler, only the pool it moves along is built (seenItems + 2
			// cells, no more than there are headlines) and it is told how many headlines there are.
			int numOfCells = numOfHeadlines;
			if(recycler != null)
			{
				numOfCells = System.Math.Min(numOfHeadlines, recycler.seenItems + 2);
				recycler.totalItems = numOfHeadlines;
			}
			
			mHeadline_Textures = new UITexture[numOfCells];
			
			mHeadlineItem = new GameObject[numOfCells];
			
			// Main's picture flags are sized once per load; ReloadNews clears mHeadlineUpdated so
			// the next build sizes them again.
			if(MainScript.mHeadlineUpdated == false)
			{
				MainScript.setHowManyHeadline(numOfHeadlines);
				MainScript.mHeadlineUpdated = true;
			}
			
			for(int i = 0; i < numOfCells; i++)
			{
				mHeadlineItem[i]	= (GameObject)Instantiate(Resources.Load("News/Prefab_Headline"));
				mHeadlineItem[i].transform.name = i + ".Headline_Content";
				mHeadlineItem[i].transform.parent = transform;
				mHeadlineItem[i].transform.localScale	= new Vector3(1, 1, 1);
				mHeadlineItem[i].transform.localPosition	= new Vector3(0, 0, 0);
				Fill(i, i);
			}
			
			GetComponent<UIGrid>().Reposition();
			mIsCreated = true;
		}
		
		// The recycler reports the cell it moved to the other end in this frame or the last; the
		// cell then shows the headline GetNewDisplayIndex counts from 1.
		if(mIsCreated && recycler != null && recycler.GetSwappedObject() != null)
		{
			Fill(System.Array.IndexOf(mHeadlineItem, recycler.GetSwappedObject()), recycler.GetNewDisplayIndex() - 1);
		}
	}
	
	/// <summary>
	/// Shows headline index in cell i: its header, the index a tap opens, and its picture.
	/// </summary>
	private void Fill(int i, int index)
	{
		foreach(Transform child in mHeadlineItem[i].transform)
		{
			if(child.name == "PanelImage")
			{
				if(mHeadline_Textures[i] == null)
				{
					mHeadline_Textures[i] = NGUITools.AddWidget<UITexture>(child.gameObject);
				}
				
				imageUrl = MainScript.GetHeadlines().getElementOf(index).getPhoto();
				
				// Pictures already cached for this index (here or by the headline pages)
				// are read from disk; otherwise they are downloaded, or the default image
				// is shown when the headline has no photo URL.
				if(MainScript.getHeadlineAlreadyHasImage(index) == false)
				{
					if(imageUrl != null)
						StartCoroutine(LoadImage(imageUrl, index, i));
					else
						SetImage(defaultimage, i);
				}
				else if(File.Exists(LocalFilePath(index)))
				{
					WWW www = new WWW("file://" + LocalFilePath(index));
					// Update cannot yield, so the file request is waited for here.
					while(!www.isDone) {}
					SetImage(www.texture, i);
				}
				mHeadline_Textures[i].gameObject.transform.localPosition = new Vector3(0, 0, 0);
			}
			else if(child.name == "NewsHeader")
			{
				UILabel mHeadlineHeader = child.GetComponent<UILabel>();
		
				if(mHeadlineHeader != null)
				{
					mHeadlineHeader.text = MainScript.GetHeadlines().getElementOf(index).getHeadline();
				}
			}
		}
		
		UIButtonMessageWithParameter mMsgParam = mHeadlineItem[i].GetComponent<UIButtonMessageWithParameter>();
		if(mMsgParam != null)
		{
			// Tapping the cell calls ViewHeadline on this object with the headline index.
			mMsgParam.target2 = gameObject;
			mMsgParam.functionName_target2 = "ViewHeadline";
			mMsgParam.passInt = true;
			mMsgParam.intParameter = index;
		}
	}
	
	public void ViewHeadline(int index)
	{
		// The headline pages open at the page of this index.
		MainScript.setIndexNews(index);
		
		MainScript.SwitchScene(SceneName.SCENE_SUB_HEADLINE);
	}
	
	public bool IsCreated()
	{
		return mIsCreated;
	}
	
	/// <summary>
	/// The cache file the headline pages use too.
	/// </summary>
	private string LocalFilePath(int i)
	{
		if(Application.platform == RuntimePlatform.WindowsEditor)
			return Application.dataPath + "/Resources/News/NewsImage/Headline" + i + ".png";
		return Application.persistentDataPath + "/Headline" + i + ".png";
	}
	
	/// <summary>
	/// Downloads one picture, saves it as PNG to the cache path, marks the index cached in Main,
	/// then shows it in the cell. On a download error the default image is shown and nothing is cached.
	/// </summary>
	public IEnumerator LoadImage(string imageUrl, int i, int cell)
	{
		WWW loader = new WWW(imageUrl);
		yield return loader;
		
		if(string.IsNullOrEmpty(loader.error))
		{
			File.WriteAllBytes(LocalFilePath(i), loader.texture.EncodeToPNG());
			MainScript.setHeadlineAlreadyHasImage(i);
			SetImage(loader.texture, cell);
		}
		else
		{
			SetImage(defaultimage, cell);
		}
	}
	
	private void SetImage(Texture2D texture, int i)
	{
		Shader shader = Shader.Find("Unlit/Transparent Colored");
		if (shader != null)
		{
			Material material = new Material(shader);
			material.mainTexture = texture;
			mHeadline_Textures[i].material = material;
			mHeadline_Textures[i].color = Color.white;
			mHeadline_Textures[i].MakePixelPerfect();
			ScaleImage(mHeadline_Textures[i].transform.localScale.x, mHeadline_Textures[i].transform.localScale.y, i);
		}
	}
	
	/// <summary>
	/// Scales the picture so that it fits the maximum box of 425 by 240, keeping the aspect ratio.
	/// </summary>
	private void ScaleImage(float NewWidth, float NewHeight, int index)
	{
		if(NewWidth != mMaxWidthImage || NewHeight != mMaxHeightImage)
		{
			// The smaller ratio is used so that neither side passes its limit.
			if( mMaxWidthImage/NewWidth < mMaxHeightImage/NewHeight )
			{
				mScaleImage = mMaxWidthImage/NewWidth;
			}
			else
			{
				mScaleImage = mMaxHeightImage/NewHeight;
			}
			NewWidth *= mScaleImage;
			NewHeight *= mScaleImage;
		}
		
		mHeadline_Textures[index].transform.localScale = new Vector3(NewWidth,NewHeight,1);
	}
}
