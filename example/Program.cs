// The start: does the Unity host's part for the scripts in src/. It registers the two scenes, loads "Anamenu" and
// reads typed commands; each presses what a button of the scene would (the same public method), then runs one
// frame. An optional argument gives the system language and runs as the Android platform.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program {

	/// <summary>
	/// Looked up on each use; only the game scene builds FuseModel, so the commands that use it
	/// first check for a panel of that scene.
	/// </summary>
	public static KarakterMotor Oyuncu { get { return GameObject.Find("FuseModel").GetComponent<KarakterMotor>(); } }

	// The command, the panel that must be on screen for its button, and what the button calls.
	static readonly Dictionary<string, (string panel, Action bas)> komutlar = new Dictionary<string, (string, Action)>
	{
		// A null panel skips the check, as Bas reports a missing button itself; settings and help
		// press whichever button of their pair is on screen, so one word both opens and closes.
		["play"] = (null, () => Bas("BtnOyna")),
		["dm"] = ("Menu", () => { PlayerPrefs.SetInt("dm", 1); Bas("BtnOyna"); }),
		["settings"] = (null, () => Bas(GameObject.Find("Ayarlar") != null ? "BtnGeri" : "BtnAyarlar")),
		["help"] = (null, () => Bas(GameObject.Find("Yardim") != null ? "BtnYardimKapat" : "BtnYardim")),
		["quit"] = (null, () => Bas("BtnCikis")),
		["left"] = ("Oyun", () => Oyuncu.YuruBasla(-1)),
		["right"] = ("Oyun", () => Oyuncu.YuruBasla(1)),
		["stop"] = ("Oyun", () => Oyuncu.YuruDur()),
		["fire"] = ("Oyun", () => Oyuncu.AtesBasla()),
		["release"] = ("Oyun", () => Oyuncu.AtesDur()),
		["reload"] = ("Oyun", () => Oyuncu.MermiDegis()),
		["pause"] = ("Oyun", () => Oyuncu.BtnPause()),
		["resume"] = ("Pause", () => Oyuncu.BtnResume()),
		["video"] = ("OlumMenu", () => Oyuncu.EarnVideo()),
		["menu"] = ("OlumMenu", () => Oyuncu.Anamenu()),
		["back"] = (null, () => Bas("BtnDevam")),
	};

	public static void Main(string[] args)
	{
		// Keeps the 0.00 formats in Durum printing a dot whatever the machine's culture.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length > 0)
		{
			// Case is ignored (turkish gives Turkish) and an unknown name throws; Android is set
			// too, since the tests show the Turkish text chosen only there.
			Application.systemLanguage = Enum.Parse<SystemLanguage>(args[0], true);
			Application.platform = RuntimePlatform.Android;
		}
		Sahneler.Kaydet();
		SceneManager.LoadScene("Anamenu");
		PlayerLoop.Run(2 * PlayerLoop.step);
		Console.WriteLine("commands: " + string.Join(", ", komutlar.Keys) + ", site <url>, wait <seconds>, status");
		string satir;
		// Stops at the end of input, or once the quit command has set quitRequested through
		// Application.Quit.
		while (!Application.quitRequested && (satir = Console.ReadLine()) != null)
			Komut(satir);
	}

	public static void Komut(string satir)
	{
		// Word and rest, both trimmed: "wait  1.5" gives wait and 1.5, and a blank line gives no
		// parts.
		string[] p = satir.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		if (p.Length == 0)
			return;
		// If wait's number does not parse, site lacks its address or BtnSite is hidden, the line
		// falls through to the table, which has neither word, and is reported as unknown.
		if (p[0] == "wait" && p.Length > 1 && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float saniye))
			PlayerLoop.Run(saniye);
		else if (p[0] == "status")
			Durum();
		else if (p[0] == "site" && p.Length > 1 && GameObject.Find("BtnSite") != null)
			Calistir(() => GameObject.Find("BtnSite").GetComponent<WebSite>().siteac(p[1]));
		else if (!komutlar.TryGetValue(p[0], out var komut))
			Console.WriteLine("unknown command: " + satir);
		else if (komut.panel != null && GameObject.Find(komut.panel) == null)
			Console.WriteLine(p[0] + ": that button is not on screen");
		else
			Calistir(komut.bas);
	}

	// A frame more after a scene load, so that the new scene has started.
	static void Calistir(Action bas)
	{
		string sahne = Application.loadedLevelName;
		bas();
		PlayerLoop.Step();
		if (Application.loadedLevelName != sahne)
			PlayerLoop.Step();
	}

	/// <summary>
	/// Calls what a click on the button calls; Find sees only active objects, so a button under a
	/// hidden panel counts as not on screen.
	/// </summary>
	static void Bas(string dugme)
	{
		GameObject g = GameObject.Find(dugme);
		if (g == null)
			Console.WriteLine(dugme + " is not on screen");
		else
			g.GetComponent<kapatac>().kapat();
	}

	static string Yol(Transform t)
	{
		// Root first, as in Canvas/Oyun/Mermi.
		return t.parent == null ? t.name : Yol(t.parent) + "/" + t.name;
	}

	static void Durum()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + (Time.timeScale == 0 ? ", time stopped" : ""));
		string[] paneller = { "Menu", "Ayarlar", "Yardim", "Pause", "OlumMenu", "BittiMenu", "PopUp" };
		Console.WriteLine("  open: " + string.Join(", ", paneller.Where(p => GameObject.Find(p) != null)));
		foreach (Text t in Object.FindObjectsOfType<Text>())
			Console.WriteLine("  " + Yol(t.transform) + ": " + t.text.Replace("\n", " / "));
		GameObject oyuncu = GameObject.Find("FuseModel");
		if (oyuncu == null)
			return;
		KarakterMotor m = oyuncu.GetComponent<KarakterMotor>();
		// FindChild also sees inactive children, so the bar is read even while the death menu
		// hides Oyun.
		float bar = GameObject.Find("Canvas").transform.FindChild("Oyun").FindChild("CanBar").FindChild("Image").localScale.x;
		Console.WriteLine($"  player x {oyuncu.transform.position.x:0.00} facing {(m.sag ? "right" : "left")}, health {m.can}, bar {bar:0.00}");
		foreach (ZombiAI z in Object.FindObjectsOfType<ZombiAI>())
			Console.WriteLine($"  zombie x {z.transform.position.x:0.00}, health {z.can}");
		// Only dropped crates are listed: the kutu prefab stays out of the scene.
		foreach (BoxCollider2D k in Object.FindObjectsOfType<BoxCollider2D>().Where(k => k.name == "kutu"))
			Console.WriteLine($"  crate x {k.transform.position.x:0.00}");
	}
}
