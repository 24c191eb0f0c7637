// The start: plays one session of the war game on the Unity stand-in, doing what Unity and the
// player do (loading scenes, running frames, pressing buttons) and printing what the screens show.
// Progress is kept in a PlayerPrefs file, so a second run starts with what the first unlocked.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
	static void Show(string what) { Console.WriteLine("  > " + what); }
	static GameObject Find(string name) { return GameObject.Find(name); }

	static void Locks()
	{
		string locked = "";
		for (int n = 2; n <= 12; n++) if (Find("Lock" + n) != null) locked += " " + n;
		Show("levels still locked:" + locked);
	}

	public static void Main()
	{
		UnityHost.PrefsFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Program", "PlayerPrefs.txt"));
		UnityHost.BuildLevel = Scenes.Build;
		Application.LoadLevel("Splash");
		UnityHost.Frame();
		UnityHost.Run(3.5f);

		UnityHost.Run(2f);
		Show("title scale " + Find("Title").transform.localScale + ", Play button at " + Find("Btn_Play").transform.position + ", Exit button at " + Find("Btn_Exit").transform.position);
		Console.WriteLine("Player presses Play");
		Find("Menu").SendMessage("Play");
		UnityHost.Run(0.5f);
		Locks();

		Console.WriteLine("Player selects level 1 and presses Play");
		Find("Level_Selection").SendMessage("Select_Level", Find("Btn_Level1").GetComponent<tk2dUIItem>());
		Show("preview 1 shown: " + Find("Preview1").activeSelf + ", Play shown: " + (Find("Btn_Play") != null) + ", selected level " + GameManager.Instance.selected_Level);
		Find("Level_Selection").SendMessage("Goto_GamePlay");
		UnityHost.Frame();

		UnityHost.Run(1f);
		Show("objective panel shown: " + (Find("Obj_Panel") != null) + ", time scale " + Time.timeScale + ", enemies " + Find("Enemy_Bar").GetComponent<Text>().text);
		Console.WriteLine("Player dismisses the objective");
		Find("GamePlay").SendMessage("Objective");
		UnityHost.Run(3f);
		Show("time scale " + Time.timeScale + ", countdown " + Find("Txt_Time").GetComponent<Text>().text);
		for (int kill = 1; kill <= 5; kill++)
		{
			Find("GamePlay").SendMessage("Enemy_Kill");
			UnityHost.Frame();
			Show("enemies " + Find("Enemy_Bar").GetComponent<Text>().text);
		}
		Show("level complete panel shown: " + (Find("Level_Complection") != null));
		Console.WriteLine("Player presses Restart");
		Find("GamePlay").SendMessage("ReStart");
		UnityHost.Run(0.5f);
		Locks();
	}
}
