// One short test for each job of the game, played as a player plays it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts from the state the PlayTest constructor sets: 100000 coins, 10 diamonds, ads
/// on, sound not muted and an empty prefs file.
/// </summary>
public class JobTests : PlayTest
{
    [Fact]
    public void MenuShowsPlayAfterTitleAndKeepsTheSoundSetting()
    {
        // The play button must still be hidden at 1.9 s and shown by 2.1 s. The Menu shows no
        // banner.
        var screen = Start("Menu", "wait 1.9");
        Assert.DoesNotContain("startBtn", screen);
        Assert.Equal("banner: hidden, interstitials: 0", Line(screen, "banner:"));
        Assert.Contains("startBtn", Play("wait 0.2"));

        // "soundBtn (on)" comes with a volume of 0, so the marked state is the mute.
        screen = Play("tap soundBtn");
        Assert.Contains("soundBtn (on)", screen);
        Assert.StartsWith("volume: 0,", Line(screen, "volume:"));
        // Restart drops the cached values and rereads the file, so this check passes only if the
        // mute was saved and not just set.
        Restart();
        Assert.Equal(0, PlayerPrefs.GetInt("GameSd"));

        // Back to the Menu in the same run, the mute holds.
        SaveList("LVUnlocked", 1, 2);
        // With levels saved, BeginGame leads to the Map. The mute must hold on the way back to the
        // Menu in the same run.
        screen = Play("click BeginGame", "wait 1.1", "click ExittoMenu", "wait 1.1");
        Assert.Contains("soundBtn (on)", screen);
        Assert.StartsWith("volume: 0,", Line(screen, "volume:"));
        Restart();
        Assert.Equal(0, PlayerPrefs.GetInt("GameSd"));

        // A second tap unmutes: volume 1, and GameSd is 1 on disk.
        screen = Play("tap soundBtn");
        Assert.Contains("soundBtn (off)", screen);
        Assert.StartsWith("volume: 1,", Line(screen, "volume:"));
        Restart();
        Assert.Equal(1, PlayerPrefs.GetInt("GameSd"));
    }

    [Fact]
    public void MenuBoardsOpenAndCloseAndTheGameQuits()
    {
        // The settings board hides the play button, and opening the remove-ads board closes the
        // settings board.
        var screen = Start("Menu", "wait 2.1", "click ShowCloseSetBd");
        Assert.Contains("setBd", screen);
        Assert.DoesNotContain("startBtn", screen);
        screen = Play("click ShowCloseRmvAdBd");
        Assert.Contains("remvAdBd", screen);
        Assert.DoesNotContain("setBd", screen);
        // Each Show/Close click toggles its board, and with both closed the play button is back.
        screen = Play("click ShowCloseRmvAdBd", "click ShowCloseSetBd");
        Assert.DoesNotContain("remvAdBd", screen);
        Assert.DoesNotContain("setBd", screen);
        Assert.Contains("startBtn", screen);

        // The privacy link is only recorded in Application.openedURLs and must not quit.
        screen = Play("click PrivacyURL");
        Assert.Contains("opened URL: http://privacy.example/policy", screen);
        Assert.DoesNotContain("quit", screen);
        Assert.Contains("quit", Play("click QuitGame"));
        // quitRequested stays set once set, so it is cleared by hand to tell the Escape quit apart
        // from the button's.
        Application.quitRequested = false;
        Assert.Contains("quit", Play("key Escape"));
        Application.quitRequested = false;

        // A level has its own exit board, toggled by one click, and ExittoMenu reaches the Menu
        // after about a second.
        Assert.Contains("ExitBd", Start("FGMode3", "click ShowCloseExitBd"));
        Assert.DoesNotContain("ExitBd", Play("click ShowCloseExitBd"));
        Assert.Equal("scene: Menu", Play("click ExittoMenu", "wait 1.1")[0]);
    }

    [Fact]
    public void BeginGameGoesToTheIntroThenToTheMapOnceALevelIsWon()
    {
        // With no saved level list, BeginGame opens the Intro instead of the Map.
        Assert.Equal("scene: Intro", Start("Menu", "wait 2.1", "click BeginGame", "wait 1.1")[0]);

        // Claire's chat opens without its continue button, which appears a second later.
        var screen = Play("wait 1.1");
        Assert.StartsWith("chatText: \"Hello! I'm Claire.", Line(screen, "chatText:"));
        Assert.Contains("vgncText: \"Claire\"", screen);
        Assert.DoesNotContain("chatBtn", screen);
        Assert.Contains("chatBtn", Play("wait 1"));
        // Each IntroTalk click shows the next line. After the last line both buttons stay hidden
        // until goBtn shows a second later.
        Assert.StartsWith("chatText: \"Before school program", Line(Play("click IntroTalk"), "chatText:"));
        screen = Play("click IntroTalk");
        Assert.Equal("chatText: \"Believe me it's gonna be very interesting. Join me!\"", Line(screen, "chatText:"));
        Assert.DoesNotContain("chatBtn", screen);
        Assert.DoesNotContain("goBtn", screen);
        Assert.Contains("goBtn", Play("wait 1"));
        Assert.DoesNotContain("goBtn", Play("click LoadLevel1"));
        Assert.Equal("scene: FGMode1", Play("wait 1.1")[0]);

        // Once level 2 is saved as unlocked, the same path ends on the Map.
        SaveList("LVUnlocked", 1, 2);
        Assert.Equal("scene: Map", Start("Menu", "wait 2.1", "click BeginGame", "wait 1.1")[0]);
    }

    [Fact]
    public void MapShowsTheBalancesAndScrollsWithinItsLimits()
    {
        // Saved balances are shown as they stand. The Map, unlike the Menu, shows the banner, and
        // its camera starts at y 12.
        SaveInt("coin", 5000);
        SaveInt("gem", 3);
        var screen = Start("Map");
        Assert.Contains("coinText: \"5000\"", screen);
        Assert.Contains("gemText: \"3\"", screen);
        Assert.Contains("banner: shown, interstitials: 0", screen);
        Assert.Contains("camera y: 12.00", screen);

        // A positive drag lowers the camera: 10 units take it from 12.00 to 11.50.
        Assert.Contains("camera y: 11.50", Play("drag 10"));
        // The same drag scrolls as far at 30 frames a second as at 60.
        foreach (var (frames, dy) in new[] { (2, 10f), (1, 20f) })
        {
            // Each pass is 20 units of finger movement in 1/30 s, sent as two frames of 10 or as
            // one frame of 20. Each pass must move the camera 1.00, so the two passes take it from
            // 11.50 to 9.50.
            Input.activeTouches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, dy) });
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame(1f / 30 / frames);
            }
            // Clearing the touch ends the drag, so the frames that follow don't scroll.
            Input.activeTouches.Clear();
        }
        Assert.Contains("camera y: 9.50", Play());
        // Large drags stop at 30 at the top and 0 at the bottom. While the coin shop is open, a
        // drag leaves the camera where it is.
        Assert.Contains("camera y: 30.00", Play("drag -1000"));
        Assert.Contains("camera y: 0.00", Play("drag 1000"));
        Assert.Contains("camera y: 0.00", Play("click ShowCoinShop", "drag -100"));
    }

    [Fact]
    public void CoinShopTradesDiamondsForCoinsAndSavesThem()
    {
        // From 10 diamonds and 100000 coins: one diamond adds 100000 coins (9, 200000), two add
        // 220000 (7, 420000) and four add 500000 (3, 920000).
        var trades = new[] { ("Exchange1Gem", 9, 200000), ("Exchange2Gem", 7, 420000), ("Exchange4Gem", 3, 920000) };
        Start("Map", "click ShowCoinShop");
        foreach (var (trade, gem, coin) in trades)
        {
            Play("click " + trade);
            Restart();
            Assert.Equal(gem, PlayerPrefs.GetInt("gem"));
            Assert.Equal(coin, PlayerPrefs.GetInt("coin"));
        }

        // With 3 diamonds the four-diamond trade is refused, the saved diamonds stay at 3, and the
        // notice is gone after 2.1 s.
        Assert.Contains("NotEText: \"Not Enough Diamond!\"", Play("click Exchange4Gem"));
        Restart();
        Assert.Equal(3, PlayerPrefs.GetInt("gem"));
        Assert.Null(Line(Play("wait 2.1"), "NotEText:"));
        var screen = Play("click CloseCoinShop");
        Assert.Contains("coinText: \"920000\"", screen);
        Assert.Contains("gemText: \"3\"", screen);
    }

    [Fact]
    public void LevelIntroBringsTheRivalThenTheDressingRoom()
    {
        // After one second the rival is still left of her spot.
        var screen = Start("FGMode7", "wait 1");
        Assert.Contains("lvbText: \"Level 07\"", screen);
        Assert.Contains("lvgnameText: \"Meet Gianna\"", screen);
        Assert.True(GameObject.Find("VGirl").transform.position.x < -1.25f);

        // At 1.9 s she stands exactly at -1.2, and the dress-up button appears only by 2.2 s.
        Assert.DoesNotContain("dressupBtn", Play("wait 0.9"));
        Assert.Equal(-1.2f, GameObject.Find("VGirl").transform.position.x);
        Assert.Contains("dressupBtn", Play("wait 0.3"));

        screen = Play("click LetsDressUp", "wait 3.1");
        Assert.DoesNotContain("street", screen);
        Assert.Contains("Sidebar", screen);
        Assert.Contains("levelText: \"07\"", screen);
        Assert.Contains("vsgirlText: \"VS Gianna\"", screen);
        // These balances are the constructor's starting statics.
        Assert.Contains("coinText: \"100000\"", screen);
        Assert.Contains("gemText: \"10\"", screen);
    }

    [Fact]
    public void WardrobeShowsUnlockedItemsAndDressesTheGirl()
    {
        // Bought hair 5 is listed beside the free items 0 and 1. The star marks item 0 as worn.
        SaveList("HairBot", 5);
        var screen = DressingRoom("FGMode1", "click HairPanelOn");
        Assert.Contains("items (* on): 0* 1 5", screen);
        Assert.Contains("Hair [Hairs 5]", Play("tap hair 5"));
        // Hair 7 was never bought, so it isn't on screen and the refusal only shows in Output.
        Play("tap hair 7");
        Assert.Contains("item hair 7 is not on screen", Output);

        // A dress takes off the shirt and pants. A shirt then puts pants 1 back on and takes off
        // the dress.
        screen = Play("click BackMainPanel", "click DressPanelOn", "tap dress 1");
        Assert.Contains("Dress [Dresses 1]", screen);
        Assert.Null(Line(screen, "Shirt ["));
        Assert.Null(Line(screen, "Pan ["));

        screen = Play("click BackMainPanel", "click ShirtPanelOn", "tap shirt 2");
        Assert.Contains("Shirt [Shirts 2]", screen);
        Assert.Contains("Pan [Pans 1]", screen);
        Assert.Null(Line(screen, "Dress ["));
    }

    [Fact]
    public void ShopComesInAndOutAndShowsWhatWasBought()
    {
        // The shop opens as a scene over the level and hides the girl.
        var screen = DressingRoom("FGMode1", "click HairPanelOn", "click ShowShop");
        Assert.Equal("scene: FGMode1 + Shop", screen[0]);
        Assert.DoesNotContain("mGirl", screen);

        // Item 9 is saved while the shop is open, so closing the shop must reread the list for it
        // to show.
        SaveList("HairBot", 9);
        screen = Play("click CloseShop");
        Assert.Equal("scene: FGMode1", screen[0]);
        Assert.Contains("mGirl", screen);
        Assert.Contains("items (* on): 0* 1 9", screen);
        Assert.Equal("scene: FGMode1 + Shop", Play("wait 0.6", "click ShowShop")[0]);

        // ShoptoCoinStore leaves the shop and opens the coin shop inside the level.
        screen = Play("click ShoptoCoinStore");
        Assert.Equal("scene: FGMode1", screen[0]);
        Assert.Contains("coinShop", screen);
    }

    [Fact]
    public void ShowdownRevealsTheFiguresAndPaysAWin()
    {
        DressingRoom("FGMode1");
        Wear(BestFreeOutfit);
        // The rival's figures are fixed, while the player's only have to be numbers. This outfit
        // wins level 1.
        var screen = Play("click Showingoff", "wait 7.1");
        Assert.Contains("vcomfortableText: \"18104\"", screen);
        Assert.Matches("^comfortableText: \"[0-9]+\"$", Line(screen, "comfortableText:"));
        screen = Play("wait 18");
        Assert.Contains("vtotalText: \"54313\"", screen);
        Assert.Matches("^totalText: \"[0-9]+\"$", Line(screen, "totalText:"));

        // The win pays 5000, saved on top of the 100000 start.
        screen = Play("wait 8");
        Assert.Contains("compBd", screen);
        Assert.Contains("rewardText: \"5000\"", screen);
        Restart();
        Assert.Equal(105000, PlayerPrefs.GetInt("coin"));

        // Level 2 played without dressing up ends on the fail board and pays nothing.
        screen = DressingRoom("FGMode2", "click Showingoff", "wait 33.1");
        Assert.Contains("failBd", screen);
        Assert.DoesNotContain("compBd", screen);
        Restart();
        Assert.Equal(105000, PlayerPrefs.GetInt("coin"));
    }

    [Fact]
    public void AfterTheShowdownTheChatLeadsBackToTheMap()
    {
        // Closing the win board starts Ruby's chat. The win button comes between 5.1 and 6.6 s.
        var screen = Start("FGMode3", "click CloseCompBd", "wait 5.1");
        Assert.Contains("vgncText: \"Ruby\"", screen);
        Assert.NotNull(Line(screen, "chatText:"));
        Assert.DoesNotContain("winBtn", screen);
        Assert.Contains("winBtn", Play("wait 1.5"));
        // Going back shows the banner and one interstitial, then the Map, and level 4 is saved as
        // unlocked.
        screen = Play("click WintoMap", "wait 1.6");
        Assert.DoesNotContain("winBtn", screen);
        Assert.Contains("banner: shown, interstitials: 1", screen);
        Assert.Equal("scene: Map", Play("wait 1.1")[0]);
        Restart();
        Assert.Contains(4, PlayerPrefsX.GetIntArray("LVUnlocked"));

        // Winning the last level leads to FGModeWin instead, also with an interstitial.
        screen = Start("FGMode40", "click WintoMap", "wait 1.6");
        Assert.Equal("scene: FGModeWin", screen[0]);
        Assert.EndsWith("interstitials: 1", Line(screen, "banner:"));

        // ads.ad is only replaced in the constructor, so the loss path's interstitial brings the
        // count to 2.
        Assert.Contains("loseBtn", Start("FGMode3", "click CloseFailBd", "wait 6.6"));
        screen = Play("click LosetoMap", "wait 2.6");
        Assert.Equal("scene: Map", screen[0]);
        Assert.Contains("banner: shown, interstitials: 2", screen);
    }

    [Fact]
    public void DatesInviteDressUpAndEndByThePoints()
    {
        var reached = new HashSet<string>();
        // MeetBoys picks a date at random, so the Map is loaded up to 200 times until date 5 comes
        // up. Every scene reached must be one of the five dates.
        for (int i = 0; i < 200 && !reached.Contains("scene: DTMode5"); i++)
        {
            reached.Add(Start("Map", "click MeetBoys", "wait 0.6")[0]);
        }
        Assert.Subset(new HashSet<string>(Enumerable.Range(1, 5).Select(n => "scene: DTMode" + n)), reached);
        Assert.Contains("scene: DTMode5", reached);

        var screen = Start("DTMode5", "wait 1.1");
        Assert.Contains("vgncText: \"Jack\"", screen);
        Assert.NotNull(Line(screen, "chatText:"));
        Assert.Contains("dtdressBtn", Play("wait 1"));
        screen = Play("click DateDressUp", "wait 3.6", "click HairPanelOn");
        Assert.Contains("Sidebar", screen);
        // The first three words of the items line are its label, so the words after them are the 1
        // to 5 hair items offered.
        Assert.InRange(Line(screen, "items (* on):").Split(' ').Length - 3, 1, 5);

        // Going on the date without changing clothes loses it.
        screen = Play("click BackMainPanel", "click GoDate", "wait 6.2");
        Assert.Contains("loseBtn", screen);
        Assert.Contains("vgncText: \"Jack\"", screen);
        screen = Play("click DateBackMap");
        Assert.DoesNotContain("loseBtn", screen);
        Assert.DoesNotContain("winBtn", screen);
        Assert.Equal("scene: Map", Play("wait 2.1")[0]);

        Start("DTMode1", "wait 2.1", "click DateDressUp", "wait 3.6");
        // Wearing the highest-numbered item of each category wins the date. "wait 0" does nothing
        // where that item is already worn.
        foreach (var category in new[] { "hair", "shirt", "pan", "coat", "shoe", "ear", "neck", "bag", "glass", "sock", "hat" })
        {
            string items = Line(OpenPanel(category), "items (* on):");
            string best = items.Split(' ').Skip(3).OrderBy(i => int.Parse(i.TrimEnd('*'))).Last();
            Play(best.EndsWith("*") ? "wait 0" : "tap " + category + " " + best, "click BackMainPanel");
        }
        screen = Play("click GoDate", "wait 6.2");
        Assert.Contains("winBtn", screen);
        Assert.Contains("vgncText: \"Claire\"", screen);
    }
}
