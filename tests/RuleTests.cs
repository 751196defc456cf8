// The rules the jobs rest on: express bonus, hired drivers, prices, levels.
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
    [Fact]
    public void ExpressOfferAddsTwentyPercentPaidOnlyForThatDelivery()
    {
        Career();
        // The base trigger stays hidden until the express offer is accepted, so no delivery can
        // start before that choice.
        StartExpressDelivery();
        Assert.False(Shown("BASE1_TRIGGER"));
        Do("click NEED_FASTER_AGREE");
        // The 600 RUB reward is the 500 RUB base plus the 20 percent express bonus of 100 RUB.
        Assert.Equal("REWARD: 600 RUB", Text("REWARD_3D_TEXT"));
        Assert.True(Shown("NEED_FASTER_CLOCK") && Shown("BASE1_TRIGGER"));
        int money = MAIN_MENU.PLAYER_MONEY;
        Do("arrive");
        Assert.False(Shown("NEED_FASTER_CLOCK"));
        Do("click FINISH_BUTTOn");
        Assert.Equal(("100 RUB", "600 RUB"), (Text("DOSTAVKA_EXPRESS"), Text("DOSTAVKA_TOTAL_MONEY")));
        Do("click DOSTAVKA_BACK");
        Assert.Equal(money + 600, MAIN_MENU.PLAYER_MONEY);

        // This second delivery has no express offer, so only the 500 RUB base is added, for a
        // total of 600 + 500 = 1100.
        Deliver();

        Assert.Equal(("   NO", "500 RUB"), (Text("DOSTAVKA_EXPRESS"), Text("DOSTAVKA_TOTAL_MONEY")));
        Do("click DOSTAVKA_BACK");
        Assert.Equal(money + 1100, MAIN_MENU.PLAYER_MONEY);
    }

    [Fact]
    public void EveryHiredDriverIsCountedAndTheFourthReportsToo()
    {
        Career(("DRIVER1_", 1), ("DRIVER2_", 1), ("DRIVER3_", 1), ("DRIVER4_", 1));
        Assert.Equal("DRIVERS: 4 is 4", Text("DRIVERS_STAT"));
        Assert.Equal(new Color(0.6f, 0.6f, 0.6f, 0.9f), Scene("BASE2").GetComponent<SpriteRenderer>().color);
        Assert.StartsWith("DRIVER4", DriverFourReports());

        // With only the fourth driver hired, that driver must still produce reports.
        Career(("DRIVER4_", 1));
        Assert.StartsWith("DRIVER4", DriverFourReports());
    }

    static string DriverFourReports()
    {
        string report = null;
        // The null-conditional check yields null while no report has been seen, and null != true,
        // so the loop continues for up to 100 deliveries.
        for (int i = 0; i < 100 && report?.StartsWith("DRIVER4") != true; i++)
        {
            Deliver();
            Do("click DOSTAVKA_BACK");
            // Checks the eight panels in driver order, cargo before lost, and takes the first one
            // shown.
            report = Enumerable.Range(1, 4).SelectMany(n => new[] { "DRIVER" + n + "_CARGO", "DRIVER" + n + "_LOST" }).FirstOrDefault(Shown);
            // The panel is dismissed so the next pass does not find the same report again.
            if (report != null) Do("click " + report + "_OK");
        }
        return report;
    }

    [Fact]
    public void TruckAndDriverWithoutTheMoneyChangeNothing()
    {
        Career(("MONEY", 9999));
        Do("click GARAGE_BUTTOn", "click GARAGE_RIGHT", "click BUY_CAR_BUTTOn", "click GARAGE_BACK", "click PERSONAL_BUTTOn", "click HIRE_DRIVER");
        Assert.Equal((9999, 0, 0), (MAIN_MENU.PLAYER_MONEY, MAIN_MENU.CAR2_BYUED, MAIN_MENU.DRIVER1_));
        // The saved values must stay unchanged as well as the in-memory ones.
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("CAR2_BUYED"), PlayerPrefs.GetInt("DRIVER1_")));
        Assert.True(Shown("HIRE_DRIVER"));
    }

    [Fact]
    public void XpOverNinetyNineRaisesTheLevelUpToTwentyFive()
    {
        Career(("XP", 95));
        Deliver(60);
        Do("click DOSTAVKA_BACK");
        // Crossing 99 XP raises the level and restarts XP at 0 instead of carrying the remainder.
        Assert.Equal((2, 0), (MAIN_MENU.PLAYER_LEVEL, MAIN_MENU.PLAYER_XP));
        Assert.True(Shown("NEW_LEVEL_XP"));
        Do("click NEW_LEVEL_XP_OK");
        Assert.False(Shown("NEW_LEVEL_XP"));

        PlayerPrefs.SetInt("LEVEL", 25);
        PlayerPrefs.SetInt("XP", 95);
        // Rebooting and continuing loads the level and XP just saved.
        Boot();
        Do("click CONTINUE_BUTTOn");
        Deliver(60);
        Do("click DOSTAVKA_BACK");

        // At level 25 the level stays put, but XP is still reset to 0.
        Assert.Equal((25, 0), (MAIN_MENU.PLAYER_LEVEL, MAIN_MENU.PLAYER_XP));
        Assert.Equal(25, PlayerPrefs.GetInt("LEVEL"));
    }
}
