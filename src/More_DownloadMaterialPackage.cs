/*
 * Downloads a zip archive, saves it to a platform-specific folder, unpacks its files there and
 * deletes the archive. DownloadPackage starts the LoadFile coroutine. After a successful download,
 * LoadFile calls ExtractZipFile and then deleteFile, and both build their folders from the same
 * platform check, so the paths match. Extraction skips directory entries and any entry whose
 * resolved path would fall outside the output folder.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

public class More_DownloadMaterialPackage : MonoBehaviour {
	
	void 	Start() {
	
	}
	
	void Update()
	{
	}
	
	public void DownloadPackage()
	{
		// Index 1 makes the saved archive Material1.zip.
		StartCoroutine(LoadFile("http://203.0.113.201/ss/file/material.zip",1));
	}
	
	public IEnumerator LoadFile(string fileUrl, int i)
	{	
		WWW loader = new WWW(fileUrl);
		// This runs before the yield, so it prints the progress at the start of the request.
		print (loader.progress);
		// Resumes only once the request has finished, whether it succeeded or failed.
		yield return loader;

		byte[] data = loader.bytes;
		
		// On error nothing is written; on platforms other than Android and the Windows player, a
		// successful download is also discarded.
		if(string.IsNullOrEmpty(loader.error))
		{
			if(Application.platform == RuntimePlatform.Android)
			{
				
				File.WriteAllBytes ( Application.persistentDataPath + "/Material" + i + ".zip", data);
				if(File.Exists(Application.persistentDataPath + "/Material" + i + ".zip"))
				{
					ExtractZipFile(Application.persistentDataPath + "/Material" + i + ".zip",null,Application.persistentDataPath + "/Material/");
				}
				
				// deleteFile adds the persistentDataPath prefix itself, so only the bare file name
				// is passed.
				deleteFile("Material" + i + ".zip");
			} 
			else if (Application.platform == RuntimePlatform.WindowsPlayer)
			{
				File.WriteAllBytes ( Application.dataPath + "/Resources/Material" + i + ".zip", data);
				if(File.Exists(Application.dataPath + "/Resources/Material" + i + ".zip"))
				{
					ExtractZipFile(Application.dataPath + "/Resources/Material" + i + ".zip",null,Application.dataPath + "/Resources/Material_Image/");
				}
				
				deleteFile("Material" + i + ".zip");
			}
		}
	}
	
	private static bool IsPathInsideFolder(string folder, string path)
	{
		// Both sides go through GetFullPath, so relative parts such as .. are resolved before
		// comparing; an empty folder stands for the current directory.
		string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
		// The trailing separator stops a sibling such as /data/MaterialX/a from matching a root of
		// /data/Material.
		if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
		{
			root += Path.DirectorySeparatorChar;
		}
		// Ordinal comparison is case-sensitive, so a path that differs only in letter case counts
		// as outside.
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
			baseFolder = Application.dataPath + "/Resources/";
		}
		
		// Only a missing folder is caught here; File.Delete does not fail on a missing file
		// anyway.
		try {File.Delete(baseFolder + filename);}
		catch (DirectoryNotFoundException){}
	}
	
	public void ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
	{
		ZipFile zf = null;
		
		try
		{
			FileStream fs = File.OpenRead(archiveFilenameIn);
			zf = new ZipFile(fs);
			
			if (!String.IsNullOrEmpty(password)) 
			{
				zf.Password = password;     // AES encrypted entries are handled automatically
			}
			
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
				// Entries whose names climb out of outFolder, for example ../x, are skipped after
				// their stream is closed.
				if (!IsPathInsideFolder(outFolder, fullZipToPath))
				{
					zipStream.Close();
					continue;
				}
				string directoryName = Path.GetDirectoryName(fullZipToPath);
				// Creates any nested folders the entry name implies before the file is opened.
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
				// fs is never closed on its own, so this flag is what releases it.
				zf.IsStreamOwner = true; // Makes close also shut the underlying stream
				zf.Close(); // Ensure we release resources
			}
		}
	}
	
	/// <summary>
	/// Same extraction as the overload above, without setting a password.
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
}
