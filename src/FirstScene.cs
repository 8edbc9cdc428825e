/*
 * Drives the title screen. On Start it gives default values to any ObscuredPrefs keys that are
 * missing, migrates a stored money value once, starts background music and checks the store
 * version if the device reports network reachability. A looping three-frame background animation
 * is chosen by system language, and non-Korean systems also get English captions. Tapping the
 * background runs the version check again through chkStoreVersion2. When the build is current,
 * that coroutine loads scene 2 for players with an "isLogined" key and scene 1 otherwise. When the
 * build is behind, it shows the update window, whose button opens the store page.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SocialPlatforms;
using SA.Analytics.Google;
using UnityEngine.SceneManagement;

public class FirstScene : MonoBehaviour {

    public GameObject obj_bg;
    public Sprite[] spr_bg;
    public Sprite[] spr_glo_bg;
    /// <summary>
    /// Remembers which end of the ping-pong animation was shown last (1 or 3), so the middle frame
    /// knows which way to continue.
    /// </summary>
    public ObscuredInt nowCut = 1;
    /// <summary>
    /// Local build number, written to prefs on every Start and compared against the server's
    /// integer; raising it is what hides the update window after a release.
    /// </summary>
    ObscuredInt nowStoreVer = 89;

    int gameMoney;
    int gameDia;
    /// <summary>
    /// Filled from prefs only when the key already existed at Start; on a first run it keeps its
    /// default value.
    /// </summary>
    ObscuredFloat arhcer_HP_max;



    #region 인터넷 체킹관련

    public GameObject inter_chk_okBt;
    public GameObject inter_update_window;
    public GameObject inter_update_okBt;
    public GameObject Textgroup;
    public Text txt_title;
    public Text txt_subtitle;
    public Text txt_text1;
    public Text txt_text2;

    #endregion

    /// <summary>
    /// Shows frame 0 and records the low end, then hands off to the middle frame after 0.1 s; with
    /// bg_cut2 and bg_cut3 this cycles 0,1,2,1,0,1,... for as long as the object lives, since each
    /// step schedules the next by name via Invoke.
    /// </summary>
    void bg_cut1()
    {
        obj_bg.GetComponent<Image>().sprite = spr_bg[0];
        nowCut = 1;

        Invoke("bg_cut2", 0.1f);
    }

    void bg_cut2()
    {
        obj_bg.GetComponent<Image>().sprite = spr_bg[1];

        // Arriving from bg_cut1 (nowCut 1) the middle frame moves on to bg_cut3; arriving from
        // bg_cut3 (nowCut 3) it goes back to bg_cut1.
        if(nowCut ==1)
        {
            Invoke("bg_cut3", 0.1f);
        }
        else
        {
            Invoke("bg_cut1", 0.1f);
        }
    }

    void bg_cut3()
    {
        obj_bg.GetComponent<Image>().sprite = spr_bg[2];
        nowCut = 3;

        Invoke("bg_cut2", 0.1f);
    }

    /// <summary>
    /// Same ping-pong as bg_cut1..3 but over spr_glo_bg, used for non-Korean system languages; both
    /// sprite arrays need at least three entries.
    /// </summary>
    void bg_cut1_glo()
    {
        obj_bg.GetComponent<Image>().sprite = spr_glo_bg[0];
        nowCut = 1;

        Invoke("bg_cut2_glo", 0.1f);
    }

    void bg_cut2_glo()
    {
        obj_bg.GetComponent<Image>().sprite = spr_glo_bg[1];

        if (nowCut == 1)
        {
            Invoke("bg_cut3_glo", 0.1f);
        }
        else
        {
            Invoke("bg_cut1_glo", 0.1f);
        }
    }

    void bg_cut3_glo()
    {
        obj_bg.GetComponent<Image>().sprite = spr_glo_bg[2];
        nowCut = 3;

        Invoke("bg_cut2_glo", 0.1f);
    }

    /// <summary>
    /// Hooked to the update window's OK button in Start; plays the button sound and opens the store
    /// listing.
    /// </summary>
    public void newVersionUpdate()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.obnolin.archer");
    }

    // 인터넷 연결 상태를체크후 true면 다음 씬으로 넘어감.
    public void check_internet_status()
    {
        // Only the reachability flag is checked here; a failed or unreadable response is handled
        // inside chkStoreVersion, which plays the alert sound itself.
        if(Application.internetReachability != NetworkReachability.NotReachable)
        {
            SoundManager.Instance.PlaySound("effect_sound_button");
            StartCoroutine(chkStoreVersion());
        }
        else if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
            SoundManager.Instance.PlaySound("effect_sound_alert");
        }
    }


    /// <summary>
    /// Background tap handler; without reachability it does nothing, and otherwise chkStoreVersion2
    /// decides on the scene change, so an outdated build does not advance.
    /// </summary>
    public void goto_nextScene()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            StartCoroutine(chkStoreVersion2());
        }
    }




    void Awake()
    {
        // Called in Awake, so it runs before Start on this object.
        Manager.StartTracking();
    }


	// Use this for initialization
	void Start () {

        // Keeps the screen from dimming while the title screen waits for a tap.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;


        // Each default below is written only when its key is absent, so existing player progress
        // is kept, and Save follows every write.
        if (!ObscuredPrefs.HasKey("isBlackList"))
        {
            ObscuredPrefs.SetInt("isBlackList", 0);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey("allow_Lv"))
        {
            ObscuredPrefs.SetInt("allow_Lv", 1);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey("archerPassive_Lv"))
        {
            ObscuredPrefs.SetInt("archerPassive_Lv", 1);
            ObscuredPrefs.Save();
        }

        
        if (ObscuredPrefs.HasKey("arhcer_HP_max"))
        {
            arhcer_HP_max = ObscuredPrefs.GetFloat("arhcer_HP_max");
        }
        else
        {
            // The default of 500 goes to prefs only; the arhcer_HP_max field is not updated on
            // this path.
            ObscuredPrefs.SetFloat("arhcer_HP_max", 500);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey("arhcer_def_max"))
        {
            ObscuredPrefs.SetInt("arhcer_def_max", 0);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey("arhcer_atk_apeed"))
        {
            ObscuredPrefs.SetFloat("arhcer_atk_apeed", 1);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey("arhcer_atk_avoid"))
        {
            ObscuredPrefs.SetInt("arhcer_atk_avoid", 0);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey("arhcer_pass"))
        {
            ObscuredPrefs.SetInt("arhcer_pass", 0);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey("arhcer_attack"))
        {
            ObscuredPrefs.SetInt("arhcer_attack", 0);
            ObscuredPrefs.Save();
        }

        // The sound setting is stored as the string "true"; any other stored string mutes all
        // sound.
        if (ObscuredPrefs.HasKey("isBgmOn"))
        {
            if(ObscuredPrefs.GetString("isBgmOn") == "true")
                SoundManager.Instance.SoundAllOn();
            else
                SoundManager.Instance.SoundAllMute();
        }
        else
        {
            ObscuredPrefs.SetString("isBgmOn", "true");
            ObscuredPrefs.Save();
            SoundManager.Instance.SoundAllOn();
        }

        if (!ObscuredPrefs.HasKey("isInapp"))
        {
            ObscuredPrefs.SetInt("isInapp", 0);
            ObscuredPrefs.Save();
        }

        // Overwritten on every launch, unlike the keys around it, so prefs always hold the running
        // build's number.
        ObscuredPrefs.SetInt("nowStoreVer", nowStoreVer);
        ObscuredPrefs.Save();


        // leaderboardTime 변경으로 인한 리셋
        if (!ObscuredPrefs.HasKey("isGetRewarded89"))
        {
            ObscuredPrefs.SetInt("isGetRewarded89", 0);
            ObscuredPrefs.Save();
        }

        // unityShownCnt
        if (!ObscuredPrefs.HasKey("unityShownCnt"))
        {
            ObscuredPrefs.SetInt("unityShownCnt", 0);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey("tank_Lv"))
        {
            ObscuredPrefs.SetInt("tank_Lv", 1);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey("fly_Lv"))
        {
            ObscuredPrefs.SetInt("fly_Lv", 1);
            ObscuredPrefs.Save();
        }


        // Set to 1 on every launch, whatever its previous value.
        ObscuredPrefs.SetInt("isPackagePopupFirst", 1);
        ObscuredPrefs.Save();


        // The chkMoney key makes this block a one-time migration: the first launch without it
        // copies the integer "money" into the string key "LongMoney".
        if (ObscuredPrefs.HasKey("chkMoney"))
        {
            Debug.Log("chkMoney: true --> 이미 체크됨.");
        }
        else
        {
            Debug.Log("chkMoney: flase --> 최초 실행함.");

            ObscuredPrefs.SetInt("chkMoney", 1);
            ObscuredPrefs.Save();

            if (ObscuredPrefs.HasKey("money"))
            {
                // A negative stored value is flipped to its magnitude before copying, e.g. money
                // -250 gives LongMoney "250", while 1200 is copied as "1200".
                if (ObscuredPrefs.GetInt("money") < 0)
                {
                    long moneyMagnitude;
                    moneyMagnitude = ObscuredPrefs.GetInt("money") * -1;
                    ObscuredPrefs.SetString("LongMoney", moneyMagnitude + "");
                }
                else
                {
                    ObscuredPrefs.SetString("LongMoney", ObscuredPrefs.GetInt("money") + "");
                }
            }
            else
            {
                Debug.Log("최초 실행 유저입니다.");
            }


            // Persists the LongMoney write; chkMoney was already saved above.
            ObscuredPrefs.Save();
        }
        


        // bgm
        SoundManager.Instance.PlaySound("bgm_sound_1"); 

        Debug.Log("Application.loadedLevel : "+Application.loadedLevel);
        Debug.Log("Application.loadedLevelName : "+Application.loadedLevelName);

        // 인터넷 연결 상태를 체크함.
        // 인터넷이 연결되었다면, 현재 app의 버전과 store의 version을 비교
        // version이 최신이라면, 아무 작업도 하지 않음.
        // version이 구버전이라면, 구버전으로 업데이트해줄 버튼을 보여줌.
        // 가운데 화면을 눌러도 로비씬으로 넘어가지지 않음.

        if( Application.internetReachability != NetworkReachability.NotReachable)
        {
            // The result only toggles the update window; nothing advances the scene from here.
            StartCoroutine(chkStoreVersion());
        }
        else if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
        }


        // Button Builder.
        obj_bg.SetActive(true);
        // Listeners are added once in Start: the background advances scenes, inter_chk_okBt
        // retries the reachability and version check, and inter_update_okBt opens the store.
        obj_bg.GetComponent<Button>().onClick.AddListener(goto_nextScene);
        inter_chk_okBt.GetComponent<Button>().onClick.AddListener(check_internet_status);
        inter_update_okBt.GetComponent<Button>().onClick.AddListener(newVersionUpdate);
        // The language is matched by its enum name. "Korean" uses spr_bg with Textgroup hidden,
        // and every other language uses spr_glo_bg and fills in the English texts; the first frame
        // change waits 0.2 s.
        switch (Application.systemLanguage.ToString())
        {
            case "Korean":
                Invoke("bg_cut2", 0.2f);
                Textgroup.SetActive(false);
                Debug.Log(Application.systemLanguage);
                break;

            default:
                Invoke("bg_cut2_glo", 0.2f);
                Textgroup.SetActive(true);
                txt_title.GetComponent<Text>().text = "The archer hides his body 3";
                txt_subtitle.GetComponent<Text>().text = "-The Shadow Archer-";
                txt_text1.GetComponent<Text>().text = "Touch screen to start the game.";
                txt_text2.GetComponent<Text>().text = "Be careful! If you delete the game, all data will be losted.";
                break;
        }

	}


    /// <summary>
    /// Yields the WWW request so the coroutine resumes only after the download ends, then shows the
    /// update window when the server number exceeds nowStoreVer and hides it otherwise. For
    /// example, with nowStoreVer 89 a response of "90" shows the window, while "89" or "88" hides
    /// it.
    /// </summary>
    public IEnumerator chkStoreVersion()
    {
        Debug.Log("chkStoreVersion()");

        using WWW selectRequest = new WWW("http://version-check.example/archer_chk_store_version.php");

        yield return selectRequest;
        
        Debug.Log("version-->" + selectRequest.text);

        // The response is expected to be a bare integer. A failed request or non-numeric text gives
        // the internet alert and ends the coroutine with the window left as it was.
        int serverVer;
        if (!int.TryParse(selectRequest.text, out serverVer))
        {
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
            SoundManager.Instance.PlaySound("effect_sound_alert");
            yield break;
        }

        if(nowStoreVer >= serverVer)
        {
            Debug.Log("this app is newly version! --> sourceVer: " + nowStoreVer + ", serverVer: " + serverVer);
            inter_update_window.SetActive(false);
        }
        else
        {
            Debug.Log("this app is old version! --> sourceVer: " + nowStoreVer + ", serverVer: " + serverVer);
            inter_update_window.SetActive(true);
        }

    }

    /// <summary>
    /// Uses the same request and parse as chkStoreVersion, but when the build is current it also
    /// plays the button sound and loads a scene; a parse failure plays the alert and stays on this
    /// screen.
    /// </summary>
    public IEnumerator chkStoreVersion2()
    {
        Debug.Log("chkStoreVersion()");

        using WWW selectRequest = new WWW("http://version-check.example/archer_chk_store_version.php");

        yield return selectRequest;

        Debug.Log("version-->" + selectRequest.text);

        int serverVer;
        if (!int.TryParse(selectRequest.text, out serverVer))
        {
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
            SoundManager.Instance.PlaySound("effect_sound_alert");
            yield break;
        }

        if (nowStoreVer >= serverVer)
        {
            Debug.Log("this app is newly version! --> sourceVer: " + nowStoreVer + ", serverVer: " + serverVer);
            inter_update_window.SetActive(false);

            Debug.Log("goto_nextScene Click!");
            SoundManager.Instance.PlaySound("effect_sound_button");

            // Only the key's existence counts, not its value: any stored "isLogined" sends the
            // player to build index 2, and otherwise to index 1.
            if (ObscuredPrefs.HasKey("isLogined"))
            {
                SceneManager.LoadScene(2);
            }
            else
            {
                SceneManager.LoadScene(1);
            }
        }
        else
        {
            Debug.Log("this app is old version! --> sourceVer: " + nowStoreVer + ", serverVer: " + serverVer);
            inter_update_window.SetActive(true);
        }

    }

	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Logs the tag of any collider entering a trigger on this object, with no other effect.
    /// </summary>
    void OnTriggerEnter(Collider coll)
    {
        Debug.Log("coll.tag!" + coll.tag);
    }

}
