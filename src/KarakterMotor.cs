/*
 * Drives the player character of a side-on shooter: walking, turning, firing bursts through a
 * raycast, reloading from a reserve, taking hits, and the death, rewarded-video revive and
 * end-of-round XP screens. The public methods are entry points called from outside, and Update
 * only applies walking velocity. Firing is a self-restarting coroutine chain gated by bool flags.
 * Ammo, reserve, damage, fire rate and reload time live in static SilahBilgilerim fields. A death
 * pauses time and hands over either to olummenu or to Anamenu, whose xpanim turns the round's
 * zombiehead count into stored XP, levels and gold.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Analytics;

public class KarakterMotor : MonoBehaviour {

	private Rigidbody2D rb;

	/// <summary>
	/// yon is the walk direction (1 is right, any other value left), scaled by 2 in Update. can is
	/// health: each hit removes 34, so 100 falls to 66, then 32, then -2, and the third hit kills.
	/// zombiehead is worth 10 XP each in xpanim.
	/// </summary>
	public ObscuredInt yon = 1, can = 100, zombiehead = 0;

	public AudioClip gun;

	public GameObject ammotxt , muzzle , pause , olummenu , oyunmenu , karakteronu , sonmenu;

	public GameObject[] muzzlelar;
	public GameObject[] kanfx;

	public Sprite aimload , aim;

	private Animator anim;
	/// <summary>
	/// atesediyor is set while fire is held and IlkAtis while the next shot is the first of a
	/// burst. dondu is set once the body has turned 45 degrees for the burst, atesbeklemede during
	/// the fire-rate cooldown, AtisKontrol while a shot is processed and mermidegisiyor during a
	/// reload. oldu marks death and koruma blocks damage.
	/// </summary>
	public bool yuru , sol , ziplakontrol , atesediyor ,dondu , mermidegisiyor, sag = true, atesbeklemede, AtisKontrol, IlkAtis , oldu = false, koruma = false;

	RaycastHit2D hit;

	/// <summary>
	/// Set once a rewarded video has revived the player, so the next death skips olummenu and goes
	/// straight to Anamenu.
	/// </summary>
	public bool reklamlacanlandi = false;
	public bool dm;

    void Start()
    {
        // The "dm" pref is a one-shot flag: 1 starts this scene in DM mode and is reset to 0 so
        // the next load is normal. Values other than 0 or 1 send no start event and leave dm
        // unchanged.
        if (PlayerPrefs.GetInt("dm") == 0)
        {
            dm = false;
            Analytics.CustomEvent("Oyun : " + Application.loadedLevelName);
        }

        else if (PlayerPrefs.GetInt("dm") == 1)
        {
            dm = true;
            PlayerPrefs.SetInt("dm", 0);
            Analytics.CustomEvent("DMOyun : " + Application.loadedLevelName);
        }

        
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        rb = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator> ();
		if (!dm) {
			SilahBilgilerim.OyunSahnesiBasladi ();
		} else {
			SilahBilgilerim.DMSahnesiBasladi ();
		}
        // Shows the starting ammo and zombiehead count, and passes the weapon's power level to the
        // animator before play.
        MermiYaz();
        GameObject.Find("Canvas").transform.FindChild("Oyun").FindChild("ZombieHead").FindChild("Text").GetComponent<Text>().text = "" + zombiehead;
		anim.SetInteger ("GucSeviye", SilahBilgilerim.seriseviye);

        
    }

    void Update()
    {
        // Walking sets the whole velocity, so vertical speed is zeroed every frame; with yon -1
        // the body moves at (-2, 0). Velocity is not touched while firing.
        if (yuru && !atesediyor)
        {
            rb.velocity = new Vector2(yon * 2, 0);
        }
	}

    public void YuruBasla(int s)
    {
        yuru = true;
        anim.SetBool("Move", true);
        yon = s;
		// The 180-degree turn happens only when the facing changes, so repeated calls in the same
		// direction don't flip the body.
		if (!sag && s==1) {
			sag = true;
			sol = false;
			transform.Rotate (0, 180, 0);
		} else if (!sol && s != 1) {
			sol = true;
			sag = false;
			transform.Rotate (0,-180,0);
		}
    }

    public void AtesBasla()
    {
		// Firing can't start while walking or reloading, and IlkAtis makes the first shot wait 0.4
		// s.
		if (!yuru && !mermidegisiyor) {
			IlkAtis = true;
			atesediyor = true;
			StartCoroutine (AtesEt ());
		}
    }
    public void AtesDur()
    {
        anim.SetBool("Assult", false);
        anim.SetBool("Shoot", false);
        atesediyor = false;
		// Undoes the 45-degree turn made when the burst began, but only if one was made; IlkAtis
		// is reset so the next burst waits 0.4 s again.
		if (sag && dondu) {
			transform.Rotate (0,-45,0);
		}
		if (sol && dondu) {
			transform.Rotate (0,-45,0);
		}
		dondu = false;
		IlkAtis = true;
    }
    public void MermiYaz()
    {
        // Shows loaded and reserve ammo, e.g. "12 / 30".
        ammotxt.GetComponent<Text>().text = "" + SilahBilgilerim.mermi + " / " + SilahBilgilerim.sarjor;
    }

    IEnumerator AtesEt()
    {
        // Each run fires at most one shot. It turns the body once per burst and waits 0.4 s before
        // the first shot. It then re-checks every flag, because fire may have been released or a
        // reload started during the wait.
        if(atesediyor && SilahBilgilerim.mermi > 0 && !atesbeklemede && !AtisKontrol && !mermidegisiyor)
        {
            anim.SetBool("Assult", true);
            anim.SetBool("Shoot", true);
			if (sag && !dondu) {
				dondu = true;
				transform.Rotate (0,45,0);
			}
			if (sol && !dondu) {
				dondu = true;
				transform.Rotate (0,45,0);
			}
			if (IlkAtis) {
				yield return new WaitForSeconds (0.4f);
			
			}
			if (atesediyor && SilahBilgilerim.mermi > 0 && !atesbeklemede && !AtisKontrol && !mermidegisiyor) 
			{
				// AtisKontrol keeps other runs of this coroutine from firing until this shot's
				// work is done.
				AtisKontrol = true;
				SilahBilgilerim.mermi--;
				MermiYaz();
				// The new object and its clone both get KendiniKapat.kapat2, so each is destroyed
				// after 1 s; only the clone plays the gun clip, at quarter volume.
				GameObject spawn = new GameObject ();
				GameObject ses = Instantiate (spawn, transform.position, transform.rotation) as GameObject;
				ses.AddComponent<AudioSource> ();
				ses.GetComponent<AudioSource> ().volume = 0.25f;
				ses.GetComponent<AudioSource> ().clip = gun;
				ses.GetComponent<AudioSource> ().Play ();
				ses.AddComponent<KendiniKapat> ();
				ses.GetComponent<KendiniKapat> ().kapat2 ();
				spawn.AddComponent<KendiniKapat>();
				spawn.GetComponent<KendiniKapat> ().kapat2 ();
				Debug.Log ("spawn : " + spawn.name);
				Debug.Log ("ses : " + ses.name);
			
	
					// The ray starts at karakteronu and goes right or left by facing. Only a hit
					// tagged zombie takes SilahBilgilerim.guc damage, plays its sound and gets a
					// random blood effect at the hit point, removed after 1 s.
					if (sag) {
						hit = Physics2D.Raycast (karakteronu.transform.position, Vector2.right);
					}
					if (sol) {
						hit = Physics2D.Raycast (karakteronu.transform.position, Vector2.left);
					}
					
					if (hit.transform != null && hit.transform.gameObject.tag == "zombie") {
						hit.transform.gameObject.GetComponent<ZombiAI> ().cozulkontrol = false;
						hit.transform.gameObject.GetComponent<ZombiAI> ().Damage (SilahBilgilerim.guc);
						hit.transform.gameObject.GetComponent<ZombiAI> ().SesCal ();
						GameObject kanfxi = Instantiate (kanfx [Random.Range (0, kanfx.Length)], new Vector3 (hit.point.x, hit.point.y, hit.transform.position.z), hit.transform.rotation) as GameObject;
						kanfxi.GetComponent<KendiniKapat> ().kapat2 ();
					}
					// A random muzzle flash at the muzzle, destroyed after 0.05 s by kapat.
					GameObject muz = Instantiate (muzzlelar [Random.Range (0, muzzlelar.Length)], muzzle.transform.position, muzzle.transform.rotation) as GameObject;
					muz.GetComponent<KendiniKapat> ().kapat ();
				
					// The cooldown lasts SilahBilgilerim.seri seconds, and the run restarted below
					// finds it active and polls.
					atesbeklemede = true;
					IlkAtis = false;
					StartCoroutine(AtesBekle());
					AtisKontrol = false;
					if (atesediyor) 
					{
						StartCoroutine(AtesEt());
					
					}
				
			}


        }
        else
        {
            // Reached when a shot is refused: an empty magazine with reserve left starts a reload;
            // otherwise a running reload stops firing.
            if (SilahBilgilerim.sarjor > 0 && SilahBilgilerim.mermi == 0)
            {
                if (!mermidegisiyor)
                    MermiDegis();
            }
            else
            {
                if (mermidegisiyor)
                    AtesDur();
            }
        }
        // Retries every 0.1 s while fire is held during the cooldown.
        if (atesediyor && atesbeklemede)
        {

            yield return new WaitForSeconds(0.1f);
            StartCoroutine(AtesEt());
        }
		
    }

    IEnumerator AtesBekle()
    {
        yield return new WaitForSeconds(SilahBilgilerim.seri);
        atesbeklemede = false;
    }
    public void YuruDur()
    {
        yuru = false;
        anim.SetBool("Move", false);
    }

    public void Damage()
    {
        // Hits are ignored after death and during the 2 s protection after a revive; the health
        // bar is refreshed on every counted hit.
        if (!oldu && !koruma)
        {
            can -= 34;
            if (can <= 0)
            {
                YuruDur();
                oldu = true;
                Analytics.CustomEvent("Olum : " + Application.loadedLevelName);
                // The stored best count only ever rises.
                if (ObscuredPrefs.GetInt("zombiehead") < zombiehead)
                {
                    ObscuredPrefs.SetInt("zombiehead", zombiehead);
                }
                // Pauses the game; the EarnVideo revive or Anamenu sets timeScale back to 1.
                Time.timeScale = 0;
                if (!reklamlacanlandi)
                {
					oyunmenu.active = false;
					olummenu.active = true;
                }else{
					oyunmenu.active = false;
					Anamenu();
				}
            }
            CanBarYenile();
        }
    }
    public void CanBarYenile()
    {
        // Health maps to the bar width, for example 66 gives a scale of 0.66. A can of zero or less
        // gives an empty bar.
        GameObject.Find("Canvas").transform.FindChild("Oyun").FindChild("CanBar").FindChild("Image").transform.localScale = new Vector3(Mathf.Max(0, (int)can) / 100f, 1f, 1f);
    }
    public void carptim(GameObject other)
    {
        // Touching an object tagged yer clears ziplakontrol.
        if (other.gameObject.tag == "yer")
        {
            ziplakontrol = false;
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
		// A box is picked up by name, by trigger or by collision. Integer Random.Range excludes
		// its max, so the reserve grows by 3 to 9.
		if (other.name == "kutu") {
			Destroy (other.gameObject);
			SilahBilgilerim.sarjor += Random.Range (3, 10);
			MermiYaz ();
		}
    }
	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.name == "kutu") {
			Destroy (other.gameObject);
			SilahBilgilerim.sarjor += Random.Range (3, 10);
			MermiYaz ();
		}
	}
    public void MermiDegis()
    {
        StartCoroutine(MermiDegisIE());
    }
    IEnumerator MermiDegisIE()
    {
        // Moves ammo from the reserve into the magazine: eksik is how many are missing, and the
        // reserve gives all of eksik or whatever it has. Limit 30, mermi 12 and sarjor 10 give
        // eksik 18, so mermi becomes 22 and sarjor 0. Counts change at once; the text updates
        // after mermidegishiz seconds, with the fire button dimmed meanwhile.
        if (!mermidegisiyor)
        {
            // mermidegisiyor blocks AtesBasla and AtesEt for the whole reload; a full magazine or
            // empty reserve clears it in the same frame.
            mermidegisiyor = true;
            if (SilahBilgilerim.mermi != SilahBilgilerim.mermilimit && SilahBilgilerim.sarjor > 0)
            {
                int eksik;
                eksik = SilahBilgilerim.mermilimit - SilahBilgilerim.mermi;
                if (SilahBilgilerim.sarjor >= eksik)
                {
                    SarjorLoad();
                    SilahBilgilerim.mermi += eksik;
                    SilahBilgilerim.sarjor -= eksik;
                    yield return new WaitForSeconds(SilahBilgilerim.mermidegishiz);
                    MermiYaz();
                    SarjorNoLoad();
                }
                else if (eksik > SilahBilgilerim.sarjor)
                {
                    SarjorLoad();
                    SilahBilgilerim.mermi += SilahBilgilerim.sarjor;
                    SilahBilgilerim.sarjor = 0;
                    yield return new WaitForSeconds(SilahBilgilerim.mermidegishiz);
                    MermiYaz();
                    SarjorNoLoad();
                }
                
                
            }
            mermidegisiyor = false;
        }
    }
    public void SarjorLoad()
    {
        Color newCol = GameObject.Find("Canvas").transform.FindChild("Oyun").FindChild("BtnAtes").GetComponent<Image>().color;
        // Half transparency marks a reload in progress, and SarjorNoLoad restores full opacity.
        newCol.a = 0.5f;
        GameObject.Find("Canvas").transform.FindChild("Oyun").FindChild("BtnAtes").GetComponent<Image>().color = newCol;
    }
    public void SarjorNoLoad()
    {
        Color newCol = GameObject.Find("Canvas").transform.FindChild("Oyun").FindChild("BtnAtes").GetComponent<Image>().color;
        newCol.a = 1f;
        GameObject.Find("Canvas").transform.FindChild("Oyun").FindChild("BtnAtes").GetComponent<Image>().color = newCol;
    }



    public void BtnPause()
    {
        pause.active = true;
        // timeScale 0 freezes physics and WaitForSeconds-based coroutines until timeScale is set
        // back.
        Time.timeScale = 0;
    }
    public void BtnResume()
    {
        pause.active = false;
        Time.timeScale = 1;
    }
    public void Anamenu()
	{
		// Normal mode: on mobile the stored best count goes to a leaderboard, time resumes,
		// sonmenu replaces olummenu, the child named GameObject is hidden, the body is sent
		// downward and xpanim runs. DM mode just loads the Anamenu scene.
		if (!dm) {
			if (Application.isMobilePlatform) {
				Social.ReportScore (ObscuredPrefs.GetInt ("zombiehead"), "YOUR_ZOMBIE_HEAD_LEADERBOARD_ID", success => {
				});
			}
			Time.timeScale = 1;
			sonmenu.active = true;
			olummenu.active = false;
			transform.FindChild ("GameObject").gameObject.active = false;
			rb.velocity = new Vector2 (0, -20);
			StartCoroutine (xpanim ());
		} 

		else 
		{
			Time.timeScale = 1;
			Application.LoadLevel ("Anamenu");
		}
	}
    public void EarnVideo()
    {
		// The event is sent when the video is requested and again when it finishes.
		Analytics.CustomEvent ((dm ? "DMOov : " : "Oov : ") + Application.loadedLevelName);
        if (Advertisement.IsReady("rewardedVideoZone"))
        {
            Advertisement.Show("rewardedVideoZone", new ShowOptions
            {
                resultCallback = result =>
                {
                    // Only a finished video revives: health 33, so one more hit (33 - 34) kills
                    // again, plus 2 s of protection, oyunmenu back and time resumed. Skipped or
                    // failed videos leave olummenu and the pause in place.
                    switch (result)
                    {
						case ShowResult.Finished:
							Analytics.CustomEvent ((dm ? "DMOov : " : "Oov : ") + Application.loadedLevelName);
                        can = 33;
						oldu = false;
						CanBarYenile ();
						koruma = true;
						StartCoroutine (korumasay ());
                        reklamlacanlandi = true;
                        oyunmenu.active = true;
                        olummenu.active = false;
                        Time.timeScale = 1;
                        break;
                    }
                }
            });

            
        }
    }
	IEnumerator xpanim()
	{
		GameObject ZombieTxt = GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("ZombieHead").FindChild("Text").gameObject;
		GameObject XpTxt = GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("XPTxt").gameObject;
		// Kills give 10 XP each, added to the stored total. KacAdim is that total as a percent of
		// the starting level's threshold of level times 1000, so level 2 with 2500 XP gives 125.
		int xp = zombiehead * 10;
		int yenixp = zombiehead * 10;
		Debug.Log (xp);
		Debug.Log (ObscuredPrefs.GetInt ("Xp"));

		xp += ObscuredPrefs.GetInt ("Xp");
		ObscuredPrefs.SetInt ("Xp", xp);
		Debug.Log (ObscuredPrefs.GetInt ("Xp"));

		int seviyem = ObscuredPrefs.GetInt ("seviyem");
		float KacAdim = ((float) xp / (seviyem * 1000)) * 100f;
		Debug.Log (KacAdim);

		// istenilen stays at the starting level's threshold for every pass: 2000 against 4500 XP
		// runs twice, leaving 500 XP, two levels and 20 gold.
		int istenilen = ObscuredPrefs.GetInt ("seviyem") * 1000;
		int atladigiseviye = 0;
		bool seviyeatladi = false;


		// Each pass spends one threshold of XP, raises the stored level by one and pays 10 gold.
		while (xp >= istenilen) {
			Debug.Log (xp);
			xp -= istenilen;
			Debug.Log (ObscuredPrefs.GetInt ("seviyem"));
			ObscuredPrefs.SetInt ("seviyem", ObscuredPrefs.GetInt ("seviyem") + 1);
			Debug.Log (ObscuredPrefs.GetInt ("seviyem"));
			Debug.Log (xp);
			ObscuredPrefs.SetInt ("Xp", xp);
			Debug.Log (ObscuredPrefs.GetInt ("Xp"));
			seviyeatladi = true;
			atladigiseviye++;

			SilahBilgilerim.altin += 10;
			SilahBilgilerim.Kaydet ();
			Social.ReportScore (ObscuredPrefs.GetInt ("seviyem"), "YOUR_LEVEL_LEADERBOARD_ID", success => {
			});
		}
		GameObject barim = GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("Level").FindChild("Image").gameObject;
		Vector3 konum = new Vector3(0,1,1);
		// dil 0 shows Turkish text and any other value English; this label still shows the
		// starting level.
		if(PlayerPrefs.GetInt("dil") == 0)
		{
			GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("Level").FindChild("Txt").GetComponent<Text>().text = "Seviye " + seviyem;
		}
		if(PlayerPrefs.GetInt("dil")!= 0)
		{
			GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("Level").FindChild("Txt").GetComponent<Text>().text = "Level " + seviyem;
		}
		int ZHeadYedek = 0;
		// The kill count ticks up by one every 0.1 s, then is set to the exact value.
		for (float i = 0; i < (int)zombiehead; i++)
		{
			ZombieTxt.GetComponent<Text>().text = "" + ZHeadYedek;
			ZHeadYedek++;
			if (ZHeadYedek > (int)zombiehead)
			{
				ZombieTxt.GetComponent<Text>().text = "" + zombiehead;
			}
			yield return new WaitForSeconds(0.1f);
		}
		ZombieTxt.GetComponent<Text>().text = "" + zombiehead;
		int XpYedek = 0;
		// XP counts up by 3 every 0.03 s for yenixp / 3 steps: 50 XP gives 16 steps showing 0 to
		// 45, then the exact 50.
		for (float i = 0; i < yenixp / 3; i+=1)
		{
			XpTxt.GetComponent<Text>().text = "" + XpYedek;
			XpYedek+= 3;
			if (XpYedek > yenixp)
			{
				XpTxt.GetComponent<Text>().text = "" + yenixp;
			}
			yield return new WaitForSeconds(0.03f);
		}
		XpTxt.GetComponent<Text>().text = "" + yenixp;

		// The bar starts empty and gains 0.005 per step, so 200 steps fill it. KacAdim 125 gives
		// 250 steps, wrapping once at step 200 to show the next level and the popup, and ending at
		// 0.25.
		for (float i = 0; i < KacAdim*2; i++) 
		{
			konum.x += 0.005f;
			barim.transform.localScale = konum;
			if (barim.transform.localScale.x >= 1) {
				konum.x = 0;
				barim.transform.localScale = konum;
				seviyem++;
				if(PlayerPrefs.GetInt("dil") == 0)
				{
					GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("Level").FindChild("Txt").GetComponent<Text>().text = "Seviye " + seviyem;
				}
				if(PlayerPrefs.GetInt("dil")!= 0)
				{
					GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("Level").FindChild("Txt").GetComponent<Text>().text = "Level " + seviyem;
				}
				GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("PopUp").gameObject.active = true;
			}
			yield return new WaitForSeconds (0.005f);

		}
		// After the animation the label and bar are reset to the stored level and the XP left
		// toward its threshold.
		seviyem = ObscuredPrefs.GetInt ("seviyem");
		// For example, 500 XP left at level 3 gives 500 / 3000, about 0.17.
		konum.x = (float) xp / (seviyem * 1000);
		barim.transform.localScale = konum;
		if (barim.transform.localScale.x >= 1) {
			konum.x = 0;
			barim.transform.localScale = konum;
		}
		if(PlayerPrefs.GetInt("dil") == 0)
		{
			GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("Level").FindChild("Txt").GetComponent<Text>().text = "Seviye " + seviyem;
		}
		if(PlayerPrefs.GetInt("dil")!= 0)
		{
			GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("Level").FindChild("Txt").GetComponent<Text>().text = "Level " + seviyem;
		}
		// The popup's gold matches the 10 gold per level paid in the loop.
		if (seviyeatladi) {
			GameObject.Find("Canvas").transform.FindChild ("BittiMenu").FindChild ("PopUp").gameObject.active = true;
			if(PlayerPrefs.GetInt("dil") == 0)
			{
				GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("PopUp").FindChild("Text").GetComponent<Text>().text = "Tebrikler , " + (atladigiseviye*10) + " altın kazandınız";
			}
			if(PlayerPrefs.GetInt("dil")!= 0)
			{
				GameObject.Find("Canvas").transform.FindChild("BittiMenu").FindChild("PopUp").FindChild("Text").GetComponent<Text>().text = "Congratulations , you earned " + (atladigiseviye*10) + " gold";
			}
		}
	}
	IEnumerator korumasay()
	{
		// Ends the protection that the video revive grants, two seconds later.
		yield return new WaitForSeconds (2);
		koruma = false;
	}
}
