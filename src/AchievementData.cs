/*
 * Plain record that pairs an achievement name and info text with its max_ToDo count.
 */
using UnityEngine;

public class AchievementData {

	public string 
		data_Name = string.Empty,
		data_Info = string.Empty;

	public int max_ToDo;

	public AchievementData(string AchiveName, string AchiveInfo,int ToDoMax){
		data_Name = AchiveName;
		data_Info = AchiveInfo;
		max_ToDo = ToDoMax;
	}

}
