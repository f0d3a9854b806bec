// Stand-in for the Unity engine: WWW (a real HTTP request with HttpClient, which follows http_proxy) and WWWForm.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>Starts a GET (a POST when a form is given; a file:// URL reads the file) at once in the background; a coroutine that yields it waits until isDone.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		static readonly List<Task> pending = new List<Task>();
		byte[] data = new byte[0];
		string fault;
		volatile bool done;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			var task = Task.Run(async () =>
			{
				try
				{
					if (url.StartsWith("file://")) { data = File.ReadAllBytes(url.Substring(7)); done = true; return; }
					using var reply = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new ByteArrayContent(new byte[0]));
					data = await reply.Content.ReadAsByteArrayAsync();
					if (!reply.IsSuccessStatusCode) fault = (int)reply.StatusCode + " " + reply.ReasonPhrase;
				}
				catch (Exception e) { fault = e.Message; }
				done = true;
			});
			lock (pending) pending.Add(task);
		}

		/// <summary>Waits (up to the given real milliseconds) for the requests still under way.</summary>
		internal static void WaitPending(int milliseconds = 10000)
		{
			Task[] tasks;
			lock (pending)
			{
				pending.RemoveAll(t => t.IsCompleted);
				tasks = pending.ToArray();
			}
			if (tasks.Length > 0) Task.WaitAll(tasks, milliseconds);
		}

		public bool isDone => done;
		public float progress => done ? 1 : 0;

		/// <summary>Null until done and on success; else like "404 Not Found", or the message of what went wrong.</summary>
		public string error => done ? fault : null;
		public byte[] bytes => done ? data : new byte[0];
		public string text => new StreamReader(new MemoryStream(bytes)).ReadToEnd();
		public Texture2D texture => new Texture2D(bytes);
	}

	public sealed class WWWForm { }
}
