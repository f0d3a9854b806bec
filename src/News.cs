/*
 * Builds the scrollable list of news items once the Main component on "Anchor" reports both news
 * and headlines ready, then hands a tapped item's index to Main. Start asks Main to create the
 * news if needed. On the first frame the data is ready, Update instantiates one prefab per item,
 * fills its labels, points its arrow button at ViewNews and sets mIsCreated, which News_Created
 * polls through IsCreated. Each picture comes from a PNG cached per index, or is downloaded by the
 * LoadImage coroutine, which writes that cache and marks the index in Main. ScaleImage fits cached
 * and downloaded pictures into a 175 by 150 box.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class News : MonoBehaviour {

	/// <summary>
	/// One prefab instance and one texture widget per news item, both indexed by the item's
	/// position i in Main's news list and allocated in Update.
	/// </summary>
	private GameObject[]		mNewsItem;
	/// <summary>
	/// Keeps Update from building the list twice; it stays false until every item exists and the
	/// grid has been laid out.
	/// </summary>
	private bool			mIsCreated;

	private UITexture[]	mNews_Textures;
	
	private Main			MainScript;
	
	/// <summary>
	/// Bounding box used by ScaleImage, set in Start; mScaleImage only holds the last factor
	/// computed there.
	/// </summary>
	private float				mScaleImage;
	private float				mMaxHeightImage;
	private float				mMaxWidthImage;
	
	public	int					numOfNews;
	
	public Texture2D  defaultimage;
	
	public string imageUrl;

	// Use this for initialization
	void Start () {
		mScaleImage = 1;
		mMaxHeightImage = 150;
		mMaxWidthImage = 175;
		
		MainScript = GameObject.Find("Anchor").GetComponent<Main>();
		
		if(MainScript == null)
		{
			print("!!! MainScript null !!!");
		}
		else
		{
			// Main is asked to create the news only when it is not ready, so news already loaded
			// in Main is not created again.
			if( !MainScript.NewsIsReady() )
				MainScript.CreateNews();
		}
		mIsCreated = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Until all three conditions hold, Update does nothing each frame; the arrays are sized
		// here with the count Main reports at that moment.
		if(MainScript.NewsIsReady() == true && mIsCreated == false && MainScript.HeadlinesIsReady() == true)
		{
			numOfNews = MainScript.GetNumOfNews();
			
			mNews_Textures = new UITexture[numOfNews];
			
			mNewsItem = new GameObject[numOfNews];
			
			// mNewsUpdated makes setHowManyNews run once per load; News_Created.ReloadNews sets it
			// back to false before the scene is rebuilt.
			if(MainScript.mNewsUpdated == false)
			{
				MainScript.setHowManyNews(numOfNews);
				MainScript.mNewsUpdated = true;
			}
			
			for(int i = 0; i < numOfNews; i++)
			{
				// Each instance is parented to this object at local origin with unit scale; the
				// UIGrid reposition after the loop spreads them out.
				mNewsItem[i]	= (GameObject)Instantiate(Resources.Load("News/Prefab_News"));
				mNewsItem[i].transform.name = i + ".News_Content";
				mNewsItem[i].transform.parent = transform;
				mNewsItem[i].transform.localScale	= new Vector3(1, 1, 1);
				mNewsItem[i].transform.localPosition	= new Vector3(0, 0, 0);

				// Children are matched by name, so a child renamed in the prefab is left unset.
				foreach(Transform child in mNewsItem[i].transform)
				{
					if(child.name == "PanelImage")
					{
						if(mNews_Textures[i] == null)
						{
							mNews_Textures[i] = NGUITools.AddWidget<UITexture>(child.gameObject);
							
							if(mNews_Textures[i] == null)
							{
								print ("===== mNews_Textures null ======");
							}
						}
						
						imageUrl = MainScript.GetNews().getElementOf(i).getPhoto();
						
						// A picture is downloaded only while Main has no image recorded for index
						// i; LoadImage then saves and records it, so later builds read the cached
						// PNG below. A null photo URL gets the default image at a fixed 90 by 90
						// scale, without ScaleImage.
						if(MainScript.getNewsAlreadyHasImage(i) == false)
						{
							if(imageUrl != null)
							{
								StartCoroutine(LoadImage(imageUrl, i));
							}
							else
							{
								Shader shader = Shader.Find("Unlit/Transparent Colored");
								if (shader != null)
								{
									Material material = new Material(shader);
									material.mainTexture = defaultimage;
									mNews_Textures[i].material = material;
									mNews_Textures[i].color = Color.white;
									mNews_Textures[i].MakePixelPerfect();
									mNews_Textures[i].transform.localScale = new Vector3(90,90,1);
								}
							}
						}
						else
						{
							// The cache path must match the one LoadImage writes and
							// News_Created.deleteImage clears; on any other platform neither
							// branch runs and no picture is set.
							if(Application.platform == RuntimePlatform.Android)
							{
								string localFilePath = Application.persistentDataPath + "/News" + i + ".png";
								
								if(File.Exists(localFilePath))
								{
									WWW www = new WWW("file://" + localFilePath);
									if(www == null)
										print ("www null");
									
									Texture2D newsImage = new Texture2D(10, 10);
									
									if(newsImage == null)
									{
										print (" !!! NewsImage null !!! ");
									}
									else
									{
										// Update cannot yield, so the file request is waited for
										// here before the 10 by 10 texture is replaced.
										while(!www.isDone) {}
										newsImage = www.texture;
									}
									
									Shader shader = Shader.Find("Unlit/Transparent Colored");
									if (shader != null)
									{
										Material material = new Material(shader);
										material.mainTexture = newsImage;
										mNews_Textures[i].material = material;
										mNews_Textures[i].color = Color.white;
										mNews_Textures[i].MakePixelPerfect();
										// After MakePixelPerfect the local scale is read as the
										// picture's width and height and passed to ScaleImage.
										ScaleImage(mNews_Textures[i].transform.localScale.x, mNews_Textures[i].transform.localScale.y, i);
									}
								}
								else
								{
									print("kosong");
								}
							}
							else if(Application.platform == RuntimePlatform.WindowsEditor)
							{
								string localFilePath = Application.dataPath + "/Resources/News/NewsImage/News" + i + ".png";
								
								if(File.Exists(localFilePath))
								{
									WWW www = new WWW("file://" + localFilePath);
									if(www == null)
										print ("www null");
									
									Texture2D newsImage = new Texture2D(10, 10);
									
									if(newsImage == null)
									{
										print (" !!! NewsImage null !!! ");
									}
									else
									{
										while(!www.isDone) {}
										newsImage = www.texture;
									}
									
									Shader shader = Shader.Find("Unlit/Transparent Colored");
									if (shader != null)
									{
										Material material = new Material(shader);
										material.mainTexture = newsImage;
										mNews_Textures[i].material = material;
										mNews_Textures[i].color = Color.white;
										mNews_Textures[i].MakePixelPerfect();
										ScaleImage(mNews_Textures[i].transform.localScale.x, mNews_Textures[i].transform.localScale.y, i);
									}
								}
								else
								{
									print("kosong");
								}
							}
						}
						// Centres the picture inside PanelImage whichever source it came from.
						mNews_Textures[i].gameObject.transform.localPosition = new Vector3(0, 0, 0);
					}
					else if(child.name == "NewsArrow")
					{
						UISprite mDecoArrow = child.GetComponent<UISprite>();
				
						if(mDecoArrow != null)
						{
						}
					}
					else if(child.name == "NewsHeader")
					{
						UILabel mNewsHeader = child.GetComponent<UILabel>();
				
						if(mNewsHeader != null)
						{
							mNewsHeader.text = MainScript.GetNews().getElementOf(i).getHeadline();
						}
					}
					else if(child.name == "NewsAuthor")
					{
						UILabel mNewsAuthor = child.GetComponent<UILabel>();
						
						if(mNewsAuthor != null)
						{
							mNewsAuthor.text = MainScript.GetNews().getElementOf(i).getAuthor();
						}
					}
					else if(child.name == "NewsTime")
					{
						UILabel mNewsTime = child.GetComponent<UILabel>();
						
						if(mNewsTime != null)
						{
							mNewsTime.text = MainScript.GetNews().getElementOf(i).getDate().ToString();
						}
					}
					else if(child.name == "NewsArrowButton")
					{
						UIButtonMessageWithParameter mMsgParam = child.GetComponent<UIButtonMessageWithParameter>();
						if(mMsgParam != null)
						{
							// Points the arrow button at this object's ViewNews with the item
							// index i as its argument.
							mMsgParam.target2 = gameObject;
							mMsgParam.functionName_target2 = "ViewNews";
							mMsgParam.passInt = true;
							mMsgParam.intParameter = i;
						}
					}
				}
			}
			
			// Runs only after every item exists, so the grid places all of them in one pass.
			GetComponent<UIGrid>().Reposition();
			mIsCreated = true;
		}
	}
	
	public void ViewNews(int index)
	{
		MainScript.setIndexNews(0);
		MainScript.setIndexNews(index);
		
		MainScript.SwitchScene(SceneName.SCENE_SUB_NEWS);
	}
	
	public bool IsCreated()
	{
		return mIsCreated;
	}
	
	void Awake ()
    {
                
    }
	
	/// <summary>
	/// Coroutine started from Update for item i; it resumes after the request completes, when the
	/// widget for i already exists. On success the picture is saved as a PNG at the platform's
	/// cache path and Main records index i, so later builds read the file instead. On error the
	/// default image is shown at 90 by 90, and nothing is saved or recorded.
	/// </summary>
	public IEnumerator LoadImage(string imageUrl, int i)
	{
		WWW loader = new WWW(imageUrl);
		yield return loader;
		
		Texture2D texture;
		
		if(string.IsNullOrEmpty(loader.error))
		{
			texture = loader.texture;
			
			byte[] bytes		= texture.EncodeToPNG();
			
			if(Application.platform == RuntimePlatform.Android)
			{
				File.WriteAllBytes(Application.persistentDataPath + "/News" + i + ".png", bytes);
			}
			else if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				File.WriteAllBytes(Application.dataPath + "/Resources" + "/News/NewsImage"  + "/News" + i + ".png", bytes);
			}
			
			MainScript.setNewsAlreadyHasImage(i);
			
			Shader shader = Shader.Find("Unlit/Transparent Colored");
			if (shader != null)
			{
					Material material = new Material(shader);
					mNews_Textures[i].material = material;
					material.mainTexture = texture;
					mNews_Textures[i].color = Color.white;
					mNews_Textures[i].MakePixelPerfect();
					ScaleImage(mNews_Textures[i].transform.localScale.x, mNews_Textures[i].transform.localScale.y, i);
			}
			
		}
		else
		{
			texture = defaultimage;
			
			Shader shader = Shader.Find("Unlit/Transparent Colored");
			if (shader != null)
			{
					Material material = new Material(shader);
					mNews_Textures[i].material = material;
					material.mainTexture = texture;
					mNews_Textures[i].color = Color.white;
					mNews_Textures[i].MakePixelPerfect();
					mNews_Textures[i].transform.localScale = new Vector3(90,90,1);
			}
		}
    }
	
	/// <summary>
	/// Takes the smaller of the width and height ratios to the 175 by 150 box, so the picture keeps
	/// its aspect ratio and fits with one side touching the box. Large pictures shrink and small
	/// ones grow. For example, 350 by 300 gives ratios 0.5 and 0.5, so 175 by 150. A 100 by 50
	/// picture gives 1.75 and 3, so 1.75 applies and the result is 175 by 87.5. Exactly 175 by 150
	/// matches neither branch and is left as is.
	/// </summary>
	private void ScaleImage(float NewWidth, float NewHeight, int index)
	{
				if(NewWidth > mMaxWidthImage || NewHeight > mMaxHeightImage)
				{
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
				else if(NewWidth < mMaxWidthImage || NewHeight < mMaxHeightImage)
				{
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
				
				mNews_Textures[index].transform.localScale = new Vector3(NewWidth,NewHeight,1);
	}
}
