/*
 * Loads a picture into a UITexture inside a coroutine. A cached file named by file id and size is
 * read directly; otherwise the picture is downloaded with the size as its width parameter, written
 * to the cache, and then read back. clearImg removes the whole cache folder, and clearFileImg
 * removes one file.
 */
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Shows the players' own pictures: downloads one by file id from the picture bucket and keeps a copy
/// per id and size under persistentDataPath.
/// </summary>
public class AsyncImageDownload : MonoBehaviour
{
	private static AsyncImageDownload instance;

	public static AsyncImageDownload CreateSingleton(GameObject go)
	{
		if (instance == null) {
			instance = go.AddComponent<AsyncImageDownload>();
		}
		return instance;
	}

	string cachePath {
		get { return Application.persistentDataPath + "/ImageCache/"; }
	}

	string cacheFile(string fileId, int size)
	{
		return cachePath + fileId + "_" + size;
	}

	public void SetAsyncImage(string fileId, UITexture target, int size)
	{
		StartCoroutine(loadImage(fileId, target, size));
	}

	IEnumerator loadImage(string fileId, UITexture target, int size)
	{
		string file = cacheFile(fileId, size);
		if (!File.Exists(file)) {
			WWW www = new WWW("http://img.game-host.example/" + Common.AccessAppId + "/" + Common.AccessBucket + "/" + fileId + "?w=" + size);
			yield return www;
			// On a download error nothing is cached and the target keeps its current texture, so a
			// later call downloads again.
			if (www.error != null) {
				Debug.Log("image download fail: " + fileId + " " + www.error);
				yield break;
			}
			Directory.CreateDirectory(cachePath);
			File.WriteAllBytes(file, www.bytes);
		}
		// The given size is only the starting size; LoadImage replaces it with the decoded image's
		// own size.
		Texture2D tex = new Texture2D(size, size);
		tex.LoadImage(File.ReadAllBytes(file));
		tex.name = fileId;
		target.mainTexture = tex;
	}

	public void clearImg()
	{
		if (Directory.Exists(cachePath)) {
			Directory.Delete(cachePath, true);
		}
	}

	public void clearFileImg(string fileId, int size)
	{
		string file = cacheFile(fileId, size);
		if (File.Exists(file)) {
			File.Delete(file);
		}
	}
}
