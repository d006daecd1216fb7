/*
 * Keeps the weapon stats, upgrade levels and gold as static fields shared across scenes, using the
 * anti-cheat library's obscured types in memory and ObscuredPrefs on disk. OyunSahnesiBasladi
 * either loads the saved values or seeds and stores defaults. Kaydet writes the levels back along
 * with the stats derived from them. DMSahnesiBasladi swaps in a fixed loadout without reading or
 * writing storage.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SilahBilgilerim : MonoBehaviour {
	public static ObscuredInt mermi;
	public static ObscuredInt sarjor;
	public static ObscuredInt guc;
	public static ObscuredInt mermilimit;
	public static ObscuredInt sarjorlimit;
	public static ObscuredInt altin;

	public static ObscuredInt gucseviye;
	public static ObscuredInt gucseviyelimit =5;
	public static ObscuredInt seriseviye;
	public static ObscuredInt seriseviyelimit =3;
	public static ObscuredInt mermiseviye;
	public static ObscuredInt mermiseviyelimit =4;
	public static ObscuredInt mermidegishizseviye;
	public static ObscuredInt mermidegishizseviyelimit =4;
	public static ObscuredInt sarjorseviye;
	public static ObscuredInt sarjorseviyelimit = 4;

	public static ObscuredFloat seri;
	public static ObscuredFloat mermidegishiz;
	public static ObscuredFloat mermidegishizlimit = 0.5f;
	public static ObscuredFloat mermilimitmax = 40f;
	public static ObscuredFloat sarjorlimitmax = 360f;
	public static ObscuredFloat serilimitmax = 0.05f;
	public static GameObject muzik;
	public static bool GPDurumu = false;
	public static bool IlkGiris = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each stored stat is derived from its level. For example, gucseviye 3 gives silahguc 60,
	/// seriseviye 2 gives silahhiz 0.25, and sarjorseviye 4 gives sarjorlimit 360. The float stats
	/// divide by a level, and every level here starts at 1 or 2, so the divisor is never zero.
	/// </summary>
	public static void Kaydet()
	{
		ObscuredPrefs.SetInt ("altin", altin);
		ObscuredPrefs.SetInt ("gucseviye", gucseviye);
		ObscuredPrefs.SetInt ("seriseviye", seriseviye);
		ObscuredPrefs.SetInt ("mermiseviye", mermiseviye);
		ObscuredPrefs.SetInt ("sarjorseviye", sarjorseviye);
		ObscuredPrefs.SetInt ("mermidegishizseviye", mermidegishizseviye);

		ObscuredPrefs.SetInt ("silahguc", 20*gucseviye);
		ObscuredPrefs.SetFloat("silahhiz", 0.5f/seriseviye);
		ObscuredPrefs.SetInt ("mermilimit", 10 * mermiseviye);
		ObscuredPrefs.SetFloat("mermidegishiz",2f/mermidegishizseviye);
		ObscuredPrefs.SetInt ("sarjorlimit", 90 * sarjorseviye);
	}
	/// <summary>
	/// The presence of "mermilimit" stands for a whole existing save. Current ammo (mermi and
	/// sarjor) is always filled to its limit. The defaults written below match Kaydet's formulas at
	/// the default levels, for example 0.5/2 = 0.25 for silahhiz.
	/// </summary>
	public static void OyunSahnesiBasladi()
	{
		if (ObscuredPrefs.HasKey ("mermilimit")) {

			guc =ObscuredPrefs.GetInt("silahguc");
			seri = ObscuredPrefs.GetFloat("silahhiz");
			mermilimit = ObscuredPrefs.GetInt("mermilimit");
			mermi = ObscuredPrefs.GetInt("mermilimit");
			mermidegishiz = ObscuredPrefs.GetFloat("mermidegishiz");
			sarjorlimit =ObscuredPrefs.GetInt("sarjorlimit");
			sarjor = ObscuredPrefs.GetInt("sarjorlimit");
			altin = ObscuredPrefs.GetInt("altin");
			gucseviye = ObscuredPrefs.GetInt ("gucseviye");
			seriseviye = ObscuredPrefs.GetInt ("seriseviye");
			mermiseviye = ObscuredPrefs.GetInt ("mermiseviye");
			sarjorseviye = ObscuredPrefs.GetInt ("sarjorseviye");
			mermidegishizseviye = ObscuredPrefs.GetInt ("mermidegishizseviye");
		} else {
			// Only "seviyem" is written here and never read back in this class.
			ObscuredPrefs.SetInt ("seviyem", 1);
			ObscuredPrefs.SetInt ("silahguc", 20);
			guc =20;
			ObscuredPrefs.SetFloat("silahhiz",0.25f);
			seri = 0.25f;
			ObscuredPrefs.SetInt("mermilimit",10);
			mermilimit = 10;
			mermi = 10;
			ObscuredPrefs.SetFloat("mermidegishiz",2f);
			mermidegishiz = 2f;
			ObscuredPrefs.SetInt("sarjorlimit",90);
			sarjorlimit = 90;
			sarjor = 90;
			ObscuredPrefs.SetInt("altin",10);
			altin = 10;
			ObscuredPrefs.SetInt ("gucseviye", 1);
			gucseviye = 1;
			ObscuredPrefs.SetInt ("seriseviye", 2);
			seriseviye = 2;
			ObscuredPrefs.SetInt ("mermiseviye", 1);
			mermiseviye = 1;
			ObscuredPrefs.SetInt ("sarjorseviye", 1);
			sarjorseviye = 1;
			ObscuredPrefs.SetInt ("mermidegishizseviye", 1);
			mermidegishizseviye = 1;
		
		}
	}
	/// <summary>
	/// Only the static fields change, and gold is left as it was. If Kaydet runs afterwards, it
	/// stores these levels.
	/// </summary>
	public static void DMSahnesiBasladi()
	{
			guc = 20;
			seri = 0.08f;
			mermilimit = 30;
			mermi = 30;
			mermidegishiz = 0.5f;
			sarjorlimit = 360;
			sarjor = 360;
			gucseviye = 1;
			seriseviye = 3;
			mermiseviye = 4;
			sarjorseviye = 4;
			mermidegishizseviye = 4;
	}
}
