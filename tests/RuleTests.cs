// The rules the jobs rest on: wardrobe scoring, the reward, the saved levels and the balances.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Some checks read private fields of the game's objects through reflection, so renaming those
/// fields breaks them.
/// </summary>
public class RuleTests : PlayTest
{
    [Fact]
    public void ScoringKeepsAFullOutfit()
    {
        DressingRoom("FGMode1");
        // After pants 0 and then shirt 2, pants 1 is worn, not pants 0.
        Wear("pan 0", "shirt 2");
        var screen = Play("click PanPanelOn");
        Assert.Contains("items (* on): 0 1* 2", screen);
        Assert.Contains("Pan [Pans 1]", screen);

        // Tapping the worn coat again takes it off, back to item 0.
        screen = Play("click BackMainPanel", "click CoatPanelOn", "tap coat 1");
        Assert.Contains("items (* on): 0 1* 2", screen);
        Assert.Contains("items (* on): 0* 1 2", Play("tap coat 1"));
    }

    [Fact]
    public void RewardIsPaidOncePerWin()
    {
        // Winning level 2 with levels 1, 2 and 3 saved pays 5000.
        SaveList("LVUnlocked", 1, 2, 3);
        DressingRoom("FGMode2");
        Wear(BestFreeOutfit);
        var screen = Play("click Showingoff", "wait 33.1");
        Assert.Contains("compBd", screen);
        Assert.Contains("rewardText: \"5000\"", screen);
        Restart();
        Assert.Equal(105000, PlayerPrefs.GetInt("coin"));

        // A level missing from the saved list pays the smaller reward.
        SaveList("LVUnlocked", 1, 3);
        DressingRoom("FGMode2");
        Wear(BestFreeOutfit);
        // The 1000 is added to the 105000 already saved, giving 106000.
        Assert.Contains("rewardText: \"1000\"", Play("click Showingoff", "wait 33.1"));
        Restart();
        Assert.Equal(106000, PlayerPrefs.GetInt("coin"));
    }

    [Fact]
    public void OnlyTheClothesShownScore()
    {
        // Totals are the sums of the items worn, times 9 or 10: 6344 for dress 1 and hat 1, 6003
        // for shirt 1, pants 2 and hat 1, with the items every girl starts with.
        DressingRoom("FGMode1");
        // Visiting the shirt and pants panels while the dress is on must not bring their scores
        // back. The total is 6344 times 9 or 10, so 57096 or 63440.
        Wear("shirt 2", "pan 2", "dress 1");
        Play("click ShirtPanelOn", "click BackMainPanel", "click PanPanelOn", "click BackMainPanel");
        Wear("hat 1");
        Assert.Contains(Line(Play("click Showingoff", "wait 25.1"), "totalText:"), new[] { "totalText: \"57096\"", "totalText: \"63440\"" });

        DressingRoom("FGMode1");
        // Here the last shirt replaces the dress: 6003 times 9 or 10 gives 54027 or 60030.
        Wear("shirt 2", "pan 2", "dress 1", "shirt 1");
        Play("click DressPanelOn", "click BackMainPanel");
        Wear("hat 1");
        Assert.Contains(Line(Play("click Showingoff", "wait 25.1"), "totalText:"), new[] { "totalText: \"54027\"", "totalText: \"60030\"" });

        // The date wardrobe offers random items, so its slot scores are read.
        string[] Offered(string[] screen) => Line(screen, "items (* on):").Split(' ').Skip(3).Where(i => i != "0" && !i.EndsWith("*")).ToArray();
        // The date is restarted until its dress panel offers a dress that is neither item 0 nor
        // already worn.
        string[] dresses;
        do
        {
            Start("DTMode1", "wait 2.1", "click DateDressUp", "wait 3.6");
            dresses = Offered(OpenPanel("dress"));
        }
        while (dresses.Length == 0);
        string shirt = Offered(Play("click BackMainPanel", "click ShirtPanelOn"))[0];
        Play("tap shirt " + shirt, "click BackMainPanel", "click DressPanelOn", "tap dress " + dresses[0], "click BackMainPanel");
        Play("click ShirtPanelOn", "click BackMainPanel", "click PanPanelOn", "click BackMainPanel");
        var girl = Engine.Behaviours.OfType<DGirl>().Single();
        // A slot whose array is all zeros scores nothing.
        int[] Points(string slot) => (int[])typeof(DGirl).GetField(slot, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(girl);
        Assert.Equal(new int[3], Points("shirtp"));
        Assert.Equal(new int[3], Points("panp"));

        // Shirt 0 and a visit to the dress panel bring the pants score back and leave the dress at
        // zero.
        Play("click ShirtPanelOn", "tap shirt 0", "click BackMainPanel", "click DressPanelOn", "click BackMainPanel");
        Assert.NotEqual(new int[3], Points("panp"));
        Assert.Equal(new int[3], Points("dressp"));
    }

    [Fact]
    public void WinsSaveTheNextLevelFirstWithLevelOne()
    {
        // With no saved list, the first win saves level 1 and then the next level.
        Start("FGMode3", "click WintoMap");
        Restart();
        Assert.Equal(new[] { 1, 4 }, PlayerPrefsX.GetIntArray("LVUnlocked"));

        // Each win appends the next level again, so two wins of level 4 add 5 twice.
        Start("FGMode4", "click WintoMap");
        Start("FGMode4", "click WintoMap");
        Restart();
        Assert.Equal(new[] { 1, 4, 5, 5 }, PlayerPrefsX.GetIntArray("LVUnlocked"));
    }

    [Fact]
    public void BalancesPreferSavedKeysOverTheStatics()
    {
        // Without saved keys the Map shows Control's static balances. Once the keys are saved, the
        // saved values are shown instead.
        Control.coin = 1234;
        Control.gem = 5;
        var screen = Start("Map");
        Assert.Contains("coinText: \"1234\"", screen);
        Assert.Contains("gemText: \"5\"", screen);

        SaveInt("coin", 99);
        SaveInt("gem", 1);
        screen = Start("Map");
        Assert.Contains("coinText: \"99\"", screen);
        Assert.Contains("gemText: \"1\"", screen);
    }
}
