// The rules the jobs rest on: wardrobe scoring, the reward, the saved levels and the balances.
using UnityEngine;
using Xunit;

public class RuleTests : PlayTest
{
    [Fact]
    public void ScoringKeepsAFullOutfit()
    {
        DressingRoom("FGMode1");
        Wear("pan 0", "shirt 2");
        var screen = Play("click PanPanelOn");
        Assert.Contains("items (* on): 0 1* 2", screen);
        Assert.Contains("Pan [Pans 1]", screen);

        screen = Play("click BackMainPanel", "click CoatPanelOn", "tap coat 1");
        Assert.Contains("items (* on): 0 1* 2", screen);
        Assert.Contains("items (* on): 0* 1 2", Play("tap coat 1"));
    }

    [Fact]
    public void RewardIsPaidOncePerSavedLevel()
    {
        SaveList("LVUnlocked", 1, 2, 3);
        DressingRoom("FGMode2");
        Wear(BestFreeOutfit);
        var screen = Play("click Showingoff", "wait 33.1");
        Assert.Contains("compBd", screen);
        Assert.Contains("rewardText: \"1000\"", screen);
        Restart();
        Assert.Equal(107000, PlayerPrefs.GetInt("coin"));
    }

    [Fact]
    public void WinsSaveTheNextLevelFirstWithLevelOne()
    {
        Start("FGMode3", "click WintoMap");
        Restart();
        Assert.Equal(new[] { 1, 4 }, PlayerPrefsX.GetIntArray("LVUnlocked"));

        Start("FGMode4", "click WintoMap");
        Start("FGMode4", "click WintoMap");
        Restart();
        Assert.Equal(new[] { 1, 4, 5, 5 }, PlayerPrefsX.GetIntArray("LVUnlocked"));
    }

    [Fact]
    public void BalancesPreferSavedKeysOverTheStatics()
    {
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
