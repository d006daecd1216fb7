// The host's part of the scenes: Unity's scene files are not written, so each scene is built here in code with
// just the objects, children, components, tags and field values that the scripts look up or use. Art is a blank
// placeholder (an empty AudioClip or Sprite). Tests build their scenes through this same code.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Sahneler {

	/// <summary>
	/// Ties each name to a builder that LoadScene runs; Main and the test constructor both call
	/// this before any load.
	/// </summary>
	public static void Kaydet()
	{
		SceneManager.Register("Anamenu", Anamenu);
		SceneManager.Register("Oyun", Oyun);
	}

	static GameObject Obje(string ad, GameObject ust, float x = 0, float y = 0, bool acik = true)
	{
		// With acik false, GameObject.Find misses the object and its children until it is turned
		// on, but FindChild still reaches them.
		GameObject g = new GameObject(ad) { active = acik };
		g.transform.parent = ust?.transform;
		// Set after the parent, so x and y are relative to it: Namlu at 1, 0.2 under FuseModel at
		// 0, -3.5 sits at 1, -3.3 while the player is unturned.
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Yazi(string ad, GameObject ust)
	{
		GameObject g = Obje(ad, ust);
		g.AddComponent<Text>();
		return g;
	}

	static BoxCollider2D Kutu(GameObject g, float en, float boy)
	{
		BoxCollider2D kutu = g.AddComponent<BoxCollider2D>();
		kutu.size = new Vector2(en, boy);
		return kutu;
	}

	static kapatac Dugme(string ad, GameObject ust, GameObject kapatilacak = null, GameObject acilacak = null)
	{
		kapatac k = Obje(ad, ust).AddComponent<kapatac>();
		k.kapatilacak = kapatilacak;
		k.acilacak = acilacak;
		return k;
	}

	static void Ceviri(string ad, GameObject ust, string turkce, string ingilizce)
	{
		ceviri c = Yazi(ad, ust).AddComponent<ceviri>();
		c.turkce = turkce;
		c.ingilizce = ingilizce;
		// The ? marks a line break; the translation test shows the Altyazi text split this way in
		// both languages.
		c.splitvar = turkce.Contains("?");
	}

	static void MuzikEkle()
	{
		// Every scene adds one of these; the test shows that the first one stays across loads and
		// the newer copy goes.
		GameObject muzik = Obje("Muzik", null);
		muzik.AddComponent<AudioSource>().clip = new AudioClip();
		muzik.AddComponent<Muzik>();
	}

	static GameObject Efekt(string ad)
	{
		// The firing test shows that copies of this prefab remove themselves about a second after
		// they are made.
		GameObject efekt = SceneManager.Prefab(Obje(ad, null));
		efekt.AddComponent<KendiniKapat>();
		return efekt;
	}

	static void Anamenu()
	{
		MuzikEkle();
		Obje("Reklam", null).AddComponent<ReklamInterstitial>();
		GameObject canvas = Obje("Canvas", null);
		GameObject menu = Obje("Menu", canvas), ayarlar = Obje("Ayarlar", canvas, acik: false), yardim = Obje("Yardim", canvas, acik: false);
		Ceviri("Baslik", menu, "Zombi Avı", "Zombie Hunt");
		Ceviri("Altyazi", menu, "Zombiler geliyor?Hazır mısın", "The zombies are coming?Are you ready");
		Ceviri("Yardim", yardim, "Yürü ve ateş et", "Walk and shoot");
		kapatac oyna = Dugme("BtnOyna", menu);
		oyna.sahnegec = true;
		oyna.sahneadi = "Oyun";
		Dugme("BtnAyarlar", menu, menu, ayarlar);
		Dugme("BtnGeri", ayarlar, ayarlar, menu);
		Dugme("BtnYardim", menu, acilacak: yardim).sadeceac = true;
		Dugme("BtnYardimKapat", yardim, yardim).sadecekapat = true;
		Dugme("BtnCikis", menu).oyunukapat = true;
		Obje("BtnSite", menu).AddComponent<WebSite>();
	}

	static void Oyun()
	{
		MuzikEkle();
		GameObject canvas = Obje("Canvas", null);
		GameObject oyun = Obje("Oyun", canvas);
		// The names and nesting form the paths that are looked up, such as Oyun/CanBar/Image,
		// whose x scale is the health bar.
		Yazi("Text", Obje("ZombieHead", oyun));
		Obje("Image", Obje("CanBar", oyun));
		Obje("BtnAtes", oyun).AddComponent<Image>();
		GameObject mermi = Yazi("Mermi", oyun);
		GameObject pause = Obje("Pause", canvas, acik: false), olum = Obje("OlumMenu", canvas, acik: false), bitti = Obje("BittiMenu", canvas, acik: false);
		Yazi("Text", Obje("ZombieHead", bitti));
		Yazi("XPTxt", bitti);
		GameObject level = Obje("Level", bitti);
		Obje("Image", level);
		Yazi("Txt", level);
		Yazi("Text", Obje("PopUp", bitti, acik: false));
		kapatac devam = Dugme("BtnDevam", bitti);
		devam.sahnegec = true;
		devam.sahneadi = "Anamenu";

		// Prefabs: kept out of the scene until Instantiate copies them in. The shot ray runs at y -3.5, over the
		// crates (y -4.95 to -4.35) and through a zombie's box (y -5 to -2).
		GameObject kutu = SceneManager.Prefab(Obje("kutu", null));
		// A trigger; the crate test shows the player collecting a crate by walking over it.
		Kutu(kutu, 0.6f, 0.6f).isTrigger = true;
		GameObject zombi = Obje("Zombi", null);
		zombi.tag = "zombie";
		zombi.AddComponent<Animator>();
		zombi.AddComponent<AudioSource>();
		zombi.AddComponent<Rigidbody2D>();
		Kutu(zombi, 1, 3);
		zombi.AddComponent<ZombiAI>().kutu = kutu;
		Obje("Point light", zombi).AddComponent<Animator>();
		Obje("GameObject", zombi);
		SceneManager.Prefab(zombi);

		GameObject oyuncu = Obje("FuseModel", null, 0, -3.5f);
		oyuncu.tag = "Player";
		oyuncu.AddComponent<Rigidbody2D>().drag = 10;
		Kutu(oyuncu, 1, 3);
		oyuncu.AddComponent<Animator>();
		KarakterMotor motor = oyuncu.AddComponent<KarakterMotor>();
		// The foot's centre sits at y -5, so its box spans -5.1 to -4.9 and overlaps the ground's
		// top at -5; the foot test shows TriggerKontrol here clearing the jump flag.
		GameObject ayak = Obje("GameObject", oyuncu, 0, -1.5f);
		Kutu(ayak, 0.8f, 0.2f);
		ayak.AddComponent<TriggerKontrol>();
		// 0.8 ahead of the player; a 180-degree turn about Y puts it at -0.8, behind a player
		// facing left.
		motor.karakteronu = Obje("karakteronu", oyuncu, 0.8f, 0);
		motor.muzzle = Obje("Namlu", oyuncu, 1, 0.2f);
		motor.ammotxt = mermi;
		motor.pause = pause;
		motor.olummenu = olum;
		motor.oyunmenu = oyun;
		motor.sonmenu = bitti;
		motor.gun = new AudioClip();
		motor.aim = new Sprite();
		motor.aimload = new Sprite();
		motor.muzzlelar = new[] { Efekt("MuzzleFlash") };
		motor.kanfx = new[] { Efekt("KanFx") };

		// 320 wide around x 95, so the ground runs from x -65 to 255, with its top at y -5, where
		// the player's 3-tall box rests.
		GameObject yer = Obje("Yer", null, 95, -5.5f);
		yer.tag = "yer";
		Kutu(yer, 320, 1);
		// The first zombie appears here at load, as the spawner test checks.
		Obje("ZombieSpawner", null, 8, -3.5f).AddComponent<ZombieSpawner>().spawnlarim = new[] { zombi };
	}
}
