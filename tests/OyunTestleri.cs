// One short test for each thing the game does, then the rules it rests on. Each builds its scene with the
// example's own code and presses what the player presses (Program.Komut); the frame loop lets time pass.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor resets the static engine state and
/// the settings a test may change; the assembly attribute stops tests running at once over that
/// shared state.
/// </summary>
public class OyunTestleri {

	public OyunTestleri()
	{
		PlayerLoop.Reset();
		Advertisement.result = ShowResult.Finished;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.systemLanguage = SystemLanguage.English;
		Application.quitRequested = false;
		Analytics.events.Clear();
		Social.reported.Clear();
		Sahneler.Kaydet();
	}

	static void Yukle(string sahne)
	{
		SceneManager.LoadScene(sahne);
		PlayerLoop.Run(2 * PlayerLoop.step);
	}

	// From the main menu, as a player starts, so that ceviri has set the language.
	static void Oyna()
	{
		Yukle("Anamenu");
		Komut("play");
	}

	static void Bekle(float saniye) { PlayerLoop.Run(saniye); }
	static void Komut(string komut) { Program.Komut(komut); }
	static bool Acik(string ad) { return GameObject.Find(ad) != null; }
	static KarakterMotor Oyuncu { get { return Program.Oyuncu; } }
	static ZombiAI Zombi { get { return Object.FindObjectsOfType<ZombiAI>().FirstOrDefault(); } }
	static int Kutular { get { return Object.FindObjectsOfType<BoxCollider2D>().Count(k => k.name == "kutu"); } }

	/// <summary>
	/// Walks child names down from Canvas; FindChild reaches hidden panels too, so
	/// BittiMenu/PopUp/Text can be read while the pop-up is closed.
	/// </summary>
	static Transform Bul(string yol)
	{
		Transform t = GameObject.Find("Canvas").transform;
		foreach (string ad in yol.Split('/'))
			t = t.FindChild(ad);
		return t;
	}

	static string Yazi(string yol) { return Bul(yol).GetComponent<Text>().text; }

	// Puts the player next to the zombie, where it attacks.
	static void Yaklas() { Oyuncu.transform.position = new Vector3(7, -3.5f, 0); }

	static void Ol()
	{
		Yaklas();
		Bekle(4.5f);
	}

	[Fact]
	public void TurBaslar_IlkOyunVarsayilanlari_DmSabitleri()
	{
		Oyna();
		// A first game starts with 10 rounds loaded and 90 spare; the dm flag gives 30 and 360,
		// and it is set back to 0 once read.
		Assert.Equal("10 / 90", Yazi("Oyun/Mermi"));
		Assert.Equal("0", Yazi("Oyun/ZombieHead/Text"));
		Assert.Equal(10, PlayerPrefs.GetInt("mermilimit"));
		Yukle("Anamenu");
		Komut("dm");
		Assert.Equal("30 / 360", Yazi("Oyun/Mermi"));
		Assert.True(Oyuncu.dm);
		Assert.Equal(0, PlayerPrefs.GetInt("dm"));
	}

	[Fact]
	public void YuruVeDur_GidilenYoneBakar()
	{
		Yukle("Oyun");
		Komut("right");
		Bekle(1);
		Komut("stop");
		Bekle(1);
		float x = Oyuncu.transform.position.x;
		Bekle(1);
		Assert.True(x > 1);
		Assert.Equal(x, Oyuncu.transform.position.x, 2);
		Komut("left");
		Bekle(0.5f);
		Assert.False(Oyuncu.sag);
		Assert.True(Oyuncu.transform.position.x < x);
		// karakteronu's 0.8 offset turns with the player, so facing left puts it behind.
		Assert.True(Oyuncu.karakteronu.transform.position.x < Oyuncu.transform.position.x);
	}

	[Fact]
	public void AtesEt_ZombiyiVurur_EfektlerKendiniKapatir_BosSarjorDolar()
	{
		Yukle("Oyun");
		Komut("fire");
		Bekle(0.5f);
		Komut("release");
		// One shot in the half second: 10 rounds become 9, and the zombie's 100 health loses 20.
		Assert.Equal("9 / 90", Yazi("Oyun/Mermi"));
		Assert.Equal(80, (int)Zombi.can);
		Assert.False(Acik("MuzzleFlash(Clone)"));
		Assert.True(Acik("KanFx(Clone)"));
		Bekle(1.1f);
		Assert.False(Acik("KanFx(Clone)"));
		Komut("fire");
		Bekle(1.1f);
		Assert.Equal("6 / 90", Yazi("Oyun/Mermi"));
		// Fire is still held, so the last round goes and the empty magazine refills by itself: 10
		// loaded and 90 - 10 = 80 spare.
		SilahBilgilerim.mermi = 1;
		Bekle(3);
		Assert.Equal("10 / 80", Yazi("Oyun/Mermi"));
	}

	[Fact]
	public void KendiniKapat_BirSaniyeSonraYokOlur()
	{
		GameObject efekt = new GameObject("efekt");
		efekt.AddComponent<KendiniKapat>().kapat2();
		Bekle(0.9f);
		Assert.True(efekt != null);
		Bekle(0.2f);
		Assert.True(efekt == null);
	}

	[Fact]
	public void MermiDegis_YedektenDoldurur_AtesDugmesiSoner()
	{
		Yukle("Oyun");
		Komut("fire");
		Bekle(0.5f);
		Komut("release");
		Komut("reload");
		// During the reload the fire button is dimmed to half alpha, and only the one missing
		// round is taken from the spare.
		Assert.Equal(0.5f, Bul("Oyun/BtnAtes").GetComponent<Image>().color.a);
		Bekle(2.1f);
		Assert.Equal("10 / 89", Yazi("Oyun/Mermi"));
		Assert.Equal(1f, Bul("Oyun/BtnAtes").GetComponent<Image>().color.a);
	}

	[Fact]
	public void MermiDegis_YedekAzsaHepsiniYukler_BosSilahAtesEtmez()
	{
		Yukle("Oyun");
		SilahBilgilerim.mermi = 2;
		SilahBilgilerim.sarjor = 3;
		// With 2 loaded and 3 spare, the reload takes all that is left: 2 + 3 = 5 loaded and 0
		// spare; then, empty with no spare, fire neither hurts the zombie nor starts a reload.
		Komut("reload");
		Bekle(2.1f);
		Assert.Equal("5 / 0", Yazi("Oyun/Mermi"));
		SilahBilgilerim.mermi = 0;
		Komut("fire");
		Bekle(1);
		Assert.Equal(100, (int)Zombi.can);
		Assert.False(Oyuncu.mermidegisiyor);
	}

	[Fact]
	public void Kutu_UstundenGecinceYedekMermiVerir()
	{
		Yukle("Oyun");
		// A drop is random, so the test calls until one falls, then puts the crate on the player's
		// path to the right.
		while (Kutular == 0)
			Zombi.KutuDusur();
		GameObject.Find("kutu").transform.position = new Vector3(2, -4.65f, 0);
		Komut("right");
		Bekle(1);
		Assert.Equal(0, Kutular);
		Assert.InRange((int)SilahBilgilerim.sarjor, 93, 99);
		Assert.Equal("10 / " + SilahBilgilerim.sarjor, Yazi("Oyun/Mermi"));
	}

	[Fact]
	public void Zombi_OyuncuyaDoner_Saldirir_Vurulunca_Donar_Olur()
	{
		Yukle("Oyun");
		ZombiAI zombi = Zombi;
		Animator anim = zombi.GetComponent<Animator>();
		Bekle(0.1f);
		float yon = zombi.transform.rotation.eulerAngles.y;
		Assert.True(anim.GetBool("yuruyor"));
		// Once the player is past it at x 10, the zombie turns half round about Y.
		Oyuncu.transform.position = new Vector3(10, -3.5f, 0);
		Bekle(0.1f);
		Assert.Equal(180, zombi.transform.rotation.eulerAngles.y - yon);
		// Moving beyond 1.6 units while the hit is pending cancels it.
		Yaklas();
		Bekle(0.5f);
		Oyuncu.transform.position = new Vector3(10, -3.5f, 0);
		Bekle(1.2f);
		Assert.Equal(100, (int)Oyuncu.can);
		Yaklas();
		// After 1.3 s the attack has begun but not landed; 0.2 s later it takes 34, leaving 66.
		Bekle(1.3f);
		Assert.True(anim.GetBool("saldir"));
		Assert.Equal(100, (int)Oyuncu.can);
		Bekle(0.2f);
		Assert.Equal(66, (int)Oyuncu.can);
		// A hit freezes the zombie (don); two more seconds of fire kill it and count one head, and
		// 1.2 s later it is gone.
		Komut("fire");
		Bekle(0.5f);
		Assert.True(anim.GetBool("don"));
		Bekle(2);
		Komut("release");
		Assert.Equal("1", Yazi("Oyun/ZombieHead/Text"));
		Assert.True(zombi.transform.FindChild("Point light").GetComponent<Animator>().GetBool("ol"));
		Bekle(1.2f);
		Assert.True(zombi == null);
	}

	[Fact]
	public void Zombi_OlunceYarimiKutuDusurur()
	{
		Yukle("Oyun");
		for (int i = 0; i < 40; i++)
			Zombi.KutuDusur();
		// Chance decides each drop; bounds of 1 and 39 out of 40 rule out a zombie dropping every
		// time or never.
		Assert.InRange(Kutular, 1, 39);
	}

	/// <summary>
	/// The head count and dm set the delay before the next zombie: 0 heads 2 s, 1 head 8 s, 30
	/// heads 6 s, 60 heads 4 s, dm 1 s. The test checks that no zombie appears 0.1 s early and that
	/// one appears 0.1 s late.
	/// </summary>
	[Theory]
	[InlineData(0, false, 2)]
	[InlineData(1, false, 8)]
	[InlineData(30, false, 6)]
	[InlineData(60, false, 4)]
	[InlineData(0, true, 1)]
	public void Spawner_IlkZombiYerinde_SonrakilerKafaSayisinaGoreGelir(int kafa, bool dm, float bekleme)
	{
		PlayerPrefs.SetInt("dm", dm ? 1 : 0);
		Yukle("Oyun");
		Assert.Equal(8, Zombi.transform.position.x);
		Oyuncu.zombiehead = kafa;
		Object.Destroy(Zombi.gameObject);
		Bekle(bekleme - 0.1f);
		Assert.Null(Zombi);
		Bekle(0.2f);
		Assert.NotNull(Zombi);
	}

	[Fact]
	public void Oyuncu_Yaralanir_Olur_EnIyiKafaSayisiKaydedilir()
	{
		Yukle("Oyun");
		Oyuncu.zombiehead = 3;
		Yaklas();
		Bekle(1.5f);
		// The bar's scale follows health: 66 of 100 gives 0.66 after the first hit.
		Assert.Equal(0.66f, Bul("Oyun/CanBar/Image").localScale.x, 2);
		Bekle(3);
		Assert.True(Acik("OlumMenu"));
		Assert.False(Acik("Oyun"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(3, PlayerPrefs.GetInt("zombiehead"));
	}

	[Fact]
	public void Video_Canlandirir_IkiSaniyeKorur_BirKezSunulur()
	{
		Yukle("Oyun");
		Ol();
		// A skipped video changes nothing: the death menu stays and time is still stopped.
		Advertisement.result = ShowResult.Skipped;
		Komut("video");
		Assert.True(Acik("OlumMenu"));
		Assert.Equal(0, Time.timeScale);
		Advertisement.result = ShowResult.Finished;
		Komut("video");
		// A finished video revives the player with 33 health and a bar of 0.33, and time runs
		// again.
		Assert.Equal(33, (int)Oyuncu.can);
		Assert.Equal(0.33f, Bul("Oyun/CanBar/Image").localScale.x, 2);
		Assert.True(Acik("Oyun"));
		Assert.False(Acik("OlumMenu"));
		Assert.Equal(1, Time.timeScale);
		// Hits do no harm for two seconds; after that the player dies again, and since the video
		// is offered only once, the round ends.
		Bekle(1.9f);
		Assert.Equal(33, (int)Oyuncu.can);
		Bekle(2);
		Assert.False(Acik("OlumMenu"));
		Assert.True(Acik("BittiMenu"));
	}

	[Fact]
	public void TurSonu_SonuclariSayar_LiderTablosunaBildirir()
	{
		Application.platform = RuntimePlatform.Android;
		Oyna();
		Oyuncu.zombiehead = 12;
		Ol();
		Komut("menu");
		Assert.True(Acik("BittiMenu"));
		Bekle(3);
		// 12 heads are worth 120 XP, ten each; the XP is saved and the level stays at 1.
		Assert.Equal("12", Yazi("BittiMenu/ZombieHead/Text"));
		Assert.Equal("120", Yazi("BittiMenu/XPTxt"));
		Assert.Equal("Level 1", Yazi("BittiMenu/Level/Txt"));
		Assert.Equal(120, PlayerPrefs.GetInt("Xp"));
		Assert.False(Acik("PopUp"));
		Assert.Contains(Social.reported, s => s.leaderboardID == "YOUR_ZOMBIE_HEAD_LEADERBOARD_ID" && s.value == 12);
		Komut("back");
		Assert.Equal("Anamenu", Application.loadedLevelName);
	}

	[Fact]
	public void TurSonu_HerEsikteBirSeviye_OnAltin_PopUp()
	{
		Oyna();
		PlayerPrefs.SetInt("Xp", 1950);
		Oyuncu.zombiehead = 12;
		Ol();
		Komut("menu");
		Bekle(12);
		// 1950 + 120 = 2070 XP crosses two thresholds from level 1: level 3 with 70 XP left, and
		// the pop-up names 20 gold.
		Assert.Equal(3, PlayerPrefs.GetInt("seviyem"));
		Assert.Equal(70, PlayerPrefs.GetInt("Xp"));
		Assert.Equal(30, PlayerPrefs.GetInt("altin"));
		Assert.Equal("Congratulations , you earned 20 gold", Yazi("BittiMenu/PopUp/Text"));
		Assert.Equal("Level 3", Yazi("BittiMenu/Level/Txt"));
	}

	[Fact]
	public void TurSonu_DmdeAnamenuyuYukler()
	{
		PlayerPrefs.SetInt("dm", 1);
		Yukle("Oyun");
		Ol();
		Komut("menu");
		Assert.Equal("Anamenu", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("Xp"));
	}

	[Fact]
	public void Durdur_ZamaniDondurur_DevamEttir()
	{
		Yukle("Oyun");
		Komut("pause");
		Assert.True(Acik("Pause"));
		// While time is stopped the zombie does no harm; 1.5 s after resuming, its first hit
		// lands.
		Yaklas();
		Bekle(3);
		Assert.Equal(100, (int)Oyuncu.can);
		Komut("resume");
		Assert.False(Acik("Pause"));
		Bekle(1.5f);
		Assert.Equal(66, (int)Oyuncu.can);
	}

	[Fact]
	public void Gelistirmeler_KaydedilirVeSonrakiTurdaYuklenir()
	{
		Yukle("Oyun");
		SilahBilgilerim.gucseviye = 2;
		SilahBilgilerim.mermiseviye = 3;
		SilahBilgilerim.sarjorseviye = 2;
		SilahBilgilerim.Kaydet();
		Yukle("Oyun");
		// Saved upgrade levels reach the next load: 30 / 180 instead of 10 / 90, and power 40
		// instead of the 20 that a default shot takes.
		Assert.Equal("30 / 180", Yazi("Oyun/Mermi"));
		Assert.Equal(40, (int)SilahBilgilerim.guc);
	}

	[Fact]
	public void ReklamInterstitial_IkiAgArasindaSirayla()
	{
		for (int i = 0; i < 3; i++)
		{
			Yukle("Anamenu");
			Bekle(0.2f);
		}
		// Three loads alternate between the Unity and Google ad networks, starting with Unity.
		Assert.Equal(new[] { "ReklamU defaultZone", "ReklamGoogle", "ReklamU defaultZone" }, Analytics.events);
	}

	[Fact]
	public void Muzik_SahneGecinceKalir_YenisiSilinir()
	{
		Yukle("Anamenu");
		GameObject muzik = GameObject.Find("Muzik");
		Yukle("Oyun");
		Assert.Single(Object.FindObjectsOfType<Muzik>());
		Assert.True(GameObject.Find("Muzik") == muzik);
	}

	/// <summary>
	/// Turkish text shows only with both Android and Turkish, and the ? in it becomes a line break.
	/// </summary>
	[Theory]
	[InlineData(RuntimePlatform.Android, SystemLanguage.Turkish, "Zombi Avı", "Zombiler geliyor\nHazır mısın")]
	[InlineData(RuntimePlatform.Android, SystemLanguage.German, "Zombie Hunt", "The zombies are coming\nAre you ready")]
	[InlineData(RuntimePlatform.LinuxPlayer, SystemLanguage.Turkish, "Zombie Hunt", "The zombies are coming\nAre you ready")]
	public void Ceviri_DileGoreYazar_SorudaBoler(RuntimePlatform platform, SystemLanguage dil, string baslik, string altyazi)
	{
		Application.platform = platform;
		Application.systemLanguage = dil;
		Yukle("Anamenu");
		Assert.Equal(baslik, Yazi("Menu/Baslik"));
		Assert.Equal(altyazi, Yazi("Menu/Altyazi"));
	}

	[Fact]
	public void Kapatac_PanelDegistirir_AcarKapatir_SahneGecer_Cikar()
	{
		Yukle("Anamenu");
		Komut("settings");
		Assert.True(Acik("Ayarlar"));
		Assert.False(Acik("Menu"));
		Komut("settings");
		Assert.True(Acik("Menu"));
		Komut("help");
		Assert.True(Acik("Yardim"));
		Assert.True(Acik("Menu"));
		Komut("help");
		Assert.False(Acik("Yardim"));
		Komut("quit");
		Assert.True(Application.quitRequested);
		Komut("play");
		Assert.Equal("Oyun", Application.loadedLevelName);
	}

	[Fact]
	public void Kapatac_BayraklarBirlikteCalisir()
	{
		Yukle("Anamenu");
		kapatac k = new GameObject().AddComponent<kapatac>();
		k.kapatilacak = GameObject.Find("Menu");
		k.acilacak = Bul("Yardim").gameObject;
		// With all flags set, the hide and the show both happen, and the scene change waits for
		// the frame loop.
		k.sadecekapat = k.sadeceac = k.sahnegec = true;
		k.sahneadi = "Oyun";
		k.kapat();
		Assert.False(Acik("Menu"));
		Assert.True(Acik("Yardim"));
		PlayerLoop.Run(2 * PlayerLoop.step);
		Assert.Equal("Oyun", Application.loadedLevelName);
	}

	[Fact]
	public void WebSite_AdresiAcar()
	{
		Yukle("Anamenu");
		Komut("site https://example.org");
		Assert.Equal("https://example.org", Application.openedURL);
	}

	[Fact]
	public void Ayak_YereDegince_Bildirir()
	{
		SceneManager.LoadScene("Oyun");
		PlayerLoop.Step();
		// Set after the scene has had one frame; the next frame's contact between foot and ground
		// must clear it.
		Oyuncu.ziplakontrol = true;
		PlayerLoop.Step();
		Assert.False(Oyuncu.ziplakontrol);
	}
}
