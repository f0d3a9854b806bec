using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The shared test fixture: one server stand-in per test run (a child process on 127.0.0.1 that the app's
/// WWW reaches through http_proxy), a data folder the tests write its replies into, and the request lines it
/// printed. Call Begin() first in every test, before any WWW is made (the proxy setting is read once).
/// </summary>
public static class Stage
{
	static readonly string root = Directory.CreateTempSubdirectory("soccer-tests-").FullName;
	static readonly string folder = Directory.CreateDirectory(Path.Combine(root, "data")).FullName;
	static readonly Process server;
	static int runs;

	/// <summary>The start of the request lines to the app's data server.</summary>
	public const string Api = "GET http://api.scorefeed.example/speedscore/";

	/// <summary>The request lines ("GET http://host/path?query") the server stand-in received, in order.</summary>
	public static readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

	static Stage()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "ScoreServer.dll"));
		start.ArgumentList.Add(port.ToString());
		start.ArgumentList.Add(folder);
		server = Process.Start(start);
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => { server.Kill(); Directory.Delete(root, true); };
		// A thread of its own blocks on the pipe, so a line is read as soon as the server prints it
		// (the server prints it before it answers).
		new Thread(() => { string line; while ((line = server.StandardOutput.ReadLine()) != null) Requests.Enqueue(line); }) { IsBackground = true }.Start();
		for (int i = 0; ; i++)
		{
			try { using (new TcpClient("127.0.0.1", port)) break; }
			catch (SocketException) when (i < 100) { Thread.Sleep(100); }
		}
		foreach (var name in new[] { "http_proxy", "HTTP_PROXY" })
			Environment.SetEnvironmentVariable(name, "http://127.0.0.1:" + port);
		foreach (var name in new[] { "no_proxy", "NO_PROXY" })
			Environment.SetEnvironmentVariable(name, "");
	}

	/// <summary>Resets the engine, empties the data folder and Requests, and gives the app a fresh persistent data folder.</summary>
	public static void Begin()
	{
		UnityEngine.Player.Reset();
		Thread.Sleep(50);   // the last test's late request lines come in before they are cleared
		foreach (var file in Directory.GetFiles(folder))
			File.Delete(file);
		Requests.Clear();
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Directory.CreateDirectory(Path.Combine(root, "app" + ++runs)).FullName);
	}

	/// <summary>Writes a reply file for the server stand-in (e.g. "news.txt", "matches.0.txt").</summary>
	public static void Write(string file, string content) => File.WriteAllText(Path.Combine(folder, file), content);
	public static void Write(string file, byte[] content) => File.WriteAllBytes(Path.Combine(folder, file), content);

	/// <summary>The request lines once the stand-in has printed this many: a line can come in just after its reply.</summary>
	public static string[] Sent(int count)
	{
		SpinWait.SpinUntil(() => Requests.Count >= count, 2000);
		return Requests.ToArray();
	}

	/// <summary>Asserts that this request line comes in (waiting in real time, as Sent(count)).</summary>
	public static void Sent(string line) => Assert.True(SpinWait.SpinUntil(() => Requests.Contains(line), 5000), line);

	/// <summary>Asserts that exactly count request lines holding part come in.</summary>
	public static void Sent(string part, int count) => Assert.True(SpinWait.SpinUntil(() => Requests.Count(r => r.Contains(part)) == count, 5000), part);

	/// <summary>Runs frames until cond holds (true) or the stand-in time runs out (false).</summary>
	public static bool RunUntil(Func<bool> cond, float seconds = 10) => UnityEngine.Player.RunUntil(cond, seconds);

	/// <summary>Main on the built scene after its first frame, on this scene.</summary>
	public static Main Start(SceneName scene)
	{
		var main = Scene.Build().GetComponent<Main>();
		Player.Frame();
		main.mActiveScene = scene;
		return main;
	}

	/// <summary>The data class on an object of its own, added by name as the screens add it.</summary>
	public static T Add<T>() where T : Component => new GameObject("Data").AddComponent(typeof(T).Name) as T;
}

/// <summary>Objects built in code: prefabs for Resources.Load, kept under an inactive holder so that the originals never run
/// nor are found; plain objects; a tap; the text a label shows.</summary>
static class Prefab
{
	static GameObject holder;

	/// <summary>The prefab at path, with a UILabel child for each of labels.</summary>
	public static GameObject Make(string path, params string[] labels)
	{
		if (!holder) { holder = new GameObject("Prefabs"); holder.SetActive(false); }
		var prefab = Child(holder, path.Substring(path.LastIndexOf('/') + 1));
		foreach (var name in labels) Child<UILabel>(prefab, name);
		Resources.assets[path] = prefab;
		return prefab;
	}

	/// <summary>A new object under parent (at the top where parent is null).</summary>
	public static GameObject Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		if (parent != null) child.transform.parent = parent.transform;
		return child;
	}

	public static T Child<T>(GameObject parent, string name) where T : Component => Child(parent, name).AddComponent<T>();

	/// <summary>A tap on a button, as the touch screen gives it.</summary>
	public static void Click(Component button) => button.gameObject.SendMessage("OnClick");

	/// <summary>The text of the label at path below parent, or in the scene.</summary>
	public static string Text(Component parent, string path) => parent.transform.Find(path).GetComponent<UILabel>().text;
	public static string Text(string path) => GameObject.Find(path).GetComponent<UILabel>().text;
}
