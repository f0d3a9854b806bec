/*
 * Drives the news scene's loading state and pull-to-refresh. Update waits until both the News and
 * Headline lists report they are built. It then hides the loading indicators once and, if both
 * lists are empty, shows a pop-up whose callback is ReloadNews. After that it follows the vertical
 * panel's y position each frame to switch the refresh labels and trigger a reload.
 */
using UnityEngine;
using System.IO;

public class News_Created : MonoBehaviour {

	private bool	mIsInitialized;
	private bool once;
	private Main MainScript;
	
	public	GameObject	mErrorMsg;
	public	News		mNews;
	public	Headline	mHeadline;
	
	public	GameObject	mPanelVertical;
	public	GameObject	mLoadingSprite;
	public	GameObject	mPullDownToRefresh;
	public	GameObject	mReleaseToRefresh;
	private float mShowTextPullDown;
	private float mShowTextRelease;
	private bool pullDown;
	
	void Awake () {

	}
	
	// Use this for initialization
	void Start () {
		// Panel y thresholds: at or below -120 the pull-down label shows; at or below -200 the
		// release label shows and a reload runs once no finger touches. For example, y = -150
		// shows the pull-down label, and y = -210 with Input.touchCount 0 calls ReloadNews.
		mShowTextPullDown = -120;
		mShowTextRelease = -200;
		pullDown = false;
		
		MainScript = GameObject.Find("Anchor").GetComponent<Main>();
		
		once = false;
		
		if(mLoadingSprite)
			mLoadingSprite.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(mIsInitialized == false)
		{
			if(mNews != null && mNews.IsCreated() == true
			&& mHeadline != null && mHeadline.IsCreated() == true )
			{
				mIsInitialized = true;
			}
		}
		
		if(!mIsInitialized)
			return;
		
		// once limits this block to a single run per load; empty news and headlines together
		// produce the no-connection pop-up.
		if(once == false && mNews.numOfNews == 0 && mHeadline.numOfHeadlines == 0)
		{
			if(mErrorMsg)
				mErrorMsg.SetActive(false);
			if(mLoadingSprite)
				mLoadingSprite.SetActive(false);
				
			if(MainScript)
			{
				MainScript.SetLoading(false);
				MainScript.PopUp("No internet connection !", gameObject, "ReloadNews");
			}
			
			once = true;
		}
		else if(once == false)
		{
			if(mErrorMsg)
				mErrorMsg.SetActive(false);
			if(mLoadingSprite)
				mLoadingSprite.SetActive(false);
				
			if(MainScript)
			{
				MainScript.SetLoading(false);
			}
			
			once = true;
		}
		
		if(mPanelVertical)
		{
			if(mPanelVertical.transform.localPosition.y <= mShowTextPullDown)
			{
				if(!pullDown)
				{
					mReleaseToRefresh.SetActive(false);
					mPullDownToRefresh.SetActive(true);
					pullDown = true;
				}
				if(mPanelVertical.transform.localPosition.y <= mShowTextRelease)
				{
					if(pullDown == true)
					{
						mPullDownToRefresh.SetActive(false);
						mReleaseToRefresh.SetActive(true);
					}
					if(Input.touchCount == 0)
					{
						ReloadNews();
					}
					
				}
				else
				{
					// Between the two thresholds pullDown is cleared, so the next frame shows the
					// pull-down label again and hides the release label.
					pullDown = false;
				}
			}
			else
			{
				mReleaseToRefresh.SetActive(false);
				mPullDownToRefresh.SetActive(false);
			}
		}
	}
	
	
	public void ReloadNews() {
		
		// Removes the cached PNGs that News would otherwise read for each index; mNewsUpdated is
		// reset so News calls setHowManyNews again on its next build.
		deleteImage();
		MainScript.DestroyNews();
		MainScript.DestroyHeadlines();
		
		MainScript.mHeadlineUpdated = false;
		MainScript.mNewsUpdated = false;
		MainScript.mActiveScene = SceneName.SCENE_NONE;
		MainScript.SwitchScene(SceneName.SCENE_NEWS);
		if(mLoadingSprite)
			mLoadingSprite.SetActive(true);
	}
	
	/// <summary>
	/// Deletes every PNG in the cache folder, so all pictures are downloaded again. A missing
	/// folder, or none on this platform (nothing is cached there), is ignored.
	/// </summary>
	public void deleteImage() {
		string imageFolder = string.Empty;
		
		if(Application.platform == RuntimePlatform.Android)
		{
			imageFolder = Application.persistentDataPath;
		}
		else if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			imageFolder  = Application.dataPath + "/Resources/News/NewsImage";
		}
		if(string.IsNullOrEmpty(imageFolder))
			return;
		
		try {
	        // On Android this lists the whole persistent data folder, so any PNG there is deleted,
	        // not only the News files.
	        string[] picList = Directory.GetFiles(imageFolder, "*.png");
	        foreach(string f in picList) {
	            File.Delete(f);
	        }
	    }
	    catch (DirectoryNotFoundException) {}
		
		}
}
