using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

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

	/// <summary>Runs frames until cond holds (true) or the stand-in time runs out (false).</summary>
	public static bool RunUntil(Func<bool> cond, float seconds = 10) => UnityEngine.Player.RunUntil(cond, seconds);
}
