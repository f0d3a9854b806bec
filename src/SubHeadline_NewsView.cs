/*
 * Builds a horizontally paged news viewer with one grid cell per headline held by the Main
 * component on "Anchor", then keeps a page counter in step with the scroll. Start asks Main to
 * create headlines if needed, and Update polls until they are ready, then builds all items in one
 * pass guarded by mIsCreated. Each item's image comes from a local PNG when Main reports it was
 * already downloaded, otherwise from the LoadImage coroutine, which saves the PNG and sets that
 * flag for later builds. Every image path ends in ScaleImage, which fits the texture into a 425 by
 * 240 box.
 */
using UnityEngine;
using System.Collections;
using System.IO;


public class SubHeadline_NewsView : MonoBehaviour {

    /// <summary>
    /// One texture per headline, indexed the same as the headline list, so LoadImage and ScaleImage
    /// can find it later by index.
    /// </summary>
    private UITexture[] Headline_UITexture;

    private string imageUrl;
	private GameObject mNewsItem;
	private bool mIsCreated;
	private Main MainScript;

	/// <summary>
	/// Width of one grid cell, used as the scroll width of one page.
	/// </summary>
	private float one_page;
	private float pos_current_page;
    private int current_page;
    /// <summary>
    /// Page last written to mCurrentPage, so the label is only rewritten when the page changes.
    /// </summary>
    private int temp_page;
    /// <summary>
    /// Scale factor from the last ScaleImage call.
    /// </summary>
    private float mScaleImage;
	private float mMaxHeightImage;
	private float mMaxWidthImage;

	public UIGrid mUIGridSubNews;
	public UIPanel mUIPanelParent;
	public Texture2D defaultimage;
	public UILabel mCurrentPage;
	public UILabel mMaxPage;

	public bool IsCreated() {
		return mIsCreated;
	}

	void Awake() {
    }

	// Use this for initialization
	void Start () {
		// The image box is 425 wide by 240 high; ScaleImage fits every texture to it.
		mScaleImage = 1.0f;
		mMaxHeightImage = 240.0f;
		mMaxWidthImage = 425.0f;

		// Update polls HeadlinesIsReady, so the headlines only need to be requested here, not
		// waited for.
		MainScript = GameObject.Find("Anchor").GetComponent<Main>();
		if(MainScript == null)
			print ("!!! MainScript null !!!");
		else {
			if (!MainScript.HeadlinesIsReady())
				MainScript.CreateHeadlines();
		}

		if(mUIGridSubNews != null) {
			// Without a grid, one_page stays 0.
			one_page = mUIGridSubNews.cellWidth;
		}

		mIsCreated = false;
	}

	// Update is called once per frame
	void Update () {
        // Runs once, when the headlines first become ready; mIsCreated is only set at the end, so
        // an early return below leaves it false and the build is tried again next frame.
        if (MainScript.HeadlinesIsReady() && !mIsCreated) {
			int i = 0;
			int jml_news = MainScript.GetNumOfHeadlines();
			Headline_UITexture = new UITexture[jml_news];
			mNewsItem = new GameObject();

			for(i=0; i<jml_news; i++) {
				// Each item comes from the SubNewsContent prefab and is parented to the grid, so
				// Reposition later lays them out one cell apart.
				mNewsItem = (GameObject) Instantiate(Resources.Load("News/SubNewsContent"));
				mNewsItem.transform.name = "SubNews"+i;
				mNewsItem.transform.parent = mUIGridSubNews.gameObject.transform;
				mNewsItem.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				mNewsItem.transform.localPosition = new Vector3(0.0f, 0.0f, -2.0f);

				Transform child1 = mNewsItem.transform.FindChild("SubNewsContent");
				if(child1 == null) {
					print(" !!! child3 null !!! ");
				}

				Transform child2 = child1.FindChild("PanelSubNews");
				if(child2 != null) {
					foreach(Transform child3 in child2) {
						if(child3.name == "NewsImage") {
							// The texture widget is added to PanelSubNews, not to the NewsImage
							// child; that child only supplies the position used below.
							if(Headline_UITexture[i] == null) {
								Headline_UITexture[i] = NGUITools.AddWidget<UITexture>(child2.gameObject);
								if(Headline_UITexture[i] == null) {
									return ;
								}
							}

							// Image_URL
							imageUrl = MainScript.GetHeadlines().getElementOf(i).getPhoto();
							// Main's flag is set by LoadImage after a successful save, so a set
							// flag means a local PNG should exist at the platform path that
							// LoadImage writes to.
							if(!MainScript.getHeadlineAlreadyHasImage(i)) {
								if(imageUrl != null) {
									// The coroutine fills the texture later, after this loop has
									// finished.
									StartCoroutine(LoadImage(imageUrl, i));
								}else {
									Shader shader = Shader.Find("Unlit/Transparent Colored");
								 	if(shader != null) {
							    		Material material = new Material(shader);
							    		material.mainTexture = defaultimage;
							    		Headline_UITexture[i].material = material;
							    		Headline_UITexture[i].color = Color.white;
							    		Headline_UITexture[i].MakePixelPerfect();
							    		ScaleImage(Headline_UITexture[i].transform.localScale.x, Headline_UITexture[i].transform.localScale.y, i);
									}
								}
							}else {
								if(Application.platform == RuntimePlatform.Android) {
						    		// Same Android path that LoadImage writes to.
						    		string filePath = Application.persistentDataPath+"/Headline"+i+".png";
						    		if(File.Exists(filePath)) {
						    			WWW www = new WWW("file://"+filePath);
					    				if(www == null) {print("www null");}
										// Update cannot yield, so the file request is waited for here.
										while(!www.isDone) {}
										Texture2D texture = new Texture2D(10, 10);
										if(texture == null)
											print(" !!! NewsImage null !!! ");
										else
										    texture = www.texture;

										Shader shader = Shader.Find("Unlit/Transparent Colored");
									 	if(shader != null) {
								    		Material material = new Material(shader);
								    		material.mainTexture = texture;
								    		Headline_UITexture[i].material = material;
								    		Headline_UITexture[i].color = Color.white;
								    		Headline_UITexture[i].MakePixelPerfect();
								    		ScaleImage(Headline_UITexture[i].transform.localScale.x, Headline_UITexture[i].transform.localScale.y, i);
										}
							    	}else {
							    		print("kosong");
							    	}
						    	}else if(Application.platform == RuntimePlatform.WindowsEditor) {
									// Same editor path that LoadImage writes to.
									string filePath = Application.dataPath + "/Resources/News/NewsImage/Headline"+i+".png";
						    		if(File.Exists(filePath)) {
						    			WWW www = new WWW("file://"+filePath);
					    				if(www == null) {print("www null");}
										while(!www.isDone) {}
										Texture2D texture = new Texture2D(10, 10);
										if(texture == null)
											print(" !!! NewsImage null !!! ");
										else
											texture = www.texture;
										
										Shader shader = Shader.Find("Unlit/Transparent Colored");
									 	if(shader != null) {
								    		Material material = new Material(shader);
								    		material.mainTexture = texture;
								    		Headline_UITexture[i].material = material;
								    		Headline_UITexture[i].color = Color.white;
								    		Headline_UITexture[i].MakePixelPerfect();
								    		ScaleImage(Headline_UITexture[i].transform.localScale.x, Headline_UITexture[i].transform.localScale.y, i);
										}
							    	}else {
							    		print("kosong");
							    	}
						    	}


							}
							// Puts the added texture where the NewsImage placeholder sits.
							Headline_UITexture[i].gameObject.transform.localPosition = child3.transform.localPosition;
						}else if(child3.name == "NewsHeader") {
							UILabel label1 = child3.GetComponent<UILabel>();
							if(label1 != null) {
								label1.text = MainScript.GetHeadlines().getElementOf(i).getHeadline();
							}else {
								print("NewsHeader gak da");
							}
						}else if(child3.name == "NewsAuthorTime") {
							UILabel label2 = child3.GetComponent<UILabel>();
							if(label2 != null) {
								// Label reads as "By <author> posted <date>", with the date in its
								// default string form.
								label2.text = "By "+MainScript.GetHeadlines().getElementOf(i).getAuthor()+" posted "+MainScript.GetHeadlines().getElementOf(i).getDate().ToString();
							}else {
								print("NewsAuthorTime gak da");
							}
						}else if(child3.name == "NewsBody") {
							UILabel label3 = child3.GetComponent<UILabel>();
							if(label3 != null) {
								label3.text = MainScript.GetHeadlines().getElementOf(i).getBody().ToString();
							}else {
								print("NewsBody gak da");
							}
						}
					}
				}else {
					print(" !!! child2 null !!! ");
				}
			}

			mUIGridSubNews.Reposition();

			// Update posisi dari Clipping content (untuk menampilkan news yg di tap pada Headline)
			pos_current_page = MainScript.getIndexNews() * one_page;
			current_page = MainScript.getIndexNews();	
			temp_page = current_page;

			if(mCurrentPage != null) {
				mCurrentPage.text = (current_page+1).ToString();
			}

			if(mMaxPage != null) {
				mMaxPage.text = "/ " + jml_news.ToString();
			}

			MainScript.setIndexNews(0);

			// Moving the panel left by pos_current_page and moving the clip range right by the
			// same amount keeps the clip window over the chosen item.
			mUIPanelParent.gameObject.transform.localPosition = new Vector3(-pos_current_page,
				mUIPanelParent.gameObject.transform.localPosition.y,
				mUIPanelParent.gameObject.transform.localPosition.z);
			mUIPanelParent.clipRange = new Vector4(pos_current_page,
				mUIPanelParent.clipRange.y, mUIPanelParent.clipRange.z,
				mUIPanelParent.clipRange.w);

			mIsCreated = true;
		}	

		// Runs every frame, also before the build; the panel's x offset, negated and divided by
		// the page width, gives a zero-based page. For example, x of -1250 with one_page 500 gives
		// page 2, shown as "3".
		pos_current_page = -mUIPanelParent.gameObject.transform.localPosition.x;
		current_page = (int) (pos_current_page / one_page);
		if(current_page != temp_page) {
			temp_page = current_page;
			if(mCurrentPage != null) {
				mCurrentPage.text = (temp_page+1).ToString();
			}
		}
	}

	/// <summary>
	/// Waits for the download. On success the PNG is saved and Main's flag is set, so later builds
	/// read the file instead. On error the default image is used and the flag stays unset.
	/// </summary>
	public IEnumerator LoadImage(string imageUrl, int i){
	    WWW loader = new WWW(imageUrl);
	    yield return loader;
	    
		Texture2D texture;
	    
	    // An empty or null error string means the download succeeded.
	    if(string.IsNullOrEmpty(loader.error)) {
	        
	        texture = loader.texture;
	        
	        byte[] bytes = texture.EncodeToPNG();
	        
	        // Save image to local storage
	        if(Application.platform == RuntimePlatform.Android) {
	            System.IO.File.WriteAllBytes(Application.persistentDataPath + "/Headline"+i+".png", bytes);
	        }else if(Application.platform == RuntimePlatform.WindowsEditor) {
	            System.IO.File.WriteAllBytes(Application.dataPath + "/Resources/News/NewsImage/Headline"+i+".png", bytes);
	        }
	        
			MainScript.setHeadlineAlreadyHasImage(i);
	    } else {
	        texture = defaultimage;
	    }

	    // Same material setup as the local-file paths in Update, so every image is shown the same
	    // way.
	    Shader shader = Shader.Find("Unlit/Transparent Colored");
 		if(shader != null) {
    		Material material = new Material(shader);
    		material.mainTexture = texture;
    		Headline_UITexture[i].material = material;
    		Headline_UITexture[i].color = Color.white;
    		Headline_UITexture[i].MakePixelPerfect();
    		ScaleImage(Headline_UITexture[i].transform.localScale.x, Headline_UITexture[i].transform.localScale.y, i);
		}
	}

	/// <summary>
	/// Takes the pixel-perfect scale as the image size and multiplies both sides by the smaller of
	/// the two box-to-image ratios, so the image fits the box and keeps its aspect ratio. For
	/// example, 850x240 gives ratios 0.5 and 1, so the result is 425x120. An image of 200x100 gives
	/// 2.125 and 2.4, so it grows to 425x212.5. An image of exactly 425x240 matches neither branch
	/// and keeps its size.
	/// </summary>
	private void ScaleImage(float NewWidth, float NewHeight, int index) {
		if(NewWidth > mMaxWidthImage || NewHeight > mMaxHeightImage) {
			if(mMaxWidthImage/NewWidth < mMaxHeightImage/NewHeight) {
				mScaleImage   = mMaxWidthImage/NewWidth;
			}else {
				mScaleImage   = mMaxHeightImage/NewHeight;
			}

			NewWidth = NewWidth * mScaleImage;
		    NewHeight = NewHeight * mScaleImage;
		}else if(NewWidth < mMaxWidthImage || NewHeight < mMaxHeightImage) {
			if(mMaxWidthImage/NewWidth < mMaxHeightImage/NewHeight) {
				mScaleImage   = mMaxWidthImage/NewWidth;
			}else {
				mScaleImage   = mMaxHeightImage/NewHeight;
			}

			NewWidth = NewWidth * mScaleImage;
		    NewHeight = NewHeight * mScaleImage;
		}
		
		// Only x and y carry the fitted size; z is set to 1.
		Headline_UITexture[index].transform.localScale = new Vector3(NewWidth, NewHeight, 1.0f);
	}
}
