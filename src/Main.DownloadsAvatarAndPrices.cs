/*
 * Downloads zipped texture content, unpacks it into a platform-specific folder, and points the
 * avatar materials at textures taken from the shop list; it also holds the level-based price
 * formulas that list uses. DownloadFile runs as a coroutine: it waits for the request, writes the
 * bytes to a .zip, passes the archive to ExtractZipFile (which checks each entry's target with
 * IsPathInsideFolder), and then removes the archive through deleteFile. A download named
 * "NationalTeam" sets mReInitInventory. ChangeCurrentAvatar reads InventoryList and the four
 * equipped IDs, so it only has an effect once that list is filled.
 */
using UnityEngine;
using System;
using System.Collections;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using System.IO;

public partial class Main : MonoBehaviour {

	/// <summary>
	/// Copies every file entry under outFolder and creates subfolders as needed; an existing file
	/// at a target path is overwritten by File.Create.
	/// </summary>
	public void ExtractZipFile(string archiveFilenameIn, string outFolder)
	{
		ZipFile zf = null;
		
		try
		{
			FileStream fs = File.OpenRead(archiveFilenameIn);
			zf = new ZipFile(fs);
			
			foreach (ZipEntry zipEntry in zf)
			{
				if (!zipEntry.IsFile)
				{
					continue;           // Ignore directories
				}
				
				String entryFileName = zipEntry.Name;
				byte[] buffer = new byte[4096];
				Stream zipStream = zf.GetInputStream(zipEntry);
				
				String fullZipToPath = Path.Combine(outFolder, entryFileName);
				// An entry whose resolved path leaves outFolder, such as "../x.png", has its
				// stream closed and is skipped instead of written.
				if (!IsPathInsideFolder(outFolder, fullZipToPath))
				{
					zipStream.Close();
					continue;
				}
				string directoryName = Path.GetDirectoryName(fullZipToPath);
				if (directoryName.Length > 0)
				{
					Directory.CreateDirectory(directoryName);
				}
				
				using (FileStream streamWriter = File.Create(fullZipToPath))
				{
					ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(zipStream, streamWriter, buffer);
				}
			}
		}
		finally
		{
			if (zf != null)
			{
				zf.IsStreamOwner = true; // Makes close also shut the underlying stream
				zf.Close(); // Ensure we release resources
			}
		}
	}

	/// <summary>
	/// Both paths are resolved to full form, and the trailing separator keeps a sibling such as
	/// "/data/MaterialX" from matching the root "/data/Material/". The ordinal compare is
	/// case-sensitive.
	/// </summary>
	private static bool IsPathInsideFolder(string folder, string path)
	{
		string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
		if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
		{
			root += Path.DirectorySeparatorChar;
		}
		return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
	}

	public void deleteFile(string filename)
	{
		string baseFolder = string.Empty;
		
		if(Application.platform == RuntimePlatform.Android)
		{
			baseFolder = Application.persistentDataPath + "/";
		}
		else if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			baseFolder = Application.dataPath + "/Resources/Material_Image";
		}
		
		// Only a missing directory is caught here; File.Delete does not fail when the file itself
		// is absent.
		try {File.Delete(baseFolder + filename);}
		catch (DirectoryNotFoundException){}
	}
	
	public IEnumerator DownloadFile(string fileUrl, string filename)
	{
		
		WWW loader = new WWW(fileUrl);
		NativeToolbox.DialogKit.CreateProgressDialog("Download",null,"Downloading content ... ");
		// Yields until the request finishes. The progress dialog stays up for the whole wait and
		// is dismissed at the end, whether or not the request failed.
		yield return loader;
		
		byte[] data = loader.bytes;
		
		if(string.IsNullOrEmpty(loader.error))
		{
			if(Application.platform == RuntimePlatform.Android)
			{
				File.WriteAllBytes(Application.persistentDataPath + "/" + filename + ".zip", data);
				if(File.Exists(Application.persistentDataPath + "/" + filename + ".zip"))
				{
					ExtractZipFile(Application.persistentDataPath + "/" + filename + ".zip",Application.persistentDataPath + "/Material/");
				}
				
			}
			else if (Application.platform == RuntimePlatform.WindowsPlayer)
			{
				File.WriteAllBytes(Application.dataPath + "/Resources/Material_Image" + filename + ".zip", data);
				if(File.Exists(Application.dataPath + "/Resources/Material_Image" + filename + ".zip"))
				{
					ExtractZipFile(Application.dataPath + "/Resources/Material_Image" + filename + ".zip",Application.dataPath + "/Resources/Material_Image/");
				}
				
			}
			
			if(filename == "DefaultMaterial")
			{
			}
			else if (filename == "NationalTeam")
			{
				mReInitInventory = true;
			}
			
			// Runs after extraction, so the archive is removed only once its contents have been
			// written out.
			deleteFile(filename + ".zip");
		}
		NativeToolbox.DialogKit.DismissProgressDialog("Download");
	}	
	
	private void GoToLoginPage()
	{
		if(mActiveScene != SceneName.SCENE_PROFILE)
		{
			SwitchScene (SceneName.SCENE_PROFILE);
		}
	}
	
	/// <summary>
	/// Each entry is checked against all four equipped IDs, so one pass can set every slot; a slot
	/// with no match keeps its current texture.
	/// </summary>
	public void ChangeCurrentAvatar()
	{
		for(int i=0;i<InventoryList.Count;i++)
		{
			if(string.Compare(InventoryList[i].GetItemID(), mShirtEquipedID) == 0)
			{
				Shirt_Material.mainTexture = Resources.Load("Material_Image/"+InventoryList[i].GetSourceTexture(), typeof(Texture2D)) as Texture2D; 
			}
			
			if(string.Compare(InventoryList[i].GetItemID(), mShortEquipedID) == 0)
			{
				Short_Material.mainTexture = Resources.Load("Material_Image/"+InventoryList[i].GetSourceTexture(), typeof(Texture2D)) as Texture2D; 
			}
			
			if(string.Compare(InventoryList[i].GetItemID(), mSocksEquipedID) == 0)
			{
				Socks_Material.mainTexture = Resources.Load("Material_Image/"+InventoryList[i].GetSourceTexture(), typeof(Texture2D)) as Texture2D; 
			}
			
			if(string.Compare(InventoryList[i].GetItemID(), mShoesEquipedID) == 0)
			{
				Shoes_Material.mainTexture = Resources.Load("Material_Image/"+InventoryList[i].GetSourceTexture(), typeof(Texture2D)) as Texture2D; 
			}
		}
	}
	
	private int calculate_ShirtPrice(int req_level)
	{
		int price = 0;
		
		// Level 1 costs 0 and each level above it adds 200, so level 15 gives 14 * 200 = 2800.
		price = (req_level - 1) * 200;
		return price;
	}
	
	private int calculate_ShortPrice(int req_level)
	{
		int price = 0;
		
		price = (req_level - 1) * 150;
		return price;
	}
	
	private int calculate_SocksPrice(int req_level)
	{
		int price = 0;
		
		price = (req_level - 1) * 50;
		return price;	
	}
	
	private int calculate_ShoesPrice(int req_level)
	{
		int price = 0;
		
		// Unlike the other formulas, this one falls as the level rises: level 98 gives 100 and
		// level 99 gives 0.
		price = (99 - req_level) * 100;
		return price;
	}
}
