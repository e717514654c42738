/*
 * Drives the whole game flow from one MonoBehaviour: the menu, the intro, the map, forty dress-up
 * duel levels (FGMode1 to FGMode40) and the date scenes (DTMode). Start branches on the active
 * scene name to set up that scene, and Update slides the rival figure in until it reaches its stop
 * point. Most button handlers start coroutines that switch panels on and off with timed waits, so
 * each transition plays out over a few seconds. Coins, gems, the mute flag and the no-ads value
 * are static, so they outlive scene loads, while PlayerPrefs keys "coin", "gem", "GameSd",
 * "LVUnlocked" and "noads" persist them between runs. The Shop scene is loaded additively in the
 * background with activation held back, released when the shop is opened and loaded again after it
 * closes.
 */
using TMPro;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Control : MonoBehaviour
{

    /// <summary>
    /// Set in Awake to the Control of the scene just loaded, so it always points at the newest
    /// instance and replaces the one from the previous scene.
    /// </summary>
    public static Control instance;



	public GameObject setBd;
	public GameObject remvAdBd;
	public GameObject startBtn;
	public GameObject mainBar;
    public GameObject coinBd;
    public GameObject shopBtn;
    public GameObject showBtn;
    public GameObject exitBtn;
    public GameObject mGirl;
    public GameObject coinShop;
    public GameObject levelTag;
    public GameObject fcoinBtn;
    public GameObject boyBtn;
    public GameObject chatBtn;
    public GameObject goBtn;

    public TextMeshProUGUI coinText;
    public TextMeshProUGUI gemText;
    public TextMeshProUGUI levelText;
    public TextMeshProUGUI vsgirlText;
    public TextMeshProUGUI NotEText;

    public TextMeshProUGUI gnameText;
    public TextMeshProUGUI vgnameText;
    public TextMeshProUGUI lvbText;
    public TextMeshProUGUI lvgnameText;
    public TextMeshProUGUI vgncText;
    public TextMeshProUGUI chatText;

    public TextMeshProUGUI igirlText;
    public TextMeshProUGUI ichatText;

    public GameObject VGirl;
    public GameObject Sidebar;
    public GameObject Bedrum;
    public GameObject ExitBd;
    public GameObject street;
    public GameObject lvBar;
    public GameObject vsBar;
    public GameObject dressupBtn;
    public GameObject chatBd;
    public GameObject winBtn;
    public GameObject loseBtn;

    public GameObject dtdressBtn;

    /// <summary>
    /// Fetched in Start from the same GameObject; every sound and click handler plays through it,
    /// so the object needs an AudioSource.
    /// </summary>
    AudioSource sounds;
    public AudioClip clicksd;
    public AudioClip itemsd;
    public AudioClip titlesd;
    public AudioClip coinsd;
    public AudioClip fightsd;
    public AudioClip showsd;
    public AudioClip losesd;
    public AudioClip winsd;

    public Toggle soundBtn;
    /// <summary>
    /// Static so the sound state survives scene loads; MuteSound flips it and Start realigns it
    /// with the toggle in the Menu scene.
    /// </summary>
    static bool mute;



    /// <summary>
    /// Shared by ShowCloseSetBd and ShowCloseRmvAdBd, so the two handlers flip the same flag and
    /// their panels alternate.
    /// </summary>
    bool setbu;
    bool exitbu;
    /// <summary>
    /// Becomes true once the rival reaches its stop position, which ends the slide in Update for
    /// the rest of the scene.
    /// </summary>
    bool vgirlbu;
    /// <summary>
    /// Makes sure the dress-up button coroutine starts only once, even though Update keeps running
    /// after the slide ends.
    /// </summary>
    bool dressbtnbu;

    /// <summary>
    /// Index 0 holds the player character's name and index i the opponent of level i or date scene
    /// i. It stays null until CheckGirlNames (41 entries, 0 to 40) or CheckGuyNames (6 entries, 0
    /// to 5) fills it.
    /// </summary>
    string[] girlnames;
    /// <summary>
    /// Counts intro pages; IntroTalk raises it by one on each call and never resets it.
    /// </summary>
    int chatct;
    /// <summary>
    /// Loaded in Awake only when the "noads" key exists; otherwise it keeps its current static
    /// value, which starts at 0.
    /// </summary>
    public static int noads;

    public static int[] hairBot;
    public static int[] dressGot;
    public static int[] shirtBot;
    public static int[] panBot;
    public static int[] coatBot;
    public static int[] shoeBot;
    public static int[] earBot;
    public static int[] neckBot;
    public static int[] hatBot;
    public static int[] sockBot;
    public static int[] bagBot;
    public static int[] glassBot;
    public static int[] braceBot;

    /// <summary>
    /// Shown as the starting balance until a "coin" key exists; once one does, SetCoinBd overwrites
    /// this value from PlayerPrefs before showing it. Gems work the same way with "gem".
    /// </summary>
    public static int coin = 100000;
    public static int gem = 10;

    /// <summary>
    /// Holds the list of unlocked level numbers read from and written to "LVUnlocked" in
    /// WinBackMap.
    /// </summary>
    public static int[] lvunlocks;
    public List<int> lvLists = new List<int>();

    /// <summary>
    /// The pending additive load of the Shop scene; it is assigned 0.5 s after LoadingShop starts,
    /// and ShowShop releases it.
    /// </summary>
    AsyncOperation asynshop;


    /// <summary>
    /// Awake runs before any Start, so setting instance here lets other scripts reach this Control
    /// from their own Start.
    /// </summary>
    void Awake()
    {
        instance = this;

        if (PlayerPrefs.HasKey("noads"))
        {
            noads = PlayerPrefs.GetInt("noads");
        }
    }

    // Use this for initialization
    void Start()
    {
        // Must run before any sound call; every coroutine started below plays through this source.
        sounds = GetComponent<AudioSource>();

        if (SceneManager.GetActiveScene().name == "Menu")
        {
            ads.ad.RemoveBanner();

            // "GameSd" 1 means sound on, and the toggle is then off. Any other value mutes, and
            // the toggle is then on. When the key is missing, the listener volume and toggle stay
            // as they were. The mute flag outlives the scene, so it first agrees with the new
            // toggle: the change the toggle then fires leaves the flag matching "GameSd".
            mute = soundBtn.isOn;
            if (PlayerPrefs.HasKey("GameSd"))
            {
                if (PlayerPrefs.GetInt("GameSd") == 1)
                {
                    AudioListener.volume = 1f;
                    soundBtn.GetComponent<Toggle>().isOn = false;
                }
                else
                {
                    AudioListener.volume = 0f;
                    soundBtn.GetComponent<Toggle>().isOn = true;
                }
            }

            // Plays the title sound after 1 s and reveals the start button after 2 s.
            StartCoroutine(ShowPlayBtn());
        }

        if (SceneManager.GetActiveScene().name == "Intro")
        {
            // The names must be loaded before StartIntroText, because IntroTalk reads index 0.
            CheckGirlNames();
            StartCoroutine(StartIntroText());
        }

        if (SceneManager.GetActiveScene().name == "Map")
        {
            // Only refreshes the coin and gem labels when the coin board is already active in the
            // Map scene.
            SetCoinBd();
            ads.ad.LoadBanner();
        }

        // Matches the scene name against FGMode1 to FGMode40. Only the matched scene loads the
        // banner.
        for (int i = 1; i <= 40; i++)
        {
            string FGMode = "FGMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == FGMode)
            { 
                ads.ad.LoadBanner();
                CheckGirlNames();
                // Pads single digits: level 7 reads "Level 07" and level 12 reads "Level 12".
                if (i <= 9)
                {
                    lvbText.GetComponent<TextMeshProUGUI>().text = "Level 0" + i.ToString();
                }
                else
                {
                    lvbText.GetComponent<TextMeshProUGUI>().text = "Level " + i.ToString();
                }
                // Needs CheckGirlNames first; FGMode40 reads index 40, the last of the 41 names.
                lvgnameText.GetComponent<TextMeshProUGUI>().text = "Meet " + girlnames[i];

                // Starts the background Shop load so ShowShop can open it without waiting.
                StartCoroutine(LoadingShop());
            }
        }

        for (int i = 1; i <= 40; i++)
        {
            string DTMode = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == DTMode)
            {
                ads.ad.LoadBanner();
                // The guy list has indices 0 to 5, which covers the DTMode1 to DTMode5 scenes that
                // GoDateMode loads.
                CheckGuyNames();

                StartCoroutine(ShowDateChat());

                StartCoroutine(LoadingShop());
            }
        }

    }

    // Update is called once per frame
    void Update()
    {

        // Runs every frame and compares the scene name against up to forty level names.
        for (int i = 1; i <= 40; i++)
        {
            string FGMode = "FGMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == FGMode)
            {
                if (!vgirlbu)
                {
                    // Vector3.left times -7 points right, so the rival moves +7 units per second
                    // along its local x axis. At 60 frames per second that is about 0.12 units a
                    // frame, so it can pass -1.25 slightly before the snap below sets its exact
                    // stop position.
                    VGirl.transform.Translate(Vector3.left * (-7) * Time.deltaTime);
                    if (VGirl.transform.position.x >= -1.25)
                    {
                        vgirlbu = true;
                        VGirl.transform.position = new Vector3(-1.2f, -0.77f, 66f);
                        // Once the rival stops, the dress-up button appears 0.5 s later;
                        // dressbtnbu keeps later frames from starting the coroutine again.
                        if (vgirlbu && !dressbtnbu)
                        {
                            StartCoroutine(ShowDressupBtn());
                            dressbtnbu = true;
                        }

                    }
                }
            }
        }

        for (int i = 1; i <= 40; i++)
        {
            string DTMode = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == DTMode)
            {
                // Same slide as in the duel levels but with no dress-up button here; DateChat
                // shows the date scene's own button.
                if (!vgirlbu)
                {
                    VGirl.transform.Translate(Vector3.left * (-7) * Time.deltaTime);
                    if (VGirl.transform.position.x >= -1.25)
                    {
                        vgirlbu = true;
                        VGirl.transform.position = new Vector3(-1.2f, -0.77f, 66f);
                    }
                }
            }
        }



        if (SceneManager.GetActiveScene().name == "Menu")
        {
            // GetKey is true on every frame the key is held, so QuitGame runs once per frame until
            // the app exits.
            if (Input.GetKey(KeyCode.Escape))
            {
                QuitGame();
            }
        }

    }

    public void PlayClickSd()
    {
        // PlayOneShot lets several clips overlap on the one source without cutting off a clip that
        // is still playing.
        sounds.PlayOneShot(clicksd);
    }

    public void PlayItemSd()
    {
        sounds.PlayOneShot(itemsd);
    }

    public void PlayCoinSd()
    {
        sounds.PlayOneShot(coinsd);
    }

    public void PlayFightSd()
    {
        sounds.PlayOneShot(fightsd);
    }

    public void PlayWinSd()
    {
        sounds.PlayOneShot(winsd);
    }

    public void PlayFailSd()
    {
        sounds.PlayOneShot(losesd);
    }

    /// <summary>
    /// Flips the static flag and stores the result in "GameSd" as 0 for muted and 1 for sound on,
    /// which is the value Start reads back in the Menu scene. Save writes it to disk right away.
    /// </summary>
    public void MuteSound()
    {
        mute = !mute;
        if (mute)
        {
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("GameSd", 0);
        }
        else if (!mute)
        {
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("GameSd", 1);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Spaces the menu reveal: the title sound plays at 1 s, then the item sound plays and the
    /// start button appears at 2 s.
    /// </summary>
    IEnumerator ShowPlayBtn()
    {
        yield return new WaitForSeconds(1);
        sounds.PlayOneShot(titlesd);
        yield return new WaitForSeconds(1);
        sounds.PlayOneShot(itemsd);
        startBtn.SetActive(true);
    }

    public void BeginGame()
    {
        sounds.PlayOneShot(clicksd);
        startBtn.SetActive(false);
        StartCoroutine(PlayGame());
    }

    /// <summary>
    /// "LVUnlocked" is only written by WinBackMap, so until the first level is won, starting the
    /// game leads to Intro rather than Map.
    /// </summary>
    IEnumerator PlayGame()
    {

        yield return new WaitForSeconds(1);
        if (PlayerPrefs.HasKey("LVUnlocked"))
        {
            SceneManager.LoadScene("Map");
        }
        else
        {
            SceneManager.LoadScene("Intro");
        }
    }

    /// <summary>
    /// Shows the settings panel and hides the start button when setbu becomes true, and does the
    /// reverse when it becomes false.
    /// </summary>
    public void ShowCloseSetBd()
    {
        sounds.PlayOneShot(clicksd);
        setbu = !setbu;
        setBd.SetActive(setbu);
        startBtn.SetActive(!setbu);
    }

    /// <summary>
    /// Flips the same flag as ShowCloseSetBd. With settings open (setbu true), one call makes it
    /// false: the remove-ads panel shows and settings hides. A second call makes it true and swaps
    /// them back. The start button is left hidden either way.
    /// </summary>
    public void ShowCloseRmvAdBd()
    {
        sounds.PlayOneShot(clicksd);
        setbu = !setbu;
        remvAdBd.SetActive(!setbu);
        setBd.SetActive(setbu);
    }

    public void PrivacyURL()
    {
        sounds.PlayOneShot(clicksd);
        // Application.OpenURL hands the address to the platform, which usually opens it in an
        // external browser.
        Application.OpenURL("http://privacy.example/policy");
    }

    public void QuitGame()
    {
        // Application.Quit does nothing inside the Unity editor; it only closes built players.
        Application.Quit();
    }

    public void ExittoMenu()
    {
        sounds.PlayOneShot(clicksd);
        StartCoroutine(GoMenu());
    }

    /// <summary>
    /// The 1 s wait leaves time for the click sound before the scene changes.
    /// </summary>
    IEnumerator GoMenu()
    {
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Menu");
    }

    public void ShowCloseExitBd()
    {
        sounds.PlayOneShot(clicksd);
        exitbu = !exitbu;
        ExitBd.SetActive(exitbu);
    }


    /// <summary>
    /// Opens the chat board after 1 s and shows the first intro page right away.
    /// </summary>
    IEnumerator StartIntroText()
    {
        yield return new WaitForSeconds(1);
        chatBd.SetActive(true);
        IntroTalk();
    }

    /// <summary>
    /// Each call moves on one page. Page 1 also schedules the chat button, and page 3 hides that
    /// button and schedules the go button. Calls after page 3 only reset the speaker name, since
    /// chatct matches no branch.
    /// </summary>
    public void IntroTalk()
    {
        chatct++;
        vgncText.GetComponent<TextMeshProUGUI>().text = girlnames[0];
        if (chatct == 1)
        {
            chatText.GetComponent<TextMeshProUGUI>().text = "Hello! I'm Claire. I'm new girl in town. I'm planning to join a new fashion school here. I'm so in love with fashion things, you know.";
            StartCoroutine(StartChatBtn());
        }
        if (chatct == 2)
        {
            chatText.GetComponent<TextMeshProUGUI>().text = "Before school program, i want to make a short adventure around town to see what fashion trends here. There's a lot of pretty girls and boys here.";
        }
        if (chatct == 3)
        {
            chatText.GetComponent<TextMeshProUGUI>().text = "Believe me it's gonna be very interesting. Join me!";
            chatBtn.SetActive(false);
            StartCoroutine(StartGoBtn());
        }

    }

    IEnumerator StartChatBtn()
    {
        yield return new WaitForSeconds(1);
        chatBtn.SetActive(true);
    }

    IEnumerator StartGoBtn()
    {
        yield return new WaitForSeconds(1);
        goBtn.SetActive(true);
    }

    public void LoadLevel1()
    {
        sounds.PlayOneShot(clicksd);
        goBtn.SetActive(false);
        StartCoroutine(StartFGMode1());
    }

    /// <summary>
    /// Level 1 is always loaded directly from the intro, without going through the map.
    /// </summary>
    IEnumerator StartFGMode1()
    {
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("FGMode1");
    }

    IEnumerator ShowDressupBtn()
    {
        yield return new WaitForSeconds(0.5f);
        dressupBtn.SetActive(true);
    }

    public void LetsDressUp()
    {
        sounds.PlayOneShot(clicksd);
        dressupBtn.SetActive(false);
        StartCoroutine(DressUp());
    }

    /// <summary>
    /// Stages the change from street to dressing room: at 1 s both characters and the level bar
    /// hide, at 2 s the street hides, and at 3 s the player and the dressing UI appear. SetCoinBd
    /// runs last because it does nothing while the coin board is inactive.
    /// </summary>
    IEnumerator DressUp()
    {
        yield return new WaitForSeconds(1);
        mGirl.SetActive(false);
        VGirl.SetActive(false);
        lvBar.SetActive(false);
        yield return new WaitForSeconds(1);
        street.SetActive(false);
        yield return new WaitForSeconds(1);
        mGirl.SetActive(true);
        Sidebar.SetActive(true);
        coinBd.SetActive(true);
        shopBtn.SetActive(true);
        showBtn.SetActive(true);
        exitBtn.SetActive(true);

        SetCoinBd();

    }

    /// <summary>
    /// Returns at once unless the coin board exists and is active. In a level scene with the level
    /// tag showing, it fills the level number (padded to "07" for level 7) and the rival's "VS"
    /// name, which needs girlnames to be loaded.
    /// </summary>
    public void SetCoinBd()
    {
        if (coinBd != null && coinBd.activeSelf)

        {
            if (levelTag != null && levelTag.activeSelf)
            {
                for (int i = 1; i <= 40; i++)
                {
                    string FGMode = "FGMode" + i.ToString();
                    if (SceneManager.GetActiveScene().name == FGMode)
                    {
                        if (i <= 9)
                        {
                            levelText.GetComponent<TextMeshProUGUI>().text = "0" + i.ToString();
                        }
                        else
                        {
                            levelText.GetComponent<TextMeshProUGUI>().text = i.ToString();
                        }

                        vsgirlText.GetComponent<TextMeshProUGUI>().text = "VS " + girlnames[i];

                    }
                }
            }

            // A saved value wins over the static one. On a fresh install no keys exist, so the
            // labels show the defaults of 100000 coins and 10 gems.
            if (PlayerPrefs.HasKey("coin"))
            {
                coin = PlayerPrefs.GetInt("coin");
                coinText.GetComponent<TextMeshProUGUI>().text = coin.ToString();
            }
            else
            {
                coinText.GetComponent<TextMeshProUGUI>().text = coin.ToString();
            }

            if (PlayerPrefs.HasKey("gem"))
            {
                gem = PlayerPrefs.GetInt("gem");
                gemText.GetComponent<TextMeshProUGUI>().text = gem.ToString();
            }
            else
            {
                gemText.GetComponent<TextMeshProUGUI>().text = gem.ToString();

            }


        }

    }

    /// <summary>
    /// Optional elements are null-checked because not every scene assigns them. The exit button and
    /// coin board are not checked, so they must be assigned wherever this runs. Any leftover
    /// warning text is cleared on opening.
    /// </summary>
    public void ShowCoinShop()
    {
        PlayClickSd();
        coinShop.SetActive(true);
        if (mainBar != null)
        {
            mainBar.SetActive(false);
        }
        if (mGirl != null)
        {
            mGirl.SetActive(false);
        }
        if (showBtn != null)
        {
            showBtn.SetActive(false);
        }
        if (shopBtn != null)
        {
            shopBtn.SetActive(false);
        }
        if (fcoinBtn != null)
        {
            fcoinBtn.SetActive(false);
        }
        if (boyBtn != null)
        {
            boyBtn.SetActive(false);
        }

        exitBtn.SetActive(false);
        coinBd.SetActive(false);

        if (coinShop != null)
        {
            NotEText.GetComponent<TextMeshProUGUI>().text = string.Empty;
        }

    }

    /// <summary>
    /// Spends 1 gem for 100000 coins and saves both values at once. The labels are not refreshed
    /// here; CloseCoinShop calls SetCoinBd, which shows the saved totals.
    /// </summary>
    public void Exchange1Gem()
    {
        // With too few gems nothing is spent; the warning shows for 2 s through HideNotEnoughText.
        if (gem >= 1)
        {
            gem -= 1;
            coin += 100000;
            PlayerPrefs.SetInt("gem", gem);
            PlayerPrefs.SetInt("coin", coin);
            PlayerPrefs.Save();

            sounds.PlayOneShot(coinsd);
        }
        else
        {
            if (coinShop != null)
            {
                NotEText.GetComponent<TextMeshProUGUI>().text = "Not Enough Diamond!";
                StartCoroutine(HideNotEnoughText());
            }
        }
    }

    /// <summary>
    /// Spends 2 gems for 220000 coins. For example, 10 gems and 100000 coins become 8 gems and
    /// 320000 coins.
    /// </summary>
    public void Exchange2Gem()
    {
        if (gem >= 2)
        {
            gem -= 2;
            coin += 220000;
            PlayerPrefs.SetInt("gem", gem);
            PlayerPrefs.SetInt("coin", coin);
            PlayerPrefs.Save();

            sounds.PlayOneShot(coinsd);
        }
        else
        {
            if (coinShop != null)
            {
                NotEText.GetComponent<TextMeshProUGUI>().text = "Not Enough Diamond!";
                StartCoroutine(HideNotEnoughText());
            }
        }
    }

    /// <summary>
    /// Spends 4 gems for 500000 coins, then saves and plays the coin sound like the other
    /// exchanges.
    /// </summary>
    public void Exchange4Gem()
    {
        if (gem >= 4)
        {
            gem -= 4;
            coin += 500000;
            PlayerPrefs.SetInt("gem", gem);
            PlayerPrefs.SetInt("coin", coin);
            PlayerPrefs.Save();

            sounds.PlayOneShot(coinsd);
        }
        else
        {
            if (coinShop != null)
            {
                NotEText.GetComponent<TextMeshProUGUI>().text = "Not Enough Diamond!";
                StartCoroutine(HideNotEnoughText());
            }
        }
    }

    /// <summary>
    /// Each failed exchange starts its own timer, so a second press within 2 s still sees the text
    /// cleared when the first timer ends.
    /// </summary>
    IEnumerator HideNotEnoughText()
    {
        yield return new WaitForSeconds(2);
        if (coinShop != null)
        {
            NotEText.GetComponent<TextMeshProUGUI>().text = string.Empty;
        }

    }

    /// <summary>
    /// Mirrors ShowCoinShop, then calls SetCoinBd after the coin board is active again, so the
    /// labels show any gems just exchanged.
    /// </summary>
    public void CloseCoinShop()
    {
        PlayClickSd();
        coinShop.SetActive(false);
        if (mainBar != null)
        {
            mainBar.SetActive(true);
        }
        if (mGirl != null)
        {
            mGirl.SetActive(true);
        }
        if (showBtn != null)
        {
            showBtn.SetActive(true);
        }
        if (shopBtn != null)
        {
            shopBtn.SetActive(true);
        }
        if (fcoinBtn != null)
        {
            fcoinBtn.SetActive(true);
        }
        if (boyBtn != null)
        {
            boyBtn.SetActive(true);
        }
        exitBtn.SetActive(true);
        coinBd.SetActive(true);

        SetCoinBd();
    }

    /// <summary>
    /// With allowSceneActivation false, Unity loads the scene but holds it before activation, so
    /// the yield waits until ShowShop sets the flag to true.
    /// </summary>
    IEnumerator LoadingShop()
    {
        yield return new WaitForSeconds(0.5f);
        asynshop = SceneManager.LoadSceneAsync("Shop", LoadSceneMode.Additive);
        asynshop.allowSceneActivation = false;
        yield return asynshop;
    }

    public void ShowShop()
    {
        sounds.PlayOneShot(clicksd);

        mainBar.SetActive(false);
        mGirl.SetActive(false);
        showBtn.SetActive(false);
        shopBtn.SetActive(false);
        exitBtn.SetActive(false);
        coinBd.SetActive(false);
        // Letting the held load finish brings the Shop scene in on top of this one, with this
        // scene's UI already hidden.
        asynshop.allowSceneActivation = true;
    }

    public void CloseShop()
    {
        sounds.PlayOneShot(clicksd);

        // The Shop scene is unloaded and not just hidden, so a fresh preload is queued at the end
        // for the next visit.
        SceneManager.UnloadSceneAsync("Shop");

        mainBar.SetActive(true);
        mGirl.SetActive(true);
        showBtn.SetActive(true);
        shopBtn.SetActive(true);
        exitBtn.SetActive(true);
        coinBd.SetActive(true);
        // Called on the player's FGirl component once the player is active again and the shop has
        // closed.
        mGirl.GetComponent<FGirl>().SetAllBot();

        // Refreshes the labels in case the shop changed the saved coins.
        SetCoinBd();

        StartCoroutine(LoadingShop());
    }

    /// <summary>
    /// Leaves the shop for the coin store and queues the Shop reload at the same time, so the shop
    /// can open again later.
    /// </summary>
    public void ShoptoCoinStore()
    {
        sounds.PlayOneShot(clicksd);
        SceneManager.UnloadSceneAsync("Shop");

        ShowCoinShop();

        StartCoroutine(LoadingShop());
    }



    /// <summary>
    /// Index 0 is the player character and indices 1 to 40 match the forty level scenes.
    /// </summary>
    public void CheckGirlNames()
    {
        girlnames = new string[] { "Claire", "Kylie", "Bella", "Ruby", "Cora", "Alyssa", "Vivian", "Gianna", "Quinn", "Hadley", "Eliana", "Valentina", "Andrea", "Sydney", "Mary", "Jade", "Ariel", "Paige", "Isla", "Nicole", "Amy", "Norah", "Gracie", "Rachel", "Laila", "Sara", "Valerie", "Elise", "Cecilia", "Daisy", "Hayden", "Michelle", "Summer", "Callie", "Alyssa", "Stephanie", "Makenzie", "Alayna", "Fiona", "Jessica", "Genevieve" };

    }

    /// <summary>
    /// Reuses girlnames, keeping the player at index 0 and the five date characters at indices 1 to
    /// 5.
    /// </summary>
    public void CheckGuyNames()
    {
        girlnames = new string[] { "Claire", "Liam", "Jacob", "Carter", "Daniel", "Jack" };

    }

    public void Showingoff()
    {
        sounds.PlayOneShot(clicksd);
        showBtn.SetActive(false);
        StartCoroutine(Faceoff());
    }

    /// <summary>
    /// Stages the face-off at 1, 2, 3 and 5 s: the UI hides, then the player, then the bedroom.
    /// After that the VS bar appears with both names, and Showoff is called on the player's FGirl
    /// component.
    /// </summary>
    IEnumerator Faceoff()
    {
        yield return new WaitForSeconds(1);
        Sidebar.SetActive(false);
        coinBd.SetActive(false);
        shopBtn.SetActive(false);
        exitBtn.SetActive(false);

        yield return new WaitForSeconds(1);
        mGirl.SetActive(false);

        yield return new WaitForSeconds(1);
        Bedrum.SetActive(false);

        yield return new WaitForSeconds(2);
        sounds.PlayOneShot(showsd);
        vsBar.SetActive(true);
        gnameText.GetComponent<TextMeshProUGUI>().text = girlnames[0];
        for (int i = 1; i <= 40; i++)
        {
            string FGMode = "FGMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == FGMode)
            {
                vgnameText.GetComponent<TextMeshProUGUI>().text = girlnames[i];
            }
        }
        mGirl.SetActive(true);
        VGirl.SetActive(true);

        mGirl.GetComponent<FGirl>().Showoff();
    }

    /// <summary>
    /// Public entry point for the duel win sequence.
    /// </summary>
    public void WinChat()
    {
        StartCoroutine(GoWinChat());
    }

    /// <summary>
    /// Stages the return to the street over five 1 s steps. It then picks a line with
    /// Random.Range(1, 21), which covers 1 to 20 because the integer upper bound is left out, and
    /// shows the win button 1.5 s later.
    /// </summary>
    IEnumerator GoWinChat()
    {
        yield return new WaitForSeconds(1);
        vsBar.SetActive(false);

        yield return new WaitForSeconds(1);
        mGirl.SetActive(false);
        VGirl.SetActive(false);

        yield return new WaitForSeconds(1);
        street.SetActive(true);

        yield return new WaitForSeconds(1);
        mGirl.SetActive(true);
        VGirl.SetActive(true);

        yield return new WaitForSeconds(1);
        chatBd.SetActive(true);

        for (int i = 1; i <= 40; i++)
        {
            string FGMode = "FGMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == FGMode)
            {
                vgncText.GetComponent<TextMeshProUGUI>().text = girlnames[i];

                int j = Random.Range(1, 21);
                if (j == 1)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You are a most trendy girl i've ever seen, and look nice too. I like you.";
                }
                if (j == 2)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Wow, what you're choosing so smart and so surprise me. I feel it so right.";
                }
                if (j == 3)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "The outfit is so good. If you want to check out my styles, I'm glad to share.";
                }
                if (j == 4)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Splendid! So Sexy! Girl. You know what you're doing, this gonna going to my lookbook.";
                }
                if (j == 5)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "So pretty! Really glad to see you. I definitely buy some styles like yours.";
                }
                if (j == 6)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "How charming you are! Obviously You are the one i have to ask for opinions. New ideas just come when i see your style.";
                }
                if (j == 7)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You are the real professional stylist girl. It's just so amazing when i see how you combine things.";
                }
                if (j == 8)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You really have some skills. Competition are good so that we can go forward.";
                }
                if (j == 9)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "So cool! I think i'm not gonna change myself at this time. If i change someday, you are the one i think about.";
                }
                if (j == 10)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You've just impressed me girl. I think i'm gonna change my thought a little bit after this meeting.";
                }
                if (j == 11)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Your are pretty one, i love what you do. We'll talk more if we meet again.";
                }
                if (j == 12)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Oh, It seems easy with you, the style look so well. You're my idol right now.";
                }
                if (j == 13)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You're really interesting. I thought I look really good, but you're so better.";
                }
                if (j == 14)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "It seems like this is a show for you. I'll buy for you a cup of coffee next time, we can make friends.";
                }
                if (j == 15)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You are a most trendy girl i've ever seen, and look nice too. I'll tell my friends about you.";
                }
                if (j == 16)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You deserve what people said about you. Really great. We should hang out sometimes.";
                }
                if (j == 17)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Wonderful! I think if we know each others, we can share our ideas.";
                }
                if (j == 18)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Such a nice combination. I bet you are the most shiniest girl around.";
                }
                if (j == 19)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Wow! You look spectacular. But i think simple as the way i am, it's right for me.";
                }
                if (j == 20)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "I love you right now. Just like the way i love this season. Beautiful!";
                }
            }
        }

        yield return new WaitForSeconds(1.5f);
        winBtn.SetActive(true);

    }

    public void WintoMap()
    {
        sounds.PlayOneShot(clicksd);
        winBtn.SetActive(false);
        StartCoroutine(WinBackMap());
    }

    /// <summary>
    /// Appends level i + 1 to "LVUnlocked". On the first win ever the list is started as 1 plus the
    /// next level, so winning level 1 stores [1, 2]. Winning a level again appends its next level
    /// once more.
    /// </summary>
    IEnumerator WinBackMap()
    {
        for (int i = 1; i <= 40; i++)
        {
            string FGMode = "FGMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == FGMode)
            {
                if (PlayerPrefs.HasKey("LVUnlocked"))
                {
                    lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                    lvLists = lvunlocks.ToList();
                    lvLists.Add(i + 1);
                    lvunlocks = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("LVUnlocked", lvunlocks);
                    PlayerPrefs.Save();
                }
                else
                {
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    lvunlocks = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("LVUnlocked", lvunlocks);
                    PlayerPrefs.Save();
                }
            }
        }
        yield return new WaitForSeconds(1.5f);
        // Level 40 still stores 41 above and then goes to the final win scene. Every other level
        // calls ShowInerAds and returns to the map 1 s later.
        if (SceneManager.GetActiveScene().name == "FGMode40")
        {
            SceneManager.LoadScene("FGModeWin");
        }
        else
        {
            ads.ad.ShowInerAds();
            yield return new WaitForSeconds(1f);
            SceneManager.LoadScene("Map");
        }
    }

    public void LoseChat()
    {
        StartCoroutine(GoLoseChat());
    }

    /// <summary>
    /// Same staging as GoWinChat, but it picks one of ten lines with Random.Range(1, 11) and ends
    /// on the lose button.
    /// </summary>
    IEnumerator GoLoseChat()
    {
        yield return new WaitForSeconds(1);
        vsBar.SetActive(false);

        yield return new WaitForSeconds(1);
        mGirl.SetActive(false);
        VGirl.SetActive(false);

        yield return new WaitForSeconds(1);
        street.SetActive(true);

        yield return new WaitForSeconds(1);
        mGirl.SetActive(true);
        VGirl.SetActive(true);

        yield return new WaitForSeconds(1);
        chatBd.SetActive(true);

        for (int i = 1; i <= 40; i++)
        {
            string FGMode = "FGMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == FGMode)
            {
                vgncText.GetComponent<TextMeshProUGUI>().text = girlnames[i];

                int j = Random.Range(1, 11);
                if (j == 1)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Find some stores and buy some things good before you comback to see me. You need more than this.";
                }
                if (j == 2)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Pretty face is not enough. If you don't know how to wear a thing good!";
                }
                if (j == 3)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Make everything match each other is not easy. It need so much time and experience.";
                }
                if (j == 4)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Really? Find some real stylists for you, girl. I think you should be a model than a stylist.";
                }
                if (j == 5)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "I think you need to go to a stylist school and learn some real things.";
                }
                if (j == 6)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Search everything in your closet. Do you have any style better?";
                }
                if (j == 7)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Fashion is not a game. Sometimes It change your life you don't even know it. Try harder.";
                }
                if (j == 8)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Keep trying, i think you have a good fashion sense. But this is just not enough.";
                }
                if (j == 9)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Your skill is not good enough. This is not right place for you, i think. Learn more then comback.";
                }
                if (j == 10)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Try to find out new fashion trends here. Your style is just not right in this time. Maybe another time.";
                }
            }

        }
        yield return new WaitForSeconds(1.5f);
        loseBtn.SetActive(true);
    }

    public void LosetoMap()
    {
        sounds.PlayOneShot(clicksd);
        loseBtn.SetActive(false);
        StartCoroutine(LoseBackMap());
    }

    /// <summary>
    /// A loss writes nothing to "LVUnlocked"; it only calls ShowInerAds and returns to the map.
    /// </summary>
    IEnumerator LoseBackMap()
    {
        yield return new WaitForSeconds(1);
        ads.ad.ShowInerAds();
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Map");
    }

    public void MeetBoys()
    {
        sounds.PlayOneShot(clicksd);

        StartCoroutine(GoDateMode());
    }

    IEnumerator GoDateMode()
    {
        yield return new WaitForSeconds(0.5f);
        // The upper bound is left out, so this draws DTMode1 to DTMode5.
        int random = Random.Range(1, 6);
        string DTMode = "DTMode" + random.ToString();
        SceneManager.LoadScene(DTMode);
    }

    IEnumerator ShowDateChat()
    {
        yield return new WaitForSeconds(1);
        DateChat();
    }

    /// <summary>
    /// Uses the guy list loaded in Start, so index i is the date character of DTMode i.
    /// Random.Range(1, 6) picks one of five lines, and the dress button follows 1 s later.
    /// </summary>
    public void DateChat()
    {
        chatBd.SetActive(true);
        for (int i = 1; i <= 40; i++)
        {
            string DTMode = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == DTMode)
            {
                vgncText.GetComponent<TextMeshProUGUI>().text = girlnames[i];

                int j = Random.Range(1, 6);
                if (j == 1)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Hello, lovely girl!. You want go out with me? I think we could become a nice couple. Dress up, i'll wait for you.";
                }
                if (j == 2)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Such a pretty girl. Do you have time? I want to buy for you a cup of coffee. Dress up, I'm here for you!";
                }
                if (j == 3)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Hi there! I really want to make friend with you. Do you wanna hang out? I don't mind if you want to change first.";
                }
                if (j == 4)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Its been a long time since the last time I've seen a beautiful girl like you. Do you want a date? Dress up!";
                }
                if (j == 5)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Do you have a boyfriend? If you haven't, can i ask for a date? Take your time to dress up!";
                }

            }
        }
        StartCoroutine(ShowDtDressBtn());
    }

    IEnumerator ShowDtDressBtn()
    {
        yield return new WaitForSeconds(1f);
        dtdressBtn.SetActive(true);
    }

    public void DateDressUp()
    {
        sounds.PlayOneShot(clicksd);
        dtdressBtn.SetActive(false);
        StartCoroutine(DTDressUp());
    }

    /// <summary>
    /// Like DressUp but with no coin board, shop button or SetCoinBd; only the sidebar, show button
    /// and exit button come back.
    /// </summary>
    IEnumerator DTDressUp()
    {
        yield return new WaitForSeconds(0.5f);
        chatBd.SetActive(false);

        yield return new WaitForSeconds(1);
        mGirl.SetActive(false);
        VGirl.SetActive(false);

        yield return new WaitForSeconds(1);
        street.SetActive(false);

        yield return new WaitForSeconds(1);
        mGirl.SetActive(true);
        Sidebar.SetActive(true);
        showBtn.SetActive(true);
        exitBtn.SetActive(true);
    }

    public void GoDate()
    {
        sounds.PlayOneShot(clicksd);
        showBtn.SetActive(false);
        StartCoroutine(GoonDate());
    }

    /// <summary>
    /// Hides the dressing UI and the player, brings back the street, and then both characters. It
    /// then calls CheckDatePoints on the player's DGirl component.
    /// </summary>
    IEnumerator GoonDate()
    {
        yield return new WaitForSeconds(1);
        Sidebar.SetActive(false);
        exitBtn.SetActive(false);
        yield return new WaitForSeconds(1);
        mGirl.SetActive(false);

        yield return new WaitForSeconds(1);
        street.SetActive(true);

        yield return new WaitForSeconds(1);
        mGirl.SetActive(true);
        VGirl.SetActive(true);

        mGirl.GetComponent<DGirl>().CheckDatePoints();
    }

    public void WinDateChat()
    {
        StartCoroutine(ShowDTWinChat());
    }

    /// <summary>
    /// Here the player is the speaker (index 0). The chat board is mirrored through a -1 x scale,
    /// and both labels also get a -1 x scale. The scale set here is not undone in this class.
    /// </summary>
    IEnumerator ShowDTWinChat()
    {
        yield return new WaitForSeconds(1);
        chatBd.SetActive(true);
        chatBd.transform.localScale = new Vector3(-1f, 1, 1);
        for (int i = 1; i <= 40; i++)
        {
            string DTMode = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == DTMode)
            {
                vgncText.transform.localScale = new Vector3(-1, 1, 1);
                chatText.transform.localScale = new Vector3(-1, 1, 1);
                vgncText.GetComponent<TextMeshProUGUI>().text = girlnames[0];

                int j = Random.Range(1, 6);
                if (j == 1)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You look like a nice guy but i'm sorry you're not my type. Find someone else.";
                }
                if (j == 2)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "It seems all the guys like you always say something like this to new girls they meet. Go away!";
                }
                if (j == 3)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "I don't have a boyfriend but it's not like i need one. I'm happy to be alone right now!";
                }
                if (j == 4)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "I don't know you at all but i guess you're not a good guy. Sorry to say that but i think it's true.";
                }
                if (j == 5)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You just go around and ask girls like this. Really? You'are out of my leaguage, boy.";
                }
            }

        }

        yield return new WaitForSeconds(1);
        winBtn.SetActive(true);
    }

    public void LoseDateChat()
    {
        StartCoroutine(ShowDTLoseChat());
    }

    /// <summary>
    /// Here the date character is the speaker (index i), and the board keeps the scale it already
    /// has.
    /// </summary>
    IEnumerator ShowDTLoseChat()
    {
        yield return new WaitForSeconds(1);
        chatBd.SetActive(true);
        for (int i = 1; i <= 40; i++)
        {
            string DTMode = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == DTMode)
            {
                vgncText.GetComponent<TextMeshProUGUI>().text = girlnames[i];

                int j = Random.Range(1, 6);
                if (j == 1)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "I'm sorry. You look good but i just had an emergency call. See you later.";
                }
                if (j == 2)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "You look nice but i think you're not right for me right now. Maybe next time.";
                }
                if (j == 3)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "I'm not a jerk, but what you're wearing is not good at all. Try something nice next time.";
                }
                if (j == 4)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Sorry i have a another date. I'll see you next time and buy for you something to wear, maybe.";
                }
                if (j == 5)
                {
                    chatText.GetComponent<TextMeshProUGUI>().text = "Please dress something good if you want to go out next time. This is not right for you at all.";
                }

            }

        }

        yield return new WaitForSeconds(1);
        loseBtn.SetActive(true);
    }

    public void DateBackMap()
    {
        PlayClickSd();
        // Hides each of the buttons that is assigned.
        if (winBtn != null)
        {
            winBtn.SetActive(false);
        }
        if (loseBtn != null)
        {
            loseBtn.SetActive(false);
        }

        StartCoroutine(DateLoadMap());
    }

    /// <summary>
    /// Waits 1 s, calls ShowInerAds, then waits another second before loading the map, whether the
    /// date was won or lost.
    /// </summary>
    IEnumerator DateLoadMap()
    {
        yield return new WaitForSeconds(1);
        ads.ad.ShowInerAds();
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Map");
    }

}
