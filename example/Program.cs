// The start: does the Unity player's part (loads the main scene, runs the frame loop) for the seconds given, default 60.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 60f;
Console.WriteLine("start: running the app for " + seconds + " s");
var main = Scene.Build().GetComponent<Main>();
Player.RunRealTime(seconds);
Console.WriteLine("end: header coins " + main.mHeaderCoin.GetComponent<UILabel>().text + ", " + main.TeamDataList.Count + " teams, "
	+ main.InventoryList.Count + " shop items (" + main.InventoryList.Count(item => item.GetUnlockItem()) + " unlocked), " + Player.Errors.Count + " errors");
return Player.Errors.Count == 0 ? 0 : 1;
