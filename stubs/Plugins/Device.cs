// Stand-ins for the device plug-ins (Facebook sign-in, AdMob ads, native dialogs and e-mail, notifications, push registration): each call prints what it was asked and returns; the Facebook sign-in, friend list and friend picker answer from settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class PluginLog
{
	public static void Print(string what) { Debug.Log("[plug-in] " + what); }
	public static string List(IEnumerable<string> items) { return items == null ? "" : string.Join(",", items); }
	public static string Map(Dictionary<string, string> map) { return map == null ? "" : List(map.Select(p => p.Key + "=" + p.Value)); }
}

public enum FacebookFriendFilter { NoFilter, EveryoneFilter }

public class FacebookSNS
{
	static readonly FacebookSNS instance = new FacebookSNS();

	public static FacebookSNS Instance() { return instance; }

	/// <summary>Signs in the user that FACEBOOK_USER names (no setting: the sign-in is cancelled) and hands the name to setUsernameFacebook.</summary>
	public void Login()
	{
		string user = Environment.GetEnvironmentVariable("FACEBOOK_USER");
		PluginLog.Print("FacebookSNS.Login " + (string.IsNullOrEmpty(user) ? "cancelled (no FACEBOOK_USER)" : user));
		if (!string.IsNullOrEmpty(user)) Answer("setUsernameFacebook", user);
	}

	// The friends that FACEBOOK_FRIENDS names, each "id" or "id:Name", comma-separated.
	static string[] Friends() { return (Environment.GetEnvironmentVariable("FACEBOOK_FRIENDS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries); }
	static string Id(string friend) { return friend.Split(':')[0]; }

	/// <summary>The friend list ("getfriendlist") is the friends' ids, handed to setFriendList; a friend's name ("getfbname" of an id) is handed to setFriendName.</summary>
	public void RequestGraph(string requestId, string method, string path, Dictionary<string, string> parameters)
	{
		PluginLog.Print("FacebookSNS.RequestGraph " + requestId + " " + method + " " + path + " {" + PluginLog.Map(parameters) + "}");
		if (requestId == "getfriendlist")
			Answer("setFriendList", Friends().Select(Id).ToList());
		string name = requestId == "getfbname" ? Friends().Where(f => Id(f) == parameters["id"] && f.Contains(':')).Select(f => f.Substring(f.IndexOf(':') + 1)).FirstOrDefault() : null;
		if (name != null) Answer("setFriendName", name);
	}

	// The answer reaches the script that asked, by message on a later frame, as the plug-in calls the app's methods by name.
	static void Answer(string methodName, object value)
	{
		MonoBehaviour asker = Player.Current;
		if (asker != null) asker.StartCoroutine(Later(asker.gameObject, methodName, value));
	}

	static IEnumerator Later(GameObject target, string methodName, object value)
	{
		yield return null;
		target.SendMessage(methodName, value);
	}

	public void SendAppRequest(List<string> toIds, string title, string message, Dictionary<string, string> data, bool frictionless)
	{
		PluginLog.Print("FacebookSNS.SendAppRequest to [" + PluginLog.List(toIds) + "] " + title + ": " + message + " {" + PluginLog.Map(data) + "}");
	}

	/// <summary>Picks every friend for a multi-select (their ids to inviteSelectedFriend), else the first one (his id to setFriendID); with no friends the picker is closed.</summary>
	public void ShowFriendPicker(bool multiSelect, int maxFriends, FacebookFriendFilter filter)
	{
		PluginLog.Print("FacebookSNS.ShowFriendPicker multiSelect=" + multiSelect + " max=" + maxFriends + " " + filter);
		List<string> ids = Friends().Select(Id).ToList();
		if (ids.Count == 0) return;
		if (multiSelect) Answer("inviteSelectedFriend", ids);
		else Answer("setFriendID", int.Parse(ids[0]));
	}

	public void InviteFriends(List<string> friendIds, string title, string message, bool frictionless)
	{
		PluginLog.Print("FacebookSNS.InviteFriends [" + PluginLog.List(friendIds) + "] " + title + ": " + message);
	}
}

public class AdmobAd
{
	public enum BannerAdType { BAT_SMART }
	public enum AdLayout { TOP }

	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() { return instance; }

	public void Init(string publisherId) { PluginLog.Print("AdmobAd.Init " + publisherId); }
	public void LoadBannerAd(BannerAdType type, AdLayout layout) { PluginLog.Print("AdmobAd.LoadBannerAd " + type + " " + layout); }
	// Whether the banner is up; a call that leaves it as it was prints nothing (the app asks to show it every frame).
	bool shown;

	public void ShowBannerAd() { if (!shown) PluginLog.Print("AdmobAd.ShowBannerAd"); shown = true; }
	public void HideBannerAd() { if (shown) PluginLog.Print("AdmobAd.HideBannerAd"); shown = false; }
}

public static class NativeToolbox
{
	public static class DialogKit
	{
		public enum BalloonDuration { Short, OneShot }
		public enum UILayout { Top, TopCenter }

		public static void CreateMessageBalloon(string text, BalloonDuration duration, UILayout layout, int offsetX, int offsetY)
		{
			PluginLog.Print("DialogKit.CreateMessageBalloon \"" + text + "\" " + duration + " " + layout);
		}

		public static void CreateProgressDialog(string id, string title, string message)
		{
			PluginLog.Print("DialogKit.CreateProgressDialog " + id + " " + title + " \"" + message + "\"");
		}

		public static void DismissProgressDialog(string id) { PluginLog.Print("DialogKit.DismissProgressDialog " + id); }
	}

	public static class MessagingKit
	{
		public static void ShowEmailComposer(string to, string cc, string bcc, string subject, string body, string attachment)
		{
			PluginLog.Print("MessagingKit.ShowEmailComposer to " + to + " \"" + subject + "\": " + body);
		}
	}
}

public static class NativeNotification
{
	public static void CreateNotification(int id, string icon, string title, string text, Dictionary<string, string> data)
	{
		PluginLog.Print("NativeNotification.CreateNotification " + id + " " + title + ": " + text + " {" + PluginLog.Map(data) + "}");
	}
}

public class NativeGCM
{
	static readonly NativeGCM instance = new NativeGCM();

	public static NativeGCM Instance() { return instance; }

	public void RegisterDevice() { PluginLog.Print("NativeGCM.RegisterDevice"); }
}
