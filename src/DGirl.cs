/*
 * Runs a dress-up contest for a date scene. Each of twelve clothing slots has a panel of toggles,
 * and the toggle that is on picks both the sprite drawn on the player's figure and a three-number
 * score for that slot. Start caches the toggles, scores every slot, sets the opponent from the
 * scene name and draws a fixed random subset of item buttons per slot, which each panel-opening
 * method re-shows. Update redraws the chosen sprite every frame while a panel is open. Each toggle
 * handler rescores its slot and then calls CheckPoints to rebuild the randomly scaled totals,
 * which CheckDatePoints finally compares with the opponent's.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the date wardrobe. The player's outfit is scored against the date scene's fixed figure,
/// and each slot's score array holds comfort, reality and style in that order.
/// </summary>
public class DGirl : MonoBehaviour
{
    /// <summary>
    /// Shown when no slot panel is open. Every panel-opening method hides it and shows mBackBtn,
    /// and BackMainPanel does the reverse, so the two are switched in opposite directions.
    /// </summary>
    public GameObject mainPanel;
    /// <summary>
    /// Visible only while a slot panel is open; pressing it is expected to reach BackMainPanel,
    /// which hides it again.
    /// </summary>
    public GameObject mBackBtn;

    /// <summary>
    /// One panel per clothing slot. A panel's first child holds that slot's Toggle buttons, and
    /// those children must be named by their index ("0", "1", ...), because the show and hide code
    /// finds a button by comparing its name with an index string.
    /// </summary>
    public GameObject hairPanel;
    public GameObject shirtPanel;
    public GameObject panPanel;
    public GameObject dressPanel;
    public GameObject coatPanel;
    public GameObject shoePanel;
    public GameObject earPanel;
    public GameObject hatPanel;
    public GameObject neckPanel;
    public GameObject bagPanel;
    public GameObject glassPanel;
    public GameObject sockPanel;

    /// <summary>
    /// The three body garments on the figure. The handlers keep Dress hidden while Shirt and Pan
    /// are shown and the reverse, and a hidden garment's score array is zeroed so it adds nothing
    /// to the totals.
    /// </summary>
    public GameObject Dress;
    public GameObject Shirt;
    public GameObject Pan;
    
    /// <summary>
    /// Opponent figure whose SpriteRenderer gets Girls[n] in Start, where n is the number in the
    /// scene name.
    /// </summary>
    public GameObject vsGirl;

    /// <summary>
    /// Each sprite array is indexed in step with its toggle array: Update draws Hairs[i] when
    /// allhairs[i] is on, so every sprite array must follow its panel's toggle order and be at
    /// least as long.
    /// </summary>
    public Sprite[] Hairs;
    public Sprite[] Shirts;
    public Sprite[] Pans;
    public Sprite[] Dresses;
    public Sprite[] Coats;
    public Sprite[] Shoes;
    public Sprite[] Ears;
    public Sprite[] Hats;
    public Sprite[] Necks;
    public Sprite[] Bags;
    public Sprite[] Glasses;
    public Sprite[] Socks;
    /// <summary>
    /// Read with the level number as index, so in scene DTMode3 the opponent shows Girls[3]; this
    /// class never reads Girls[0].
    /// </summary>
    public Sprite[] Girls;

    /// <summary>
    /// Toggles cached in Start from each panel's first child, in GetComponentsInChildren's
    /// depth-first hierarchy order. That order links a toggle's index to a sprite, to a row of the
    /// matching Check...Points table and to the child name used to show or hide its button, so
    /// reordering children in the hierarchy shifts all three.
    /// </summary>
    private Toggle[] allhairs;
    private Toggle[] allshirts;
    private Toggle[] allpans;
    private Toggle[] alldresses;
    private Toggle[] allcoats;
    private Toggle[] allshoes;
    private Toggle[] allears;
    private Toggle[] allnecks;
    private Toggle[] allhats;
    private Toggle[] allsocks;
    private Toggle[] allglasses;
    private Toggle[] allbags;

    /// <summary>
    /// Groups are read only for the seven slots that can be left empty. The matching handlers call
    /// AnyTogglesOn to catch the case where the player has switched every toggle in the group off.
    /// </summary>
    ToggleGroup CoatGp;
    ToggleGroup EarGp;
    ToggleGroup NeckGp;
    ToggleGroup HatGp;
    ToggleGroup SockGp;
    ToggleGroup GlassGp;
    ToggleGroup BagGp;

    /// <summary>
    /// Per-slot scores, each holding three numbers as comfort, reality, style. An array of zeros
    /// means the slot adds nothing. VGirlP holds the opponent's three fixed numbers for the level.
    /// </summary>
    private int[] hairp, dressp, shirtp, panp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp, VGirlP;
    /// <summary>
    /// Player totals written by CheckPoints; CheckDatePoints compares only totalp, the sum of the
    /// three category totals.
    /// </summary>
    private int totalp, stylep, realityp, comfortablep;
    /// <summary>
    /// Opponent totals set by CheckVGirlPoints from VGirlP; vtotalp is the figure totalp has to
    /// reach.
    /// </summary>
    private int vtotalp, vstylep, vrealityp, vcomfortablep;
    /// <summary>
    /// Random button indices per slot, drawn once in Start and never changed afterwards, so within
    /// one scene load each panel shows the same buttons every time it opens.
    /// </summary>
    List<int> hr, sh, pn, dr, ct, ss, er, nk, bg, gl, sk, ht;



    // Start is called before the first frame update
    void Start()
    {
        // Each slot's toggles come from the first child of its panel. This has to run before any
        // scoring, because every Check...Points method reads these arrays by index.
        allhairs = hairPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allshirts = shirtPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allpans = panPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        alldresses = dressPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allcoats = coatPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allshoes = shoePanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allears = earPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allglasses = glassPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allnecks = neckPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allhats = hatPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allbags = bagPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allsocks = sockPanel.transform.GetChild(0).GetComponentsInChildren<Toggle>();

        // Groups are taken from the same child that holds the toggles, for the seven optional
        // slots only.
        SockGp = sockPanel.transform.GetChild(0).GetComponent<ToggleGroup>();
        BagGp = bagPanel.transform.GetChild(0).GetComponent<ToggleGroup>();
        HatGp = hatPanel.transform.GetChild(0).GetComponent<ToggleGroup>();
        NeckGp = neckPanel.transform.GetChild(0).GetComponent<ToggleGroup>();
        EarGp = earPanel.transform.GetChild(0).GetComponent<ToggleGroup>();
        GlassGp = glassPanel.transform.GetChild(0).GetComponent<ToggleGroup>();
        CoatGp = coatPanel.transform.GetChild(0).GetComponent<ToggleGroup>();

        // Scores each slot once from whatever toggles start on, so that all twelve score arrays
        // are filled before CheckPoints sums them. Outside scenes named DTMode1 to DTMode40 none
        // of these methods assigns anything.
        CheckBagPoints();
        CheckCoatPoints();
        CheckEarPoints();
        CheckDressPoints();
        CheckGlassPoints();
        CheckHairPoints();
        CheckHatPoints();
        CheckPanPoints();
        CheckShoePoints();
        CheckShirtPoints();
        CheckSockPoints();
        CheckNeckPoints();

        // Player totals are built first, then the opponent's. Later on CheckPoints runs again
        // after every toggle handler, while the opponent's numbers are set only here.
        CheckPoints();
        CheckVGirlPoints();

        // Random.Range with integer bounds leaves out the upper bound, so each pick lies between 0
        // and allhairs.Length - 1. Picks can repeat, and a repeat shows the same button twice
        // over: picks 3, 7, 3, 0, 12 leave four distinct hair buttons visible.
        hr = new List<int>();
        hr.Add(Random.Range(0, allhairs.Length));
        hr.Add(Random.Range(0, allhairs.Length));
        hr.Add(Random.Range(0, allhairs.Length));
        hr.Add(Random.Range(0, allhairs.Length));
        hr.Add(Random.Range(0, allhairs.Length));

        // Five shirt picks; the shirt panel also keeps its child "0" on show, since ShirtPanelOn
        // never hides it.
        sh = new List<int>();
        sh.Add(Random.Range(0, allshirts.Length));
        sh.Add(Random.Range(0, allshirts.Length));
        sh.Add(Random.Range(0, allshirts.Length));
        sh.Add(Random.Range(0, allshirts.Length));
        sh.Add(Random.Range(0, allshirts.Length));

        // Five pants picks, drawn the same way; a repeated pick again means fewer distinct
        // buttons.
        pn = new List<int>();
        pn.Add(Random.Range(0, allpans.Length));
        pn.Add(Random.Range(0, allpans.Length));
        pn.Add(Random.Range(0, allpans.Length));
        pn.Add(Random.Range(0, allpans.Length));
        pn.Add(Random.Range(0, allpans.Length));

        // Dresses get three random picks, against five for hair, shirts, pants, coats, shoes and
        // ears.
        dr = new List<int>();
        dr.Add(Random.Range(0, alldresses.Length));
        dr.Add(Random.Range(0, alldresses.Length));
        dr.Add(Random.Range(0, alldresses.Length));

        // Five coat picks; child "0", the zero-score coat, stays visible in addition to these.
        ct = new List<int>();
        ct.Add(Random.Range(0, allcoats.Length));
        ct.Add(Random.Range(0, allcoats.Length));
        ct.Add(Random.Range(0, allcoats.Length));
        ct.Add(Random.Range(0, allcoats.Length));
        ct.Add(Random.Range(0, allcoats.Length));

        ss = new List<int>();
        ss.Add(Random.Range(0, allshoes.Length));
        ss.Add(Random.Range(0, allshoes.Length));
        ss.Add(Random.Range(0, allshoes.Length));
        ss.Add(Random.Range(0, allshoes.Length));
        ss.Add(Random.Range(0, allshoes.Length));

        er = new List<int>();
        er.Add(Random.Range(0, allears.Length));
        er.Add(Random.Range(0, allears.Length));
        er.Add(Random.Range(0, allears.Length));
        er.Add(Random.Range(0, allears.Length));
        er.Add(Random.Range(0, allears.Length));

        // Necklaces and bags get four picks each.
        nk = new List<int>();
        nk.Add(Random.Range(0, allnecks.Length));
        nk.Add(Random.Range(0, allnecks.Length));
        nk.Add(Random.Range(0, allnecks.Length));
        nk.Add(Random.Range(0, allnecks.Length));

        bg = new List<int>();
        bg.Add(Random.Range(0, allbags.Length));
        bg.Add(Random.Range(0, allbags.Length));
        bg.Add(Random.Range(0, allbags.Length));
        bg.Add(Random.Range(0, allbags.Length));

        // Glasses, socks and hats get three picks each.
        gl = new List<int>();
        gl.Add(Random.Range(0, allglasses.Length));
        gl.Add(Random.Range(0, allglasses.Length));
        gl.Add(Random.Range(0, allglasses.Length));

        sk = new List<int>();
        sk.Add(Random.Range(0, allsocks.Length));
        sk.Add(Random.Range(0, allsocks.Length));
        sk.Add(Random.Range(0, allsocks.Length));

        ht = new List<int>();
        ht.Add(Random.Range(0, allhats.Length));
        ht.Add(Random.Range(0, allhats.Length));
        ht.Add(Random.Range(0, allhats.Length));

        // Checks the level numbers 1 to 40 against the active scene name and, on the one that
        // matches, shows the matching opponent sprite. In a scene with any other name the opponent
        // keeps the sprite it already has.
        for (int i = 1; i <= 40; i++)
        {
            // The name is "DTMode" followed by the number with no padding, so DTMode7 matches
            // while DTMode07 would not.
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Girls is indexed directly by the level number, which runs from 1, so Girls needs
                // an entry at each level number used.
                vsGirl.GetComponent<SpriteRenderer>().sprite = Girls[i];
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame while the hair panel is open. Every toggle is tested, and each one that
        // is on writes its sprite, so if several were on, the highest index would be written last
        // and stay drawn.
        if(hairPanel && hairPanel.activeSelf)
        {
            for (int i = 0; i < allhairs.Length; i++)
            {
                if (allhairs[i].isOn)
                {
                    // GameObject.Find searches for the figure part by name on each call, and it
                    // finds only active objects.
                    GameObject.Find("Hair").GetComponent<SpriteRenderer>().sprite = Hairs[i];
                }
            }
        }
        // Shirt sprites are refreshed only while Shirt is shown. GameObject.Find does not return
        // an inactive object, and calling GetComponent on its null result would throw.
        if(shirtPanel && shirtPanel.activeSelf && Shirt && Shirt.activeSelf)
        {
            for (int i = 0; i < allshirts.Length; i++)
            {
                if (allshirts[i].isOn)
                {
                    GameObject.Find("Shirt").GetComponent<SpriteRenderer>().sprite = Shirts[i];
                }
            }
        }
        // Pants follow the same rule: their sprite is redrawn only while Pan is active.
        if(panPanel && panPanel.activeSelf && Pan && Pan.activeSelf)
        {
            for (int i = 0; i < allpans.Length; i++)
            {
                if (allpans[i].isOn)
                {
                    GameObject.Find("Pan").GetComponent<SpriteRenderer>().sprite = Pans[i];
                }
            }
        }
        // The dress sprite is drawn only while Dress is active; DressOn turns it on, and ShirtOn
        // or PanOn turn it off.
        if(dressPanel && dressPanel.activeSelf && Dress && Dress.activeSelf)
        {
            for (int i = 0; i < alldresses.Length; i++)
            {
                if (alldresses[i].isOn)
                {
                    GameObject.Find("Dress").GetComponent<SpriteRenderer>().sprite = Dresses[i];
                }
            }
        }
        // The slots from here on have no garment check, so the figure part named in each Find call
        // must stay active for the sprite to be set. Choosing toggle 0 draws the slot's sprite 0,
        // as with any other index.
        if(coatPanel && coatPanel.activeSelf)
        {
            for (int i = 0; i < allcoats.Length; i++)
            {
                if (allcoats[i].isOn)
                {
                    GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = Coats[i];
                }
            }
        }
        // Shoes redraw from their toggle index like hair; every shoe index, 0 included, has a
        // sprite and a score.
        if(shoePanel && shoePanel.activeSelf)
        {
            for (int i = 0; i < allshoes.Length; i++)
            {
                if (allshoes[i].isOn)
                {
                    GameObject.Find("Shoe").GetComponent<SpriteRenderer>().sprite = Shoes[i];
                }
            }
        }
        // Earrings draw Ears[i] for the toggle that is on.
        if(earPanel && earPanel.activeSelf)
        {
            for (int i = 0; i < allears.Length; i++)
            {
                if (allears[i].isOn)
                {
                    GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = Ears[i];
                }
            }
        }
        // Bags draw Bags[i] for the toggle that is on.
        if(bagPanel && bagPanel.activeSelf)
        {
            for (int i = 0; i < allbags.Length; i++)
            {
                if (allbags[i].isOn)
                {
                    GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = Bags[i];
                }
            }
        }
        // Necklaces draw Necks[i] for the toggle that is on.
        if(neckPanel && neckPanel.activeSelf)
        {
            for (int i = 0; i < allnecks.Length; i++)
            {
                if (allnecks[i].isOn)
                {
                    GameObject.Find("Neck").GetComponent<SpriteRenderer>().sprite = Necks[i];
                }
            }
        }
        // Hats draw Hats[i] for the toggle that is on.
        if(hatPanel && hatPanel.activeSelf)
        {
            for (int i = 0; i < allhats.Length; i++)
            {
                if (allhats[i].isOn)
                {
                    GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = Hats[i];
                }
            }
        }
        // Socks draw Socks[i] for the toggle that is on.
        if(sockPanel && sockPanel.activeSelf)
        {
            for (int i = 0; i < allsocks.Length; i++)
            {
                if (allsocks[i].isOn)
                {
                    GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = Socks[i];
                }
            }
        }
        // Glasses draw Glasses[i] for the toggle that is on.
        if(glassPanel && glassPanel.activeSelf)
        {
            for (int i = 0; i < allglasses.Length; i++)
            {
                if (allglasses[i].isOn)
                {
                    GameObject.Find("Glass").GetComponent<SpriteRenderer>().sprite = Glasses[i];
                }
            }
        }
    }

    /// <summary>
    /// Returns to the slot menu. Hiding the open panel also stops Update from redrawing that slot,
    /// since each Update block checks activeSelf. No scores are recomputed here, because the toggle
    /// handlers already did that.
    /// </summary>
    public void BackMainPanel()
    {
        Control.instance.PlayItemSd();
        // The main panel and back button are switched first, then each slot panel that is open is
        // closed.
        mainPanel.SetActive(true);
        mBackBtn.SetActive(false);

        // Each panel is hidden only when it exists and is active, so calling this with every panel
        // already closed changes nothing apart from the main panel and back button.
        if(hairPanel && hairPanel.activeSelf)
        {
            hairPanel.SetActive(false);
        }
        if(shirtPanel && shirtPanel.activeSelf)
        {
            shirtPanel.SetActive(false);
        }
        if(panPanel && panPanel.activeSelf)
        {
            panPanel.SetActive(false);
        }
        if(dressPanel && dressPanel.activeSelf)
        {
            dressPanel.SetActive(false);
        }
        if(coatPanel && coatPanel.activeSelf)
        {
            coatPanel.SetActive(false);
        }
        if(shoePanel && shoePanel.activeSelf)
        {
            shoePanel.SetActive(false);
        }
        if(earPanel && earPanel.activeSelf)
        {
            earPanel.SetActive(false);
        }
        if(bagPanel && bagPanel.activeSelf)
        {
            bagPanel.SetActive(false);
        }
        if(neckPanel && neckPanel.activeSelf)
        {
            neckPanel.SetActive(false);
        }
        if(hatPanel && hatPanel.activeSelf)
        {
            hatPanel.SetActive(false);
        }
        if(sockPanel && sockPanel.activeSelf)
        {
            sockPanel.SetActive(false);
        }
        if(glassPanel && glassPanel.activeSelf)
        {
            glassPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Opening a panel first hides the item buttons, then re-shows only this round's random subset,
    /// then rescores the slot while its garment is shown.
    /// </summary>
    public void HairPanelOn()
    {
        Control.instance.PlayItemSd();
        hairPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Hides every child whose name is between "0" and allhairs.Length - 1, "0" included, so
        // only the picks stored in hr come back. Hair has no zero-score choice, so unlike most
        // slots none of its buttons is kept on show. The nested loops compare each index with
        // every child, roughly n × n name checks for n toggles.
        for(int i = 0; i < allhairs.Length; i++)
        {
            foreach (Transform child in hairPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        // Only hairp is refreshed here; the summed totals stay as they were until a toggle handler
        // calls CheckPoints.
        SetHairBot();
        CheckHairPoints();
    }
    public void ShirtPanelOn()
    {
        Control.instance.PlayItemSd();
        shirtPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // The loop starts at 1, so the child named "0" is never hidden and stays on offer beside
        // the random picks; CheckShirtPoints scores that toggle as zeros.
        for(int i = 1; i < allshirts.Length; i++)
        {
            foreach (Transform child in shirtPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        // Shows the picks in sh after all other numbered buttons have been hidden; running it
        // before the hiding loop would hide the picks again.
        SetShirtBot();
        // A shirt hidden by a dress keeps its toggle on but scores nothing.
        if (Shirt.activeSelf)
        {
            CheckShirtPoints();
        }
    }
    public void PanPanelOn()
    {
        Control.instance.PlayItemSd();
        panPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Child "0" stays visible as for shirts. Choosing it zeroes panp, but ShirtOn swaps it for
        // pants 1 whenever a shirt is chosen.
        for(int i = 1; i < allpans.Length; i++)
        {
            foreach (Transform child in panPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        // Shows the picks in pn on top of the always-visible child "0".
        SetPanBot();
        // Pants hidden by a dress keep their toggle on but score nothing.
        if (Pan.activeSelf)
        {
            CheckPanPoints();
        }
    }

    public void DressPanelOn()
    {
        Control.instance.PlayItemSd();
        dressPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Child "0", which CheckDressPoints scores as zeros, stays visible beside the three dress
        // picks.
        for(int i = 1; i < alldresses.Length; i++)
        {
            foreach (Transform child in dressPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        // SetDressGot re-shows the picks in dr, following the same rule as the other Set methods.
        SetDressGot();
        // A dress hidden by shirt and pants keeps its toggle on but scores nothing.
        if (Dress.activeSelf)
        {
            CheckDressPoints();
        }
    }
    public void CoatPanelOn()
    {
        Control.instance.PlayItemSd();
        coatPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Child "0" stays visible as the zero-score coat, the same toggle CoatOn falls back to
        // when the group ends up with nothing on.
        for(int i = 1; i < allcoats.Length; i++)
        {
            foreach (Transform child in coatPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        // CheckCoatPoints runs without CheckPoints, so totalp keeps its last value until a coat is
        // chosen.
        SetCoatBot();
        CheckCoatPoints();
    }
    public void ShoePanelOn()
    {
        Control.instance.PlayItemSd();
        shoePanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Starts at 0 like hair, so every numbered shoe button is hidden and only the picks in ss
        // are shown again; shoe 0 carries a real score rather than zeros.
        for(int i = 0; i < allshoes.Length; i++)
        {
            foreach (Transform child in shoePanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        // Shows the shoe picks and rescores the slot from the toggle that is on.
        SetShoeBot();
        CheckShoePoints();
    }
    public void EarPanelOn()
    {
        Control.instance.PlayItemSd();
        earPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Child "0" stays visible; it zeroes earp and is the fallback EarOn selects.
        for(int i = 1; i < allears.Length; i++)
        {
            foreach (Transform child in earPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        SetEarBot();
        CheckEarPoints();
    }
    public void GlassPanelOn()
    {
        Control.instance.PlayItemSd();
        glassPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Child "0" stays visible; it zeroes glassp and is the fallback GlassOn selects.
        for(int i = 1; i < allglasses.Length; i++)
        {
            foreach (Transform child in glassPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        SetGlassBot();
        CheckGlassPoints();
    }
    public void NeckPanelOn()
    {
        Control.instance.PlayItemSd();
        neckPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Child "0" stays visible; it zeroes neckp and is the fallback NeckOn selects.
        for(int i = 1; i < allnecks.Length; i++)
        {
            foreach (Transform child in neckPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        SetNeckBot();
        CheckNeckPoints();
    }
    public void BagPanelOn()
    {
        Control.instance.PlayItemSd();
        bagPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Child "0" stays visible. Unlike the other optional slots, bag 0 still scores 102 in each
        // category.
        for(int i = 1; i < allbags.Length; i++)
        {
            foreach (Transform child in bagPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        SetBagBot();
        CheckBagPoints();
    }
    public void HatPanelOn()
    {
        Control.instance.PlayItemSd();
        hatPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Child "0" stays visible; it zeroes hatp and is the fallback HatOn selects.
        for(int i = 1; i < allhats.Length; i++)
        {
            foreach (Transform child in hatPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        SetHatBot();
        CheckHatPoints();
    }
    public void SockPanelOn()
    {
        Control.instance.PlayItemSd();
        sockPanel.SetActive(true);
        mBackBtn.SetActive(true);
        mainPanel.SetActive(false);

        // Child "0" stays visible; it zeroes sockp and is the fallback SockOn selects.
        for(int i = 1; i < allsocks.Length; i++)
        {
            foreach (Transform child in sockPanel.transform.GetChild(0).transform)
            {
                if(child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        SetSockBot();
        CheckSockPoints();
    }

    /// <summary>
    /// Handler for the hair toggles: rescores the slot, then CheckPoints. CheckPoints draws a new
    /// random multiplier on every call, so choosing the same hair twice can change the total.
    /// </summary>
    public void HairOn()
    {
        Control.instance.PlayItemSd();
        CheckHairPoints();
        CheckPoints();
    }
    /// <summary>
    /// Choosing a shirt shows both shirt and pants, because those two together take the place of a
    /// dress.
    /// </summary>
    public void ShirtOn()
    {
        Control.instance.PlayItemSd();
        Shirt.SetActive(true);
        Pan.SetActive(true);

        // Pants 0 scores zero, so if it is on, pants 1 is switched on in its place and rescored,
        // and a shirt is not paired with empty pants. Setting isOn raises the toggle's
        // onValueChanged, so any handler wired to those toggles also runs.
        if (allpans[0].isOn)
        {
            allpans[1].isOn = true;
            allpans[0].isOn = false;
            CheckPanPoints();
        }

        // If a dress was showing, it is hidden and its score cleared. Zeroing dressp directly is
        // needed because the dress toggle stays on, and CheckDressPoints would score it again.
        if(Dress && Dress.activeSelf)
        {
            Dress.SetActive(false);
            dressp = new int[3];
            // The pants come back with the shirt, so they score again.
            CheckPanPoints();
        }
        // The shirt is rescored last, so shirtp matches the toggle just picked before CheckPoints
        // sums all twelve slots.
        CheckShirtPoints();
        CheckPoints();
    }
    /// <summary>
    /// Mirror of ShirtOn: choosing pants shows both pants and shirt and takes off any dress.
    /// </summary>
    public void PanOn()
    {
        Control.instance.PlayItemSd();
        Pan.SetActive(true);
        Shirt.SetActive(true);
        // Shirt 0 scores zero, so shirt 1, at {314, 315, 310}, replaces it when it is on.
        if (allshirts[0].isOn)
        {
            allshirts[1].isOn = true;
            allshirts[0].isOn = false;
            CheckShirtPoints();
        }

        // Clears the dress score for the same reason as in ShirtOn: the dress toggle stays on
        // after its garment is hidden.
        if(Dress && Dress.activeSelf)
        {
            Dress.SetActive(false);
            dressp = new int[3];
            // The shirt comes back with the pants, so it scores again.
            CheckShirtPoints();
        }
        // Pants are rescored after any shirt change and before the totals are summed.
        CheckPanPoints();
        CheckPoints();
    }
    /// <summary>
    /// Choosing a dress hides shirt and pants and zeroes their scores. Only their score arrays are
    /// cleared while their toggles stay on, which is why ShirtOn and PanOn rescore from those
    /// toggles when switching back.
    /// </summary>
    public void DressOn()
    {
        Control.instance.PlayItemSd();
        Dress.SetActive(true);
        // Each garment is cleared only when it was showing, so choosing one dress after another
        // leaves the already zeroed arrays untouched.
        if (Shirt && Shirt.activeSelf)
        {
            shirtp = new int[3];
            Shirt.SetActive(false);
        }
        if (Pan && Pan.activeSelf)
        {
            panp = new int[3];
            Pan.SetActive(false);
        }
        // Example: dress 8 gives dressp {4875, 4875, 4857}, and with shirtp and panp zeroed it is
        // the only body garment counted.
        CheckDressPoints();
        CheckPoints();
    }
    /// <summary>
    /// Handler for the coat toggles; it scores the slot even when the player has switched the
    /// chosen coat off.
    /// </summary>
    public void CoatOn()
    {
        Control.instance.PlayItemSd();
        // With nothing on in the group, the else-if chain in CheckCoatPoints would find no match
        // and coatp would keep the removed coat's score. Turning on toggle 0 makes the empty slot
        // an explicit choice that scores zeros.
        if (!CoatGp.AnyTogglesOn())
        {
            allcoats[0].isOn = true;
            CheckCoatPoints();
            CheckPoints();
        }
        CheckCoatPoints();
        CheckPoints();
    }
    /// <summary>
    /// Shoes have no group check and no fallback here; the slot is rescored from whichever shoe
    /// toggle is on.
    /// </summary>
    public void ShoeOn()
    {
        Control.instance.PlayItemSd();
        CheckShoePoints();
        CheckPoints();
    }
    /// <summary>
    /// Same pattern as CoatOn: an ear group with nothing on is turned into toggle 0, which scores
    /// zeros.
    /// </summary>
    public void EarOn()
    {
        Control.instance.PlayItemSd();
        // AnyTogglesOn is false only when every toggle in the group is off, which happens when the
        // player switches off the one that was on.
        if (!EarGp.AnyTogglesOn())
        {
            allears[0].isOn = true;
            CheckEarPoints();
            CheckPoints();
        }
        CheckEarPoints();
        CheckPoints();
    }
    /// <summary>
    /// Same fallback as for coats, but bag 0 carries a non-zero score, so an emptied bag group
    /// still counts.
    /// </summary>
    public void BagOn()
    {
        Control.instance.PlayItemSd();
        // Toggle 0 is switched on, and CheckBagPoints gives it 102 in each category.
        if (!BagGp.AnyTogglesOn())
        {
            allbags[0].isOn = true;
            CheckBagPoints();
            CheckPoints();
        }
        CheckBagPoints();
        CheckPoints();
    }
    /// <summary>
    /// Necklace handler with the same empty-group fallback to the zero-score toggle 0.
    /// </summary>
    public void NeckOn()
    {
        Control.instance.PlayItemSd();
        // Without the fallback, neckp would keep the necklace that was just switched off.
        if (!NeckGp.AnyTogglesOn())
        {
            allnecks[0].isOn = true;
            CheckNeckPoints();
            CheckPoints();
        }
        CheckNeckPoints();
        CheckPoints();
    }
    /// <summary>
    /// Hat handler with the same empty-group fallback to the zero-score toggle 0.
    /// </summary>
    public void HatOn()
    {
        Control.instance.PlayItemSd();
        // Without the fallback, hatp would keep the hat that was just switched off.
        if (!HatGp.AnyTogglesOn())
        {
            allhats[0].isOn = true;
            CheckHatPoints();
            CheckPoints();
        }
        CheckHatPoints();
        CheckPoints();
    }
    /// <summary>
    /// Glasses handler with the same empty-group fallback to the zero-score toggle 0.
    /// </summary>
    public void GlassOn()
    {
        Control.instance.PlayItemSd();
        // Without the fallback, glassp would keep the glasses that were just switched off.
        if (!GlassGp.AnyTogglesOn())
        {
            allglasses[0].isOn = true;
            CheckGlassPoints();
            CheckPoints();
        }
        CheckGlassPoints();
        CheckPoints();
    }
    /// <summary>
    /// Sock handler with the same empty-group fallback to the zero-score toggle 0.
    /// </summary>
    public void SockOn()
    {
        Control.instance.PlayItemSd();
        // Without the fallback, sockp would keep the socks that were just switched off.
        if (!SockGp.AnyTogglesOn())
        {
            allsocks[0].isOn = true;
            CheckSockPoints();
            CheckPoints();
        }
        CheckSockPoints();
        CheckPoints();
    }

    /// <summary>
    /// Shows every hair panel child whose name equals one of the picks. It only ever activates
    /// buttons, so it depends on HairPanelOn having hidden the rest first; a pick that matches no
    /// child name shows nothing.
    /// </summary>
    public void SetHairBot()
    {
        foreach (var h in hr)
        {
            foreach (Transform child in hairPanel.transform.GetChild(0).transform)
            {
                // Names are compared as strings, so child "5" matches pick 5, while a child named
                // "05" would never match.
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the shirt picks in sh; child "0" is already visible from ShirtPanelOn.
    /// </summary>
    public void SetShirtBot()
    {
        foreach (var h in sh)
        {
            foreach (Transform child in shirtPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the pants picks in pn.
    /// </summary>
    public void SetPanBot()
    {
        foreach (var h in pn)
        {
            foreach (Transform child in panPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the three dress picks in dr.
    /// </summary>
    public void SetDressGot()
    {
        foreach (var h in dr)
        {
            foreach (Transform child in dressPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the coat picks in ct.
    /// </summary>
    public void SetCoatBot()
    {
        foreach (var h in ct)
        {
            foreach (Transform child in coatPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the shoe picks in ss; for shoes these are the only buttons left visible.
    /// </summary>
    public void SetShoeBot()
    {
        foreach (var h in ss)
        {
            foreach (Transform child in shoePanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the ear picks in er.
    /// </summary>
    public void SetEarBot()
    {
        foreach (var h in er)
        {
            foreach (Transform child in earPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the four necklace picks in nk.
    /// </summary>
    public void SetNeckBot()
    {
        foreach (var h in nk)
        {
            foreach (Transform child in neckPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the three hat picks in ht.
    /// </summary>
    public void SetHatBot()
    {
        foreach (var h in ht)
        {
            foreach (Transform child in hatPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the three sock picks in sk.
    /// </summary>
    public void SetSockBot()
    {
        foreach (var h in sk)
        {
            foreach (Transform child in sockPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the four bag picks in bg.
    /// </summary>
    public void SetBagBot()
    {
        foreach (var h in bg)
        {
            foreach (Transform child in bagPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Same rule for the three glasses picks in gl.
    /// </summary>
    public void SetGlassBot()
    {
        foreach (var h in gl)
        {
            foreach (Transform child in glassPanel.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == h.ToString())
                {
                    child.gameObject.SetActive(true);
                }
            }
        }
    }


    /// <summary>
    /// Turns the hair toggle that is on into hairp as {comfort, reality, style}. The outer loop
    /// only confirms that the scene is DTMode1 to DTMode40. Every level uses the same table, and
    /// since only one scene name can match, the table is applied at most once per call.
    /// </summary>
    public void CheckHairPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // The else-if chain tests toggles in index order and stops at the first one that
                // is on. If none of the listed toggles is on, hairp keeps its earlier value. Hair
                // has no zero row: toggle 0 gives {314, 332, 348}.
                if (allhairs[0].isOn)
                {
                    // Rows rise roughly with index but not strictly: hair 21 gives {639, 639,
                    // 630}, below hair 20's {658, 650, 658}, while hair 46 reaches {2295, 2297,
                    // 2289}.
                    hairp = new int[] { 314, 332, 348 };
                }
                else if (allhairs[1].isOn)
                {
                    hairp = new int[] { 354, 346, 353 };
                }
                else if (allhairs[2].isOn)
                {
                    hairp = new int[] { 364, 362, 361 };
                }
                else if (allhairs[3].isOn)
                {
                    hairp = new int[] { 376, 378, 377 };
                }
                else if (allhairs[4].isOn)
                {
                    hairp = new int[] { 389, 388, 380 };
                }
                else if (allhairs[5].isOn)
                {
                    hairp = new int[] { 399, 390, 399 };
                }
                else if (allhairs[6].isOn)
                {
                    hairp = new int[] { 409, 400, 406 };
                }
                else if (allhairs[7].isOn)
                {
                    hairp = new int[] { 419, 415, 418 };
                }
                else if (allhairs[8].isOn)
                {
                    hairp = new int[] { 420, 428, 424 };
                }
                else if (allhairs[9].isOn)
                {
                    hairp = new int[] { 448, 433, 439 };
                }
                else if (allhairs[10].isOn)
                {
                    hairp = new int[] { 442, 447, 440 };
                }
                else if (allhairs[11].isOn)
                {
                    hairp = new int[] { 453, 456, 459 };
                }
                else if (allhairs[12].isOn)
                {
                    hairp = new int[] { 460, 458, 476 };
                }
                else if (allhairs[13].isOn)
                {
                    hairp = new int[] { 475, 478, 470 };
                }
                else if (allhairs[14].isOn)
                {
                    hairp = new int[] { 493, 490, 490 };
                }
                else if (allhairs[15].isOn)
                {
                    hairp = new int[] { 512, 523, 529 };
                }
                else if (allhairs[16].isOn)
                {
                    hairp = new int[] { 548, 540, 548 };
                }
                else if (allhairs[17].isOn)
                {
                    hairp = new int[] { 587, 570, 588 };
                }
                else if (allhairs[18].isOn)
                {
                    hairp = new int[] { 620, 622, 638 };
                }
                else if (allhairs[19].isOn)
                {
                    hairp = new int[] { 642, 647, 643 };
                }
                else if (allhairs[20].isOn)
                {
                    hairp = new int[] { 658, 650, 658 };
                }
                else if (allhairs[21].isOn)
                {
                    hairp = new int[] { 639, 639, 630 };
                }
                else if (allhairs[22].isOn)
                {
                    hairp = new int[] { 753, 750, 758 };
                }
                else if (allhairs[23].isOn)
                {
                    hairp = new int[] { 850, 863, 857 };
                }
                else if (allhairs[24].isOn)
                {
                    hairp = new int[] { 880, 885, 880 };
                }
                else if (allhairs[25].isOn)
                {
                    hairp = new int[] { 950, 958, 945 };
                }
                else if (allhairs[26].isOn)
                {
                    hairp = new int[] { 999, 988, 999 };
                }
                else if (allhairs[27].isOn)
                {
                    hairp = new int[] { 1058, 1056, 1055 };
                }
                else if (allhairs[28].isOn)
                {
                    hairp = new int[] { 1109, 1120, 1088 };
                }
                else if (allhairs[29].isOn)
                {
                    hairp = new int[] { 1290, 1294, 1298 };
                }
                else if (allhairs[30].isOn)
                {
                    hairp = new int[] { 1240, 1259, 1340 };
                }
                else if (allhairs[31].isOn)
                {
                    hairp = new int[] { 1354, 1359, 1356 };
                }
                else if (allhairs[32].isOn)
                {
                    hairp = new int[] { 1270, 1269, 1367 };
                }
                else if (allhairs[33].isOn)
                {
                    hairp = new int[] { 1480, 1484, 1490 };
                }
                else if (allhairs[34].isOn)
                {
                    hairp = new int[] { 1470, 1470, 1475 };
                }
                else if (allhairs[35].isOn)
                {
                    hairp = new int[] { 1478, 1473, 1470 };
                }
                else if (allhairs[36].isOn)
                {
                    hairp = new int[] { 1497, 1494, 1490 };
                }
                else if (allhairs[37].isOn)
                {
                    hairp = new int[] { 1660, 1670, 1659 };
                }
                else if (allhairs[38].isOn)
                {
                    hairp = new int[] { 1780, 1720, 1799 };
                }
                else if (allhairs[39].isOn)
                {
                    hairp = new int[] { 1810, 1874, 1856 };
                }
                else if (allhairs[40].isOn)
                {
                    hairp = new int[] { 1895, 1956, 1936 };
                }
                else if (allhairs[41].isOn)
                {
                    hairp = new int[] { 1996, 1996, 1995 };
                }
                else if (allhairs[42].isOn)
                {
                    hairp = new int[] { 1990, 1994, 1990 };
                }
                else if (allhairs[43].isOn)
                {
                    hairp = new int[] { 1990, 1996, 1991 };
                }
                else if (allhairs[44].isOn)
                {
                    hairp = new int[] { 2099, 2088, 2098 };
                }
                else if (allhairs[45].isOn)
                {
                    hairp = new int[] { 2122, 2227, 2234 };
                }
                else if (allhairs[46].isOn)
                {
                    hairp = new int[] { 2295, 2297, 2289 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the shirt toggle that is on into shirtp, using the same scene check and first-match
    /// chain as hair.
    /// </summary>
    public void CheckShirtPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Index 0 is tested in its own if, outside the chain, so choosing it zeroes shirtp
                // and the chain then finds nothing more. If another shirt toggle were also on, its
                // row would overwrite the zeros.
                if (allshirts[0].isOn)
                {
                    shirtp = new int[3];
                }
                if (allshirts[1].isOn)
                {
                    // Example: shirt 3 gives {387, 389, 380}, that is comfort 387, reality 389 and
                    // style 380. The rows climb to {4554, 4578, 4596} at index 55.
                    shirtp = new int[] { 314, 315, 310 };
                }
                else if (allshirts[2].isOn)
                {
                    shirtp = new int[] { 346, 347, 348 };
                }
                else if (allshirts[3].isOn)
                {
                    shirtp = new int[] { 387, 389, 380 };
                }
                else if (allshirts[4].isOn)
                {
                    shirtp = new int[] { 396, 398, 393 };
                }
                else if (allshirts[5].isOn)
                {
                    shirtp = new int[] { 408, 408, 405 };
                }
                else if (allshirts[6].isOn)
                {
                    shirtp = new int[] { 417, 416, 417 };
                }
                else if (allshirts[7].isOn)
                {
                    shirtp = new int[] { 428, 420, 427 };
                }
                else if (allshirts[8].isOn)
                {
                    shirtp = new int[] { 430, 438, 439 };
                }
                else if (allshirts[9].isOn)
                {
                    shirtp = new int[] { 448, 447, 449 };
                }
                else if (allshirts[10].isOn)
                {
                    shirtp = new int[] { 455, 459, 459 };
                }
                else if (allshirts[11].isOn)
                {
                    shirtp = new int[] { 466, 463, 464 };
                }
                else if (allshirts[12].isOn)
                {
                    shirtp = new int[] { 476, 484, 475 };
                }
                else if (allshirts[13].isOn)
                {
                    shirtp = new int[] { 498, 496, 494 };
                }
                else if (allshirts[14].isOn)
                {
                    shirtp = new int[] { 504, 502, 507 };
                }
                else if (allshirts[15].isOn)
                {
                    shirtp = new int[] { 585, 587, 588 };
                }
                else if (allshirts[16].isOn)
                {
                    shirtp = new int[] { 675, 664, 673 };
                }
                else if (allshirts[17].isOn)
                {
                    shirtp = new int[] { 688, 695, 695 };
                }
                else if (allshirts[18].isOn)
                {
                    shirtp = new int[] { 757, 726, 725 };
                }
                else if (allshirts[19].isOn)
                {
                    shirtp = new int[] { 789, 799, 802 };
                }
                else if (allshirts[20].isOn)
                {
                    shirtp = new int[] { 875, 874, 853 };
                }
                else if (allshirts[21].isOn)
                {
                    shirtp = new int[] { 953, 953, 952 };
                }
                else if (allshirts[22].isOn)
                {
                    shirtp = new int[] { 997, 998, 989 };
                }
                else if (allshirts[23].isOn)
                {
                    shirtp = new int[] { 1024, 1075, 1064 };
                }
                else if (allshirts[24].isOn)
                {
                    shirtp = new int[] { 1145, 1175, 1127 };
                }
                else if (allshirts[25].isOn)
                {
                    shirtp = new int[] { 1265, 1286, 1267 };
                }
                else if (allshirts[26].isOn)
                {
                    shirtp = new int[] { 1475, 1486, 1486 };
                }
                else if (allshirts[27].isOn)
                {
                    shirtp = new int[] { 1547, 1547, 1545 };
                }
                else if (allshirts[28].isOn)
                {
                    shirtp = new int[] { 1654, 1759, 1684 };
                }
                else if (allshirts[29].isOn)
                {
                    shirtp = new int[] { 1768, 1703, 1787 };
                }
                else if (allshirts[30].isOn)
                {
                    shirtp = new int[] { 1843, 1856, 1865 };
                }
                else if (allshirts[31].isOn)
                {
                    shirtp = new int[] { 1989, 1903, 1999 };
                }
                else if (allshirts[32].isOn)
                {
                    shirtp = new int[] { 1956, 1998, 2073 };
                }
                else if (allshirts[33].isOn)
                {
                    shirtp = new int[] { 2156, 2145, 2156 };
                }
                else if (allshirts[34].isOn)
                {
                    shirtp = new int[] { 2298, 2213, 2289 };
                }
                else if (allshirts[35].isOn)
                {
                    shirtp = new int[] { 2354, 2375, 2365 };
                }
                else if (allshirts[36].isOn)
                {
                    shirtp = new int[] { 2556, 2565, 2556 };
                }
                else if (allshirts[37].isOn)
                {
                    shirtp = new int[] { 2786, 2765, 2776 };
                }
                else if (allshirts[38].isOn)
                {
                    shirtp = new int[] { 2945, 2956, 2987 };
                }
                else if (allshirts[39].isOn)
                {
                    shirtp = new int[] { 3065, 3076, 3075 };
                }
                else if (allshirts[40].isOn)
                {
                    shirtp = new int[] { 3165, 3178, 3174 };
                }
                else if (allshirts[41].isOn)
                {
                    shirtp = new int[] { 3254, 3278, 3296 };
                }
                else if (allshirts[42].isOn)
                {
                    shirtp = new int[] { 3354, 3378, 3396 };
                }
                else if (allshirts[43].isOn)
                {
                    shirtp = new int[] { 3454, 3478, 3496 };
                }
                else if (allshirts[44].isOn)
                {
                    shirtp = new int[] { 3554, 3378, 3596 };
                }
                else if (allshirts[45].isOn)
                {
                    shirtp = new int[] { 3454, 3478, 3496 };
                }
                else if (allshirts[46].isOn)
                {
                    shirtp = new int[] { 3654, 3478, 3596 };
                }
                else if (allshirts[47].isOn)
                {
                    shirtp = new int[] { 3654, 3778, 3696 };
                }
                else if (allshirts[48].isOn)
                {
                    shirtp = new int[] { 3854, 3878, 3896 };
                }
                else if (allshirts[49].isOn)
                {
                    shirtp = new int[] { 3954, 3978, 3996 };
                }
                else if (allshirts[50].isOn)
                {
                    shirtp = new int[] { 4054, 4078, 4096 };
                }
                else if (allshirts[51].isOn)
                {
                    shirtp = new int[] { 4154, 4178, 4196 };
                }
                else if (allshirts[52].isOn)
                {
                    shirtp = new int[] { 4254, 4278, 4296 };
                }
                else if (allshirts[53].isOn)
                {
                    shirtp = new int[] { 4354, 4378, 4396 };
                }
                else if (allshirts[54].isOn)
                {
                    shirtp = new int[] { 4454, 4478, 4496 };
                }
                else if (allshirts[55].isOn)
                {
                    shirtp = new int[] { 4554, 4578, 4596 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the pants toggle that is on into panp, with the same layout as CheckShirtPoints.
    /// </summary>
    public void CheckPanPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Pants 0 zeroes panp in its own if. ShirtOn and PanOn move a shirt-and-pants
                // outfit off this zero choice.
                if (allpans[0].isOn)
                {
                    panp = new int[3];
                }
                if (allpans[1].isOn)
                {
                    // Pants 1 is the substitute ShirtOn selects, so a shirt picked with no pants
                    // gains {587, 567, 573} from the pants.
                    panp = new int[] { 587, 567, 573 };
                }
                else if (allpans[2].isOn)
                {
                    panp = new int[] { 634, 624, 618 };
                }
                else if (allpans[3].isOn)
                {
                    panp = new int[] { 586, 596, 598 };
                }
                else if (allpans[4].isOn)
                {
                    panp = new int[] { 614, 640, 633 };
                }
                else if (allpans[5].isOn)
                {
                    panp = new int[] { 645, 657, 656 };
                }
                else if (allpans[6].isOn)
                {
                    panp = new int[] { 698, 712, 699 };
                }
                else if (allpans[7].isOn)
                {
                    panp = new int[] { 714, 723, 733 };
                }
                else if (allpans[8].isOn)
                {
                    panp = new int[] { 875, 856, 874 };
                }
                else if (allpans[9].isOn)
                {
                    panp = new int[] { 945, 934, 935 };
                }
                else if (allpans[10].isOn)
                {
                    panp = new int[] { 890, 889, 904 };
                }
                else if (allpans[11].isOn)
                {
                    panp = new int[] { 935, 967, 978 };
                }
                else if (allpans[12].isOn)
                {
                    panp = new int[] { 1054, 1186, 1096 };
                }
                else if (allpans[13].isOn)
                {
                    panp = new int[] { 1175, 1056, 1105 };
                }
                else if (allpans[14].isOn)
                {
                    panp = new int[] { 1086, 1052, 1067 };
                }
                else if (allpans[15].isOn)
                {
                    panp = new int[] { 1183, 1164, 1149 };
                }
                else if (allpans[16].isOn)
                {
                    panp = new int[] { 1274, 1254, 1293 };
                }
                else if (allpans[17].isOn)
                {
                    panp = new int[] { 1373, 1356, 1385 };
                }
                else if (allpans[18].isOn)
                {
                    panp = new int[] { 1436, 1475, 1426 };
                }
                else if (allpans[19].isOn)
                {
                    panp = new int[] { 1497, 1489, 1490 };
                }
                else if (allpans[20].isOn)
                {
                    panp = new int[] { 1546, 1538, 1578 };
                }
                else if (allpans[21].isOn)
                {
                    panp = new int[] { 1489, 1512, 1490 };
                }
                else if (allpans[22].isOn)
                {
                    panp = new int[] { 1547, 1584, 1557 };
                }
                else if (allpans[23].isOn)
                {
                    panp = new int[] { 1553, 1537, 1584 };
                }
                else if (allpans[24].isOn)
                {
                    panp = new int[] { 1675, 1634, 1632 };
                }
                else if (allpans[25].isOn)
                {
                    panp = new int[] { 1690, 1710, 1699 };
                }
                else if (allpans[26].isOn)
                {
                    panp = new int[] { 1745, 1763, 1773 };
                }
                else if (allpans[27].isOn)
                {
                    panp = new int[] { 1658, 1645, 1623 };
                }
                else if (allpans[28].isOn)
                {
                    panp = new int[] { 1689, 1745, 1704 };
                }
                else if (allpans[29].isOn)
                {
                    panp = new int[] { 1712, 1708, 1745 };
                }
                else if (allpans[30].isOn)
                {
                    panp = new int[] { 1856, 1832, 1834 };
                }
                else if (allpans[31].isOn)
                {
                    panp = new int[] { 1898, 1890, 1903 };
                }
                else if (allpans[32].isOn)
                {
                    panp = new int[] { 1954, 1956, 1998 };
                }
                else if (allpans[33].isOn)
                {
                    panp = new int[] { 2013, 2165, 2089 };
                }
                else if (allpans[34].isOn)
                {
                    panp = new int[] { 2098, 2194, 2111 };
                }
                else if (allpans[35].isOn)
                {
                    panp = new int[] { 2265, 2242, 2233 };
                }
                else if (allpans[36].isOn)
                {
                    panp = new int[] { 2474, 2476, 2487 };
                }
                else if (allpans[37].isOn)
                {
                    panp = new int[] { 2574, 2576, 2547 };
                }
                else if (allpans[38].isOn)
                {
                    panp = new int[] { 2745, 2764, 2756 };
                }
                else if (allpans[39].isOn)
                {
                    panp = new int[] { 2846, 2856, 2864 };
                }
                else if (allpans[40].isOn)
                {
                    panp = new int[] { 2584, 2574, 2568 };
                }
                else if (allpans[41].isOn)
                {
                    panp = new int[] { 2896, 2967, 2956 };
                }
                else if (allpans[42].isOn)
                {
                    panp = new int[] { 2995, 3152, 3128 };
                }
                else if (allpans[43].isOn)
                {
                    panp = new int[] { 3253, 3365, 3265 };
                }
                else if (allpans[44].isOn)
                {
                    panp = new int[] { 3475, 3375, 3487 };
                }
                else if (allpans[45].isOn)
                {
                    panp = new int[] { 3576, 3690, 3696 };
                }
                else if (allpans[46].isOn)
                {
                    panp = new int[] { 3596, 3719, 3716 };
                }
                else if (allpans[47].isOn)
                {
                    panp = new int[] { 3776, 3790, 3796 };
                }
                else if (allpans[48].isOn)
                {
                    panp = new int[] { 3816, 3810, 3816 };
                }
                else if (allpans[49].isOn)
                {
                    panp = new int[] { 3866, 3890, 3886 };
                }
                else if (allpans[50].isOn)
                {
                    panp = new int[] { 3926, 3900, 3916 };
                }
                else if (allpans[51].isOn)
                {
                    panp = new int[] { 3966, 3980, 3976 };
                }
                else if (allpans[52].isOn)
                {
                    panp = new int[] { 3996, 3990, 3999 };
                }
                else if (allpans[53].isOn)
                {
                    panp = new int[] { 4001, 4018, 4019 };
                }
                else if (allpans[54].isOn)
                {
                    panp = new int[] { 4097, 4096, 4093 };
                }
                else if (allpans[55].isOn)
                {
                    panp = new int[] { 4118, 4119, 4117 };
                }
                else if (allpans[56].isOn)
                {
                    panp = new int[] { 4188, 4178, 4173 };
                }
                else if (allpans[57].isOn)
                {
                    panp = new int[] { 4199, 4203, 4210 };
                }
                else if (allpans[58].isOn)
                {
                    panp = new int[] { 4219, 4276, 4258 };
                }
                else if (allpans[59].isOn)
                {
                    panp = new int[] { 4299, 4298, 4288 };
                }
                else if (allpans[60].isOn)
                {
                    panp = new int[] { 4310, 4363, 4336 };
                }
            }
        }
    }

    /// <summary>
    /// Turns the dress toggle that is on into dressp. ShirtOn and PanOn zero dressp directly when
    /// the dress is taken off, since its toggle stays on.
    /// </summary>
    public void CheckDressPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Dress 0 zeroes dressp in its own if, outside the chain of rows 1 to 18.
                if (alldresses[0].isOn)
                {
                    dressp = new int[3];
                }
                if (alldresses[1].isOn)
                {
                    // Dress rows run well above a shirt and pants at the same index: dress 1 is
                    // {1265, 1226, 1265}, against shirt 1 {314, 315, 310} plus pants 1 {587, 567,
                    // 573}, which is {901, 882, 883}.
                    dressp = new int[] { 1265, 1226, 1265 };
                }
                else if (alldresses[2].isOn)
                {
                    dressp = new int[] { 2167, 2186, 2189 };
                }
                else if (alldresses[3].isOn)
                {
                    dressp = new int[] { 2084, 2087, 2034 };
                }
                else if (alldresses[4].isOn)
                {
                    dressp = new int[] { 2358, 2435, 2236 };
                }
                else if (alldresses[5].isOn)
                {
                    dressp = new int[] { 2758, 2757, 2763 };
                }
                else if (alldresses[6].isOn)
                {
                    dressp = new int[] { 3269, 3134, 3162 };
                }
                else if (alldresses[7].isOn)
                {
                    dressp = new int[] { 3768, 3738, 3798 };
                }
                else if (alldresses[8].isOn)
                {
                    dressp = new int[] { 4875, 4875, 4857 };
                }
                else if (alldresses[9].isOn)
                {
                    dressp = new int[] { 5189, 5178, 5195 };
                }
                else if (alldresses[10].isOn)
                {
                    dressp = new int[] { 5445, 5563, 5478 };
                }
                else if (alldresses[11].isOn)
                {
                    dressp = new int[] { 6176, 6183, 6093 };
                }
                else if (alldresses[12].isOn)
                {
                    dressp = new int[] { 6865, 6893, 6863 };
                }
                else if (alldresses[13].isOn)
                {
                    dressp = new int[] { 7134, 7257, 7146 };
                }
                else if (alldresses[14].isOn)
                {
                    dressp = new int[] { 7560, 7598, 7575 };
                }
                else if (alldresses[15].isOn)
                {
                    dressp = new int[] { 7937, 7930, 7933 };
                }
                else if (alldresses[16].isOn)
                {
                    dressp = new int[] { 8117, 8250, 8111 };
                }
                else if (alldresses[17].isOn)
                {
                    dressp = new int[] { 8547, 8540, 8543 };
                }
                else if (alldresses[18].isOn)
                {
                    dressp = new int[] { 8987, 8970, 8993 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the coat toggle that is on into coatp; coats have no garment check, so a coat counts
    /// alongside either a dress or shirt and pants.
    /// </summary>
    public void CheckCoatPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Coat 0 zeroes coatp; CoatOn falls back to it when the group is left with nothing
                // on.
                if (allcoats[0].isOn)
                {
                    coatp = new int[3];
                }
                if (allcoats[1].isOn)
                {
                    coatp = new int[] { 678, 666, 654 };
                }
                else if (allcoats[2].isOn)
                {
                    coatp = new int[] { 657, 683, 662 };
                }
                else if (allcoats[3].isOn)
                {
                    coatp = new int[] { 678, 680, 694 };
                }
                else if (allcoats[4].isOn)
                {
                    coatp = new int[] { 689, 690, 692 };
                }
                else if (allcoats[5].isOn)
                {
                    coatp = new int[] { 714, 723, 733 };
                }
                else if (allcoats[6].isOn)
                {
                    coatp = new int[] { 834, 845, 865 };
                }
                else if (allcoats[7].isOn)
                {
                    coatp = new int[] { 812, 809, 811 };
                }
                else if (allcoats[8].isOn)
                {
                    coatp = new int[] { 799, 821, 814 };
                }
                else if (allcoats[9].isOn)
                {
                    coatp = new int[] { 884, 883, 879 };
                }
                else if (allcoats[10].isOn)
                {
                    coatp = new int[] { 853, 863, 873 };
                }
                else if (allcoats[11].isOn)
                {
                    // Values do not rise strictly with index: coat 11 gives {1112, 1165, 1168},
                    // more than coat 12's {963, 965, 1023}.
                    coatp = new int[] { 1112, 1165, 1168 };
                }
                else if (allcoats[12].isOn)
                {
                    coatp = new int[] { 963, 965, 1023 };
                }
                else if (allcoats[13].isOn)
                {
                    coatp = new int[] { 890, 888, 899 };
                }
                else if (allcoats[14].isOn)
                {
                    coatp = new int[] { 998, 990, 999 };
                }
                else if (allcoats[15].isOn)
                {
                    coatp = new int[] { 1245, 1276, 1327 };
                }
                else if (allcoats[16].isOn)
                {
                    coatp = new int[] { 1189, 1231, 1189 };
                }
                else if (allcoats[17].isOn)
                {
                    coatp = new int[] { 1207, 1187, 1190 };
                }
                else if (allcoats[18].isOn)
                {
                    coatp = new int[] { 1325, 1345, 1367 };
                }
                else if (allcoats[19].isOn)
                {
                    coatp = new int[] { 1432, 1438, 1420 };
                }
                else if (allcoats[20].isOn)
                {
                    coatp = new int[] { 1445, 1458, 1449 };
                }
                else if (allcoats[21].isOn)
                {
                    coatp = new int[] { 1599, 1687, 1636 };
                }
                else if (allcoats[22].isOn)
                {
                    coatp = new int[] { 1376, 1336, 1474 };
                }
                else if (allcoats[23].isOn)
                {
                    coatp = new int[] { 1456, 1542, 1476 };
                }
                else if (allcoats[24].isOn)
                {
                    coatp = new int[] { 1546, 1524, 1586 };
                }
                else if (allcoats[25].isOn)
                {
                    coatp = new int[] { 1683, 1664, 1676 };
                }
                else if (allcoats[26].isOn)
                {
                    coatp = new int[] { 1786, 1756, 1768 };
                }
                else if (allcoats[27].isOn)
                {
                    coatp = new int[] { 1856, 1885, 1865 };
                }
                else if (allcoats[28].isOn)
                {
                    coatp = new int[] { 1956, 1967, 1955 };
                }
                else if (allcoats[29].isOn)
                {
                    coatp = new int[] { 2241, 2367, 2298 };
                }
                else if (allcoats[30].isOn)
                {
                    coatp = new int[] { 2176, 2186, 2165 };
                }
                else if (allcoats[31].isOn)
                {
                    coatp = new int[] { 2198, 2196, 2100 };
                }
                else if (allcoats[32].isOn)
                {
                    coatp = new int[] { 2376, 2489, 2399 };
                }
                else if (allcoats[33].isOn)
                {
                    coatp = new int[] { 2468, 2489, 2500 };
                }
                else if (allcoats[34].isOn)
                {
                    coatp = new int[] { 2547, 2587, 2555 };
                }
                else if (allcoats[35].isOn)
                {
                    coatp = new int[] { 2687, 2685, 2688 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the shoe toggle that is on into shoep. There is no zero-score shoe.
    /// </summary>
    public void CheckShoePoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Unlike most slots, index 0 is part of the else-if chain with a real score, {556,
                // 538, 548}, so the first shoe still adds 1642 before scaling.
                if (allshoes[0].isOn)
                {
                    shoep = new int[] { 556, 538, 548 };
                }
                else if (allshoes[1].isOn)
                {
                    shoep = new int[] { 557, 560, 564 };
                }
                else if (allshoes[2].isOn)
                {
                    shoep = new int[] { 567, 568, 567 };
                }
                else if (allshoes[3].isOn)
                {
                    shoep = new int[] { 573, 572, 577 };
                }
                else if (allshoes[4].isOn)
                {
                    shoep = new int[] { 589, 590, 592 };
                }
                else if (allshoes[5].isOn)
                {
                    shoep = new int[] { 603, 612, 608 };
                }
                else if (allshoes[6].isOn)
                {
                    shoep = new int[] { 615, 622, 618 };
                }
                else if (allshoes[7].isOn)
                {
                    shoep = new int[] { 608, 614, 621 };
                }
                else if (allshoes[8].isOn)
                {
                    shoep = new int[] { 722, 732, 734 };
                }
                else if (allshoes[9].isOn)
                {
                    shoep = new int[] { 673, 645, 664 };
                }
                else if (allshoes[10].isOn)
                {
                    shoep = new int[] { 775, 783, 794 };
                }
                else if (allshoes[11].isOn)
                {
                    shoep = new int[] { 803, 799, 804 };
                }
                else if (allshoes[12].isOn)
                {
                    shoep = new int[] { 767, 768, 780 };
                }
                else if (allshoes[13].isOn)
                {
                    shoep = new int[] { 799, 794, 795 };
                }
                else if (allshoes[14].isOn)
                {
                    shoep = new int[] { 825, 823, 842 };
                }
                else if (allshoes[15].isOn)
                {
                    shoep = new int[] { 853, 858, 865 };
                }
                else if (allshoes[16].isOn)
                {
                    shoep = new int[] { 887, 890, 888 };
                }
                else if (allshoes[17].isOn)
                {
                    shoep = new int[] { 915, 920, 925 };
                }
                else if (allshoes[18].isOn)
                {
                    shoep = new int[] { 900, 934, 921 };
                }
                else if (allshoes[19].isOn)
                {
                    shoep = new int[] { 979, 988, 990 };
                }
                else if (allshoes[20].isOn)
                {
                    shoep = new int[] { 1012, 1015, 1024 };
                }
                else if (allshoes[21].isOn)
                {
                    shoep = new int[] { 999, 989, 995 };
                }
                else if (allshoes[22].isOn)
                {
                    shoep = new int[] { 989, 978, 1012 };
                }
                else if (allshoes[23].isOn)
                {
                    shoep = new int[] { 1016, 1027, 1032 };
                }
                else if (allshoes[24].isOn)
                {
                    shoep = new int[] { 1078, 1065, 1080 };
                }
                else if (allshoes[25].isOn)
                {
                    shoep = new int[] { 1123, 1167, 1175 };
                }
                else if (allshoes[26].isOn)
                {
                    shoep = new int[] { 1098, 1067, 1089 };
                }
                else if (allshoes[27].isOn)
                {
                    shoep = new int[] { 1267, 1265, 1278 };
                }
                else if (allshoes[28].isOn)
                {
                    shoep = new int[] { 1065, 1056, 1034 };
                }
                else if (allshoes[29].isOn)
                {
                    shoep = new int[] { 1126, 1198, 1165 };
                }
                else if (allshoes[30].isOn)
                {
                    shoep = new int[] { 1189, 1165, 1178 };
                }
                else if (allshoes[31].isOn)
                {
                    shoep = new int[] { 1289, 1310, 1299 };
                }
                else if (allshoes[32].isOn)
                {
                    shoep = new int[] { 1327, 1367, 1387 };
                }
                else if (allshoes[33].isOn)
                {
                    shoep = new int[] { 1456, 1473, 1452 };
                }
                else if (allshoes[34].isOn)
                {
                    shoep = new int[] { 1489, 1496, 1499 };
                }
                else if (allshoes[35].isOn)
                {
                    shoep = new int[] { 1356, 1345, 1344 };
                }
                else if (allshoes[36].isOn)
                {
                    shoep = new int[] { 1278, 1256, 1276 };
                }
                else if (allshoes[37].isOn)
                {
                    shoep = new int[] { 1326, 1334, 1330 };
                }
                else if (allshoes[38].isOn)
                {
                    shoep = new int[] { 1227, 1289, 1290 };
                }
                else if (allshoes[39].isOn)
                {
                    shoep = new int[] { 1359, 1370, 1378 };
                }
                else if (allshoes[40].isOn)
                {
                    shoep = new int[] { 1478, 1476, 1500 };
                }
                else if (allshoes[41].isOn)
                {
                    shoep = new int[] { 1567, 1575, 1578 };
                }
                else if (allshoes[42].isOn)
                {
                    shoep = new int[] { 1570, 1580, 1590 };
                }
                else if (allshoes[43].isOn)
                {
                    shoep = new int[] { 1684, 1684, 1689 };
                }
                else if (allshoes[44].isOn)
                {
                    shoep = new int[] { 1717, 1743, 1756 };
                }
                else if (allshoes[45].isOn)
                {
                    shoep = new int[] { 1799, 1804, 1789 };
                }
                else if (allshoes[46].isOn)
                {
                    shoep = new int[] { 1945, 1979, 1956 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the ear toggle that is on into earp.
    /// </summary>
    public void CheckEarPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Ear 0 zeroes earp and is EarOn's fallback. The other rows run from {60, 56, 59}
                // at index 1 up to {356, 358, 359} at index 50, well below the body garments.
                if (allears[0].isOn)
                {
                    earp = new int[3];
                }
                if (allears[1].isOn)
                {
                    earp = new int[] { 60, 56, 59 };
                }
                else if (allears[2].isOn)
                {
                    earp = new int[] { 65, 68, 66 };
                }
                else if (allears[3].isOn)
                {
                    earp = new int[] { 63, 62, 59 };
                }
                else if (allears[4].isOn)
                {
                    earp = new int[] { 65, 68, 72 };
                }
                else if (allears[5].isOn)
                {
                    earp = new int[] { 64, 62, 64 };
                }
                else if (allears[6].isOn)
                {
                    earp = new int[] { 68, 69, 70 };
                }
                else if (allears[7].isOn)
                {
                    earp = new int[] { 82, 83, 82 };
                }
                else if (allears[8].isOn)
                {
                    earp = new int[] { 73, 74, 72 };
                }
                else if (allears[9].isOn)
                {
                    earp = new int[] { 75, 76, 74 };
                }
                else if (allears[10].isOn)
                {
                    earp = new int[] { 86, 87, 88 };
                }
                else if (allears[11].isOn)
                {
                    earp = new int[] { 94, 95, 91 };
                }
                else if (allears[12].isOn)
                {
                    earp = new int[] { 115, 123, 118 };
                }
                else if (allears[13].isOn)
                {
                    earp = new int[] { 105, 104, 106 };
                }
                else if (allears[14].isOn)
                {
                    earp = new int[] { 109, 110, 111 };
                }
                else if (allears[15].isOn)
                {
                    earp = new int[] { 114, 113, 112 };
                }
                else if (allears[16].isOn)
                {
                    earp = new int[] { 121, 120, 123 };
                }
                else if (allears[17].isOn)
                {
                    earp = new int[] { 125, 128, 129 };
                }
                else if (allears[18].isOn)
                {
                    earp = new int[] { 133, 135, 140 };
                }
                else if (allears[19].isOn)
                {
                    earp = new int[] { 142, 144, 146 };
                }
                else if (allears[20].isOn)
                {
                    earp = new int[] { 153, 151, 156 };
                }
                else if (allears[21].isOn)
                {
                    earp = new int[] { 158, 158, 160 };
                }
                else if (allears[22].isOn)
                {
                    earp = new int[] { 162, 164, 167 };
                }
                else if (allears[23].isOn)
                {
                    earp = new int[] { 169, 171, 168 };
                }
                else if (allears[24].isOn)
                {
                    earp = new int[] { 172, 175, 177 };
                }
                else if (allears[25].isOn)
                {
                    earp = new int[] { 186, 183, 183 };
                }
                else if (allears[26].isOn)
                {
                    earp = new int[] { 188, 189, 190 };
                }
                else if (allears[27].isOn)
                {
                    earp = new int[] { 193, 189, 192 };
                }
                else if (allears[28].isOn)
                {
                    earp = new int[] { 198, 199, 197 };
                }
                else if (allears[29].isOn)
                {
                    earp = new int[] { 203, 204, 205 };
                }
                else if (allears[30].isOn)
                {
                    earp = new int[] { 210, 212, 211 };
                }
                else if (allears[31].isOn)
                {
                    earp = new int[] { 217, 218, 221 };
                }
                else if (allears[32].isOn)
                {
                    earp = new int[] { 227, 231, 229 };
                }
                else if (allears[33].isOn)
                {
                    earp = new int[] { 231, 230, 233 };
                }
                else if (allears[34].isOn)
                {
                    earp = new int[] { 235, 236, 233 };
                }
                else if (allears[35].isOn)
                {
                    earp = new int[] { 240, 239, 242 };
                }
                else if (allears[36].isOn)
                {
                    earp = new int[] { 248, 249, 246 };
                }
                else if (allears[37].isOn)
                {
                    earp = new int[] { 257, 254, 260 };
                }
                else if (allears[38].isOn)
                {
                    earp = new int[] { 268, 267, 269 };
                }
                else if (allears[39].isOn)
                {
                    earp = new int[] { 273, 271, 274 };
                }
                else if (allears[40].isOn)
                {
                    earp = new int[] { 278, 279, 275 };
                }
                else if (allears[41].isOn)
                {
                    earp = new int[] { 288, 285, 284 };
                }
                else if (allears[42].isOn)
                {
                    earp = new int[] { 289, 290, 295 };
                }
                else if (allears[43].isOn)
                {
                    earp = new int[] { 298, 300, 299 };
                }
                else if (allears[44].isOn)
                {
                    earp = new int[] { 312, 317, 314 };
                }
                else if (allears[45].isOn)
                {
                    earp = new int[] { 317, 326, 320 };
                }
                else if (allears[46].isOn)
                {
                    earp = new int[] { 321, 326, 327 };
                }
                else if (allears[47].isOn)
                {
                    earp = new int[] { 330, 332, 336 };
                }
                else if (allears[48].isOn)
                {
                    earp = new int[] { 340, 344, 346 };
                }
                else if (allears[49].isOn)
                {
                    earp = new int[] { 347, 351, 349 };
                }
                else if (allears[50].isOn)
                {
                    earp = new int[] { 356, 358, 359 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the hat toggle that is on into hatp.
    /// </summary>
    public void CheckHatPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Hat 0 zeroes hatp and is HatOn's fallback; rows 1 to 31 lie between 77 and 240
                // in each category.
                if (allhats[0].isOn)
                {
                    hatp = new int[3];
                }
                if (allhats[1].isOn)
                {
                    hatp = new int[] { 85, 83, 78 };
                }
                else if (allhats[2].isOn)
                {
                    hatp = new int[] { 77, 80, 82 };
                }
                else if (allhats[3].isOn)
                {
                    hatp = new int[] { 88, 89, 90 };
                }
                else if (allhats[4].isOn)
                {
                    hatp = new int[] { 86, 93, 89 };
                }
                else if (allhats[5].isOn)
                {
                    hatp = new int[] { 94, 95, 98 };
                }
                else if (allhats[6].isOn)
                {
                    hatp = new int[] { 92, 95, 99 };
                }
                else if (allhats[7].isOn)
                {
                    hatp = new int[] { 104, 108, 106 };
                }
                else if (allhats[8].isOn)
                {
                    hatp = new int[] { 121, 124, 130 };
                }
                else if (allhats[9].isOn)
                {
                    hatp = new int[] { 133, 137, 142 };
                }
                else if (allhats[10].isOn)
                {
                    hatp = new int[] { 155, 158, 162 };
                }
                else if (allhats[11].isOn)
                {
                    // Not in rising order: hat 11 {127, 126, 120} scores below hat 10 {155, 158,
                    // 162}.
                    hatp = new int[] { 127, 126, 120 };
                }
                else if (allhats[12].isOn)
                {
                    hatp = new int[] { 145, 148, 150 };
                }
                else if (allhats[13].isOn)
                {
                    hatp = new int[] { 126, 129, 130 };
                }
                else if (allhats[14].isOn)
                {
                    hatp = new int[] { 144, 148, 142 };
                }
                else if (allhats[15].isOn)
                {
                    hatp = new int[] { 166, 168, 170 };
                }
                else if (allhats[16].isOn)
                {
                    hatp = new int[] { 156, 155, 160 };
                }
                else if (allhats[17].isOn)
                {
                    hatp = new int[] { 172, 170, 177 };
                }
                else if (allhats[18].isOn)
                {
                    hatp = new int[] { 188, 187, 185 };
                }
                else if (allhats[19].isOn)
                {
                    hatp = new int[] { 164, 160, 162 };
                }
                else if (allhats[20].isOn)
                {
                    hatp = new int[] { 178, 185, 183 };
                }
                else if (allhats[21].isOn)
                {
                    hatp = new int[] { 172, 171, 180 };
                }
                else if (allhats[22].isOn)
                {
                    hatp = new int[] { 193, 194, 195 };
                }
                else if (allhats[23].isOn)
                {
                    hatp = new int[] { 177, 174, 179 };
                }
                else if (allhats[24].isOn)
                {
                    hatp = new int[] { 188, 180, 183 };
                }
                else if (allhats[25].isOn)
                {
                    hatp = new int[] { 195, 194, 196 };
                }
                else if (allhats[26].isOn)
                {
                    hatp = new int[] { 210, 212, 217 };
                }
                else if (allhats[27].isOn)
                {
                    hatp = new int[] { 184, 184, 190 };
                }
                else if (allhats[28].isOn)
                {
                    hatp = new int[] { 216, 218, 220 };
                }
                else if (allhats[29].isOn)
                {
                    hatp = new int[] { 230, 236, 232 };
                }
                else if (allhats[30].isOn)
                {
                    hatp = new int[] { 213, 216, 223 };
                }
                else if (allhats[31].isOn)
                {
                    hatp = new int[] { 236, 240, 238 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the bag toggle that is on into bagp.
    /// </summary>
    public void CheckBagPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Bag 0 sits in its own if like the zero cases of other slots, but gives {102,
                // 102, 102}. BagOn's fallback therefore still adds 306 before scaling, or 3060 to
                // totalp at multiplier 10.
                if (allbags[0].isOn)
                {
                    bagp = new int[] { 102, 102, 102 };
                }
                if (allbags[1].isOn)
                {
                    bagp = new int[] { 115, 112, 118 };
                }
                else if (allbags[2].isOn)
                {
                    bagp = new int[] { 127, 127, 122 };
                }
                else if (allbags[3].isOn)
                {
                    bagp = new int[] { 136, 134, 134 };
                }
                else if (allbags[4].isOn)
                {
                    bagp = new int[] { 141, 142, 143 };
                }
                else if (allbags[5].isOn)
                {
                    bagp = new int[] { 153, 151, 152 };
                }
                else if (allbags[6].isOn)
                {
                    bagp = new int[] { 166, 162, 164 };
                }
                else if (allbags[7].isOn)
                {
                    bagp = new int[] { 164, 166, 168 };
                }
                else if (allbags[8].isOn)
                {
                    bagp = new int[] { 172, 176, 175 };
                }
                else if (allbags[9].isOn)
                {
                    bagp = new int[] { 178, 182, 178 };
                }
                else if (allbags[10].isOn)
                {
                    bagp = new int[] { 181, 182, 186 };
                }
                else if (allbags[11].isOn)
                {
                    bagp = new int[] { 185, 188, 189 };
                }
                else if (allbags[12].isOn)
                {
                    bagp = new int[] { 193, 197, 195 };
                }
                else if (allbags[13].isOn)
                {
                    bagp = new int[] { 208, 202, 209 };
                }
                else if (allbags[14].isOn)
                {
                    bagp = new int[] { 215, 212, 218 };
                }
                else if (allbags[15].isOn)
                {
                    bagp = new int[] { 218, 219, 220 };
                }
                else if (allbags[16].isOn)
                {
                    bagp = new int[] { 228, 230, 210 };
                }
                else if (allbags[17].isOn)
                {
                    bagp = new int[] { 233, 237, 238 };
                }
                else if (allbags[18].isOn)
                {
                    bagp = new int[] { 240, 239, 244 };
                }
                else if (allbags[19].isOn)
                {
                    bagp = new int[] { 248, 246, 245 };
                }
                else if (allbags[20].isOn)
                {
                    bagp = new int[] { 256, 253, 251 };
                }
                else if (allbags[21].isOn)
                {
                    bagp = new int[] { 262, 269, 266 };
                }
                else if (allbags[22].isOn)
                {
                    bagp = new int[] { 275, 278, 282 };
                }
                else if (allbags[23].isOn)
                {
                    bagp = new int[] { 280, 288, 289 };
                }
                else if (allbags[24].isOn)
                {
                    bagp = new int[] { 290, 292, 291 };
                }
                else if (allbags[25].isOn)
                {
                    bagp = new int[] { 293, 297, 296 };
                }
                else if (allbags[26].isOn)
                {
                    bagp = new int[] { 307, 308, 303 };
                }
                else if (allbags[27].isOn)
                {
                    bagp = new int[] { 315, 318, 316 };
                }
                else if (allbags[28].isOn)
                {
                    bagp = new int[] { 333, 334, 343 };
                }
                else if (allbags[29].isOn)
                {
                    bagp = new int[] { 345, 346, 349 };
                }
                else if (allbags[30].isOn)
                {
                    bagp = new int[] { 355, 352, 359 };
                }
                else if (allbags[31].isOn)
                {
                    bagp = new int[] { 370, 372, 378 };
                }
                else if (allbags[32].isOn)
                {
                    bagp = new int[] { 363, 368, 368 };
                }
                else if (allbags[33].isOn)
                {
                    bagp = new int[] { 394, 397, 396 };
                }
                else if (allbags[34].isOn)
                {
                    bagp = new int[] { 415, 418, 413 };
                }
                else if (allbags[35].isOn)
                {
                    bagp = new int[] { 480, 478, 468 };
                }
                else if (allbags[36].isOn)
                {
                    bagp = new int[] { 599, 595, 599 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the necklace toggle that is on into neckp.
    /// </summary>
    public void CheckNeckPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Necklace 0 zeroes neckp and is NeckOn's fallback; the rows run from {88, 80, 83}
                // at index 1 to {350, 346, 343} at index 44.
                if (allnecks[0].isOn)
                {
                    neckp = new int[3];
                }
                if (allnecks[1].isOn)
                {
                    neckp = new int[] { 88, 80, 83 };
                }
                else if (allnecks[2].isOn)
                {
                    neckp = new int[] { 85, 88, 89 };
                }
                else if (allnecks[3].isOn)
                {
                    neckp = new int[] { 80, 78, 80 };
                }
                else if (allnecks[4].isOn)
                {
                    neckp = new int[] { 90, 92, 94 };
                }
                else if (allnecks[5].isOn)
                {
                    neckp = new int[] { 90, 96, 98 };
                }
                else if (allnecks[6].isOn)
                {
                    neckp = new int[] { 105, 110, 108 };
                }
                else if (allnecks[7].isOn)
                {
                    neckp = new int[] { 110, 111, 112 };
                }
                else if (allnecks[8].isOn)
                {
                    neckp = new int[] { 114, 115, 118 };
                }
                else if (allnecks[9].isOn)
                {
                    neckp = new int[] { 120, 123, 126 };
                }
                else if (allnecks[10].isOn)
                {
                    neckp = new int[] { 130, 135, 137 };
                }
                else if (allnecks[11].isOn)
                {
                    neckp = new int[] { 140, 144, 148 };
                }
                else if (allnecks[12].isOn)
                {
                    neckp = new int[] { 140, 143, 145 };
                }
                else if (allnecks[13].isOn)
                {
                    neckp = new int[] { 149, 150, 152 };
                }
                else if (allnecks[14].isOn)
                {
                    neckp = new int[] { 155, 159, 157 };
                }
                else if (allnecks[15].isOn)
                {
                    neckp = new int[] { 159, 158, 156 };
                }
                else if (allnecks[16].isOn)
                {
                    neckp = new int[] { 160, 164, 168 };
                }
                else if (allnecks[17].isOn)
                {
                    neckp = new int[] { 166, 169, 165 };
                }
                else if (allnecks[18].isOn)
                {
                    neckp = new int[] { 170, 177, 172 };
                }
                else if (allnecks[19].isOn)
                {
                    neckp = new int[] { 176, 178, 175 };
                }
                else if (allnecks[20].isOn)
                {
                    neckp = new int[] { 180, 181, 183 };
                }
                else if (allnecks[21].isOn)
                {
                    neckp = new int[] { 190, 199, 199 };
                }
                else if (allnecks[22].isOn)
                {
                    neckp = new int[] { 189, 186, 188 };
                }
                else if (allnecks[23].isOn)
                {
                    neckp = new int[] { 192, 195, 198 };
                }
                else if (allnecks[24].isOn)
                {
                    neckp = new int[] { 180, 178, 185 };
                }
                else if (allnecks[25].isOn)
                {
                    neckp = new int[] { 203, 210, 208 };
                }
                else if (allnecks[26].isOn)
                {
                    neckp = new int[] { 213, 215, 216 };
                }
                else if (allnecks[27].isOn)
                {
                    neckp = new int[] { 218, 219, 221 };
                }
                else if (allnecks[28].isOn)
                {
                    neckp = new int[] { 207, 205, 210 };
                }
                else if (allnecks[29].isOn)
                {
                    neckp = new int[] { 210, 216, 215 };
                }
                else if (allnecks[30].isOn)
                {
                    neckp = new int[] { 217, 218, 219 };
                }
                else if (allnecks[31].isOn)
                {
                    neckp = new int[] { 222, 224, 223 };
                }
                else if (allnecks[32].isOn)
                {
                    neckp = new int[] { 227, 228, 226 };
                }
                else if (allnecks[33].isOn)
                {
                    neckp = new int[] { 218, 218, 219 };
                }
                else if (allnecks[34].isOn)
                {
                    neckp = new int[] { 208, 209, 205 };
                }
                else if (allnecks[35].isOn)
                {
                    neckp = new int[] { 211, 218, 219 };
                }
                else if (allnecks[36].isOn)
                {
                    neckp = new int[] { 230, 235, 234 };
                }
                else if (allnecks[37].isOn)
                {
                    neckp = new int[] { 239, 248, 244 };
                }
                else if (allnecks[38].isOn)
                {
                    neckp = new int[] { 250, 255, 253 };
                }
                else if (allnecks[39].isOn)
                {
                    neckp = new int[] { 266, 270, 268 };
                }
                else if (allnecks[40].isOn)
                {
                    neckp = new int[] { 280, 270, 277 };
                }
                else if (allnecks[41].isOn)
                {
                    neckp = new int[] { 288, 290, 283 };
                }
                else if (allnecks[42].isOn)
                {
                    neckp = new int[] { 299, 296, 302 };
                }
                else if (allnecks[43].isOn)
                {
                    neckp = new int[] { 319, 320, 331 };
                }
                else if (allnecks[44].isOn)
                {
                    neckp = new int[] { 350, 346, 343 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the sock toggle that is on into sockp.
    /// </summary>
    public void CheckSockPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Sock 0 zeroes sockp and is SockOn's fallback; the rows reach {155, 158, 160} at
                // index 18, the smallest range of any slot.
                if (allsocks[0].isOn)
                {
                    sockp = new int[3];
                }
                if (allsocks[1].isOn)
                {
                    sockp = new int[] { 80, 90, 82 };
                }
                else if (allsocks[2].isOn)
                {
                    sockp = new int[] { 78, 76, 73 };
                }
                else if (allsocks[3].isOn)
                {
                    sockp = new int[] { 88, 83, 88 };
                }
                else if (allsocks[4].isOn)
                {
                    sockp = new int[] { 90, 94, 96 };
                }
                else if (allsocks[5].isOn)
                {
                    sockp = new int[] { 88, 88, 83 };
                }
                else if (allsocks[6].isOn)
                {
                    sockp = new int[] { 89, 86, 87 };
                }
                else if (allsocks[7].isOn)
                {
                    sockp = new int[] { 93, 94, 96 };
                }
                else if (allsocks[8].isOn)
                {
                    sockp = new int[] { 100, 102, 101 };
                }
                else if (allsocks[9].isOn)
                {
                    sockp = new int[] { 104, 105, 108 };
                }
                else if (allsocks[10].isOn)
                {
                    sockp = new int[] { 111, 113, 116 };
                }
                else if (allsocks[11].isOn)
                {
                    sockp = new int[] { 121, 122, 125 };
                }
                else if (allsocks[12].isOn)
                {
                    sockp = new int[] { 126, 128, 129 };
                }
                else if (allsocks[13].isOn)
                {
                    sockp = new int[] { 130, 129, 130 };
                }
                else if (allsocks[14].isOn)
                {
                    sockp = new int[] { 135, 136, 139 };
                }
                else if (allsocks[15].isOn)
                {
                    sockp = new int[] { 140, 145, 144 };
                }
                else if (allsocks[16].isOn)
                {
                    sockp = new int[] { 139, 140, 138 };
                }
                else if (allsocks[17].isOn)
                {
                    sockp = new int[] { 130, 140, 135 };
                }
                else if (allsocks[18].isOn)
                {
                    sockp = new int[] { 155, 158, 160 };
                }
            }
        }
    }
    /// <summary>
    /// Turns the glasses toggle that is on into glassp.
    /// </summary>
    public void CheckGlassPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // Glasses 0 zeroes glassp and is GlassOn's fallback; the rows run from {111, 108,
                // 110} at index 1 to {288, 290, 292} at index 19.
                if (allglasses[0].isOn)
                {
                    glassp = new int[3];
                }
                if (allglasses[1].isOn)
                {
                    glassp = new int[] { 111, 108, 110 };
                }
                else if (allglasses[2].isOn)
                {
                    glassp = new int[] { 96, 89, 93 };
                }
                else if (allglasses[3].isOn)
                {
                    glassp = new int[] { 100, 102, 108 };
                }
                else if (allglasses[4].isOn)
                {
                    glassp = new int[] { 122, 126, 130 };
                }
                else if (allglasses[5].isOn)
                {
                    glassp = new int[] { 135, 138, 134 };
                }
                else if (allglasses[6].isOn)
                {
                    glassp = new int[] { 130, 135, 133 };
                }
                else if (allglasses[7].isOn)
                {
                    glassp = new int[] { 140, 144, 149 };
                }
                else if (allglasses[8].isOn)
                {
                    glassp = new int[] { 155, 150, 153 };
                }
                else if (allglasses[9].isOn)
                {
                    glassp = new int[] { 165, 166, 167 };
                }
                else if (allglasses[10].isOn)
                {
                    glassp = new int[] { 155, 145, 158 };
                }
                else if (allglasses[11].isOn)
                {
                    glassp = new int[] { 165, 170, 169 };
                }
                else if (allglasses[12].isOn)
                {
                    glassp = new int[] { 170, 172, 177 };
                }
                else if (allglasses[13].isOn)
                {
                    glassp = new int[] { 175, 171, 176 };
                }
                else if (allglasses[14].isOn)
                {
                    glassp = new int[] { 180, 188, 183 };
                }
                else if (allglasses[15].isOn)
                {
                    glassp = new int[] { 190, 195, 199 };
                }
                else if (allglasses[16].isOn)
                {
                    glassp = new int[] { 208, 219, 209 };
                }
                else if (allglasses[17].isOn)
                {
                    glassp = new int[] { 238, 239, 237 };
                }
                else if (allglasses[18].isOn)
                {
                    glassp = new int[] { 277, 270, 274 };
                }
                else if (allglasses[19].isOn)
                {
                    glassp = new int[] { 288, 290, 292 };
                }
            }
        }
    }

    /// <summary>
    /// Sums each category over all twelve slots and scales the three sums by one shared factor.
    /// Every score array must already be set and hold at least three entries, which is why Start
    /// scores every slot before the first call.
    /// </summary>
    public void CheckPoints()
    {
        // Random.Range with integer bounds leaves out the upper bound, so multi is 9 or 10, and
        // the same outfit can score about ten percent apart from one call to the next.
        int multi = Random.Range(9, 11);

        // Example: if the comfort entries sum to 5000, the reality entries to 5100 and the style
        // entries to 4900, then at multi 10 comfortablep is 50000 and totalp becomes (5000 + 5100
        // + 4900) × 10 = 150000.
        comfortablep = (hairp[0] + shirtp[0] + panp[0] + dressp[0] + coatp[0] + shoep[0] + earp[0] + bagp[0] + neckp[0] + hatp[0] + sockp[0] + glassp[0]) * multi;
        realityp = (hairp[1] + shirtp[1] + panp[1] + dressp[1] + coatp[1] + shoep[1] + earp[1] + bagp[1] + neckp[1] + hatp[1] + sockp[1] + glassp[1]) * multi;
        stylep = (hairp[2] + shirtp[2] + panp[2] + dressp[2] + coatp[2] + shoep[2] + earp[2] + bagp[2] + neckp[2] + hatp[2] + sockp[2] + glassp[2]) * multi;
        // Since one factor scales every category, totalp equals the sum of all 36 entries times
        // multi. Against level 1's 172313, the unscaled sum must reach 17232 at multiplier 10, or
        // 19146 at multiplier 9.
        totalp = comfortablep + realityp + stylep;
    }

    /// <summary>
    /// Sets the opponent's fixed {comfort, reality, style} from the level number in the scene name.
    /// Rows are given for levels 1 to 5, and unlike the player's totals these numbers are not
    /// scaled by a random factor.
    /// </summary>
    public void CheckVGirlPoints()
    {
        for (int i = 1; i <= 40; i++)
        {
            var level = "DTMode" + i.ToString();
            if (SceneManager.GetActiveScene().name == level)
            {
                // The level number i itself selects the row, so the scene name is the only input.
                if (i == 1)
                {
                    VGirlP = new int[] { 58104, 57179, 57030 };
                }
                else if (i == 2)
                {
                    VGirlP = new int[] { 78967, 78906, 78903 };
                }
                else if (i == 3)
                {
                    VGirlP = new int[] { 99980, 98990, 99831 };
                }
                else if (i == 4)
                {
                    VGirlP = new int[] { 121578, 121934, 121433 };
                }
                else if (i == 5)
                {
                    VGirlP = new int[] { 143224, 143356, 143739 };
                }
            }
        }
        // Level totals: 172313 for level 1 (58104 + 57179 + 57030), 236776 for level 2, 298801 for
        // level 3, 364945 for level 4 and 430319 for level 5.
        vcomfortablep = VGirlP[0];
        vrealityp = VGirlP[1];
        vstylep = VGirlP[2];
        // vtotalp is the sum of the three categories, computed the same way as the player's
        // totalp.
        vtotalp = vcomfortablep + vrealityp + vstylep;
    }

    /// <summary>
    /// Settles the date with a single comparison of totals. It uses whatever totalp the last
    /// CheckPoints call left, random multiplier included, and it does not rescore anything itself.
    /// </summary>
    public void CheckDatePoints()
    {
        // The comparison is >=, so a tie goes to the player: a totalp of exactly 172313 in level 1
        // reaches WinDateChat.
        if (totalp >= vtotalp)
        {
            Control.instance.WinDateChat();
        }
        else
        {
            Control.instance.LoseDateChat();
        }
    }
}
