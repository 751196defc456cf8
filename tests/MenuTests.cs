// The jobs of the menu scene (MAIN_MENU, LANGUAGE, LANGUAGE1), played through the start.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void FirstStartMakesANewSaveAndTheNextStartContinuesItWithEnergyRefilled()
    {
        // The constructor of Play deleted the save, so this boot makes a new one: 1000 money,
        // level 1, and full fuel and energy.
        Boot();
        Assert.Equal((1000, 1, 100, 100), (MAIN_MENU.PLAYER_MONEY, MAIN_MENU.PLAYER_LEVEL, MAIN_MENU.PLAYER_FUEL, MAIN_MENU.ENERGY_PLAYER));
        // The money is padded to six digits.
        Assert.Equal("MONey: 001000 RUB", Text("MONEY_PLAYER"));
        Do("click DAYLY_1", "click DAILY_BONUS_BACk");
        var career = (MAIN_MENU.PLAYER_MONEY, MAIN_MENU.PLAYER_XP, MAIN_MENU.PLAYER_FUEL);
        // The save is made to read energy 10 at a time about 1 hour 13 minutes ago. The next boot
        // is expected to show 90, and no bonus on the same day.
        PlayerPrefs.SetInt("ENERGY", 10);
        PlayerPrefs.SetInt("HOUR", DateTime.Now.Hour - 1);
        PlayerPrefs.SetInt("MINUTE", DateTime.Now.Minute - 13);

        Boot();

        Assert.Equal(career, (MAIN_MENU.PLAYER_MONEY, MAIN_MENU.PLAYER_XP, MAIN_MENU.PLAYER_FUEL));
        Assert.Equal(90, MAIN_MENU.ENERGY_PLAYER);
        Assert.False(Shown("DAILY_BONUS"));
    }

    [Fact]
    public void CareerButtonAsksForANewCareerAndContinueOpensTheSavedOne()
    {
        Boot();
        // Continue before any career is made leaves the career window closed.
        Do("click DAYLY_1", "click DAILY_BONUS_BACk", "click CONTINUE_BUTTOn");
        Assert.False(Shown("CARRER_WIN"));
        Do("click CARRER_BUTTOn");
        Assert.True(Shown("START_NEW_CARRER"));
        Do("click NEW_CARRER_CANCEL");
        Assert.False(Shown("START_NEW_CARRER"));
        Assert.True(Shown("MAIN_MENU_WIN"));

        Do("click CARRER_BUTTOn", "click NEW_CARRER_OK");

        // A new career resets money to 1000 and XP to 0, and saves CONTINUE as 1, which lets
        // Continue open it after the next boot.
        Assert.Equal((1000, 0, 1), (MAIN_MENU.PLAYER_MONEY, MAIN_MENU.PLAYER_XP, PlayerPrefs.GetInt("CONTINUE")));
        Assert.True(Shown("STORY_MESSAGE1"));
        Do("click STORY_MESSAGE1_OK");
        Boot();
        Do("click CONTINUE_BUTTOn");
        Assert.True(Shown("CARRER_WIN"));
    }

    [Fact]
    public void DailyBonusOfANewDayPaysThePickedCard()
    {
        Boot();
        var cards = new HashSet<int>();
        // Each pass clears DAY so the bonus shows again, and sets XP 0 and fuel 40. It runs up to
        // 60 passes until all three cards have paid.
        for (int day = 0; day < 60 && cards.Count < 3; day++)
        {
            PlayerPrefs.SetInt("DAY", 0);
            PlayerPrefs.SetInt("XP", 0);
            Boot();
            Do("set MAIN_MENU.PLAYER_FUEL 40", "click DAYLY_" + (day % 3 + 1));
            // The card paid is read from which CHOOSE object is shown, not from the DAYLY button
            // clicked.
            int card = new[] { 1, 2, 3 }.Single(n => Shown("CHOOSE" + n));
            Do("click DAILY_BONUS_BACk");
            Assert.False(Shown("DAILY_BONUS"));
            // The expected totals are 2000 money from 1000, 100 fuel from 40, or 50 XP from 0.
            // Money is reset to 1000 afterwards so a later card 1 lands on 2000 again.
            var paid = new[] { (MAIN_MENU.PLAYER_MONEY, 2000), (MAIN_MENU.PLAYER_FUEL, 100), (MAIN_MENU.PLAYER_XP, 50) }[card - 1];
            Assert.Equal(paid.Item2, paid.Item1);
            Assert.Equal(paid.Item2, PlayerPrefs.GetInt(new[] { "MONEY", "FUEL", "XP" }[card - 1]));
            PlayerPrefs.SetInt("MONEY", 1000);
            cards.Add(card);
        }
        Assert.Equal(3, cards.Count);
        // DAY was not cleared after the last pass, so no bonus shows on this boot.
        Boot();
        Assert.False(Shown("DAILY_BONUS"));
    }

    [Fact]
    public void BaseTimesCargoPriceIsTheRewardAndLockedOnesSayTheLevelNeeded()
    {
        Career(("LEVEL", 7));
        // Four steps right from cargo 1 reach cargo 5. At base 3 the text, spaces included, reads
        // 2250.
        Do("click BASE3", "click CARGO_RIGHT", "click CARGO_RIGHT", "click CARGO_RIGHT", "click CARGO_RIGHT");
        Assert.Equal((3, 5), (MAIN_MENU.SELECT_BASE, MAIN_MENU.SELECT_CARGO));
        Assert.Equal("reward:    2250 RUB", Text("CARGO_REWARD"));

        Do("click BASE4");
        // Base 4 needs level 9 here, and the selection stays on base 3.
        Assert.True(Shown("NOT_AVIABLE") && Shown("NOT_AVIABLE_NEED_LEVEL9"));
        Assert.Equal(3, MAIN_MENU.SELECT_BASE);
        // Three more steps reach cargo 8, which is shut for a level 7 player. Starting then leaves
        // the game in the menu, level 0.
        Do("click NOT_AVIABLE_OK", "click CARGO_RIGHT", "click CARGO_RIGHT", "click CARGO_RIGHT");
        Assert.True(Shown("CARGO_CLOSED"));
        Assert.Equal("NEED LEVEL 8 XP", Text("CARGO_CLOSED_TEXT"));
        Do("click CARRER_START_GAME");
        Assert.Equal(0, Engine.Level);
    }

    [Fact]
    public void GarageBuysAndSelectsATruckAndFillsFuel()
    {
        Career(("MONEY", 60000), ("FUEL", 50));
        Do("click GARAGE_BUTTOn", "click GARAGE_RIGHT");
        Assert.True(Shown("GARAGE_WIN") && Shown("BUY_CAR_BUTTOn") && Shown("TRUCK2_COST"));
        // Truck 2 costs 10000: 60000 becomes 50000, and it is saved as bought and current.
        Do("click BUY_CAR_BUTTOn", "click SELECT_CAR_BUTTOn");
        Assert.Equal((50000, 1, 2), (MAIN_MENU.PLAYER_MONEY, PlayerPrefs.GetInt("CAR2_BUYED"), PlayerPrefs.GetInt("CURRENT_CAR")));
        Assert.True(Shown("CURRENT_CAR_TEXt"));

        // The two clicks in a row are expected to fill only once, 10 fuel for 60 money, 50→60 and
        // 50000→49940. After one second a click fills again, to 70 and 49880.
        Do("click FILL_FUEL_OBJ", "click FILL_FUEL_OBJ");
        Assert.Equal((60, 49940), (MAIN_MENU.PLAYER_FUEL, MAIN_MENU.PLAYER_MONEY));
        Do("wait 1", "click FILL_FUEL_OBJ");
        Assert.Equal((70, 49880), (MAIN_MENU.PLAYER_FUEL, MAIN_MENU.PLAYER_MONEY));
    }

    [Fact]
    public void HiredDriverReportsEarningsOrAPenaltyAfterADelivery()
    {
        Career(("MONEY", 30000));
        Do("click PERSONAL_BUTTOn", "click HIRE_DRIVER");
        // Hiring costs 10000 and saves DRIVER1_ as 1.
        Assert.Equal((20000, 1), (MAIN_MENU.PLAYER_MONEY, PlayerPrefs.GetInt("DRIVER1_")));
        Assert.True(Shown("DRIVER_INFO"));
        Do("click PERSONAL_RIGHT");
        Assert.True(Shown("DRIVER_2") && Shown("HIRE_DRIVER"));
        Do("click PERSONAL_BACK");

        bool earned = false, fined = false;
        // The driver's outcome is random, so up to 200 deliveries are played until both an
        // earnings report of 1000 to 1599 and a loss of 200 to 399 have shown. Money is read after
        // the delivery report is closed.
        for (int i = 0; i < 200 && !(earned && fined); i++)
        {
            Deliver();
            Do("click DOSTAVKA_BACK");
            int money = MAIN_MENU.PLAYER_MONEY;
            if (Shown("DRIVER1_CARGO"))
            {
                Do("click DRIVER1_CARGO_OK");
                Assert.InRange(MAIN_MENU.PLAYER_MONEY - money, 1000, 1599);
                earned = true;
            }
            if (Shown("DRIVER1_LOST"))
            {
                Do("click DRIVER1_LOST_OK");
                Assert.InRange(money - MAIN_MENU.PLAYER_MONEY, 200, 399);
                fined = true;
            }
        }
        Assert.True(earned && fined);
        Assert.True(PlayerPrefs.GetInt("DRIVER_1_EARN_GOODS") > 0);
    }

    [Fact]
    public void StartingADeliveryWarnsOnLowFuelOrEnergyElseTakesEnergyAndLoadsIt()
    {
        Career();
        // With 20 fuel the game warns and stays in the menu. Energy 10 warns in the same way.
        Do("set MAIN_MENU.PLAYER_FUEL 20", "click CARRER_START_GAME");
        Assert.True(Shown("LOW_FUEL"));
        Do("click LOW_FUEL_CANCEL", "set MAIN_MENU.ENERGY_PLAYER 10", "click CARRER_START_GAME");
        Assert.True(Shown("LOW_ENERGY"));
        Assert.Equal(0, Engine.Level);

        Do("click LOW_ENERGY_OK", "set MAIN_MENU.ENERGY_PLAYER 100", "click CARRER_START_GAME");

        Assert.Equal(1, Engine.Level);
        // Starting takes 20 of the 100 energy and sets the delivery reward to 500.
        Assert.Equal((80, 500), (PlayerPrefs.GetInt("ENERGY"), GAME.REWARG_CARGO));
        Assert.Contains(MAIN_MENU.PLAYER_TIME, new[] { "DAY", "NIGHT", "SNOW", "FOG" });
    }

    [Fact]
    public void DeliveryReportShowsRoadTimeXpAndRewardAndPaysThem()
    {
        Career();
        // Sixty seconds of waiting is 3000 frames of 0.02 × 1.5 = 90 seconds of game time. TIME_
        // turns that into 90 / 60 = 1 minute and 90 % 60 = 30 seconds, the 1 : 30 below.
        Deliver(60);
        Assert.True(Shown("DOSTAVKA_WIN"));
        Assert.Equal("ROAD time:      [ 1 : 30 ]              ", Text("DOSTAVKA_TRAVEL_TIME"));
        Assert.Equal(("CRATE", "500 RUB", "+6 XP"), (Text("DOSTAVKA_CARGO_NAME"), Text("DOSTAVKA_TOTAL_MONEY"), Text("DOSTAVKA_TOTAL_XP")));

        Do("click DOSTAVKA_BACK");

        // Closing the report pays 500, giving 1500 money and 6 XP, and counts one cargo delivered.
        Assert.Equal((1500, 6, 1), (MAIN_MENU.PLAYER_MONEY, MAIN_MENU.PLAYER_XP, MAIN_MENU.ALL_CARGOS));
        Assert.Equal(1500, PlayerPrefs.GetInt("MONEY"));
        Assert.False(Shown("DOSTAVKA_WIN"));
    }

    [Fact]
    public void StoryLettersShowOnTheirConditionsAndStayRead()
    {
        Boot();
        Do("click DAYLY_1", "click DAILY_BONUS_BACk", "click CARRER_BUTTOn", "click NEW_CARRER_OK");
        Assert.True(Shown("STORY_MESSAGE1"));
        Do("click STORY_MESSAGE1_OK");
        Assert.Equal(1, PlayerPrefs.GetInt("STORY_1"));
        Assert.True(Shown("CARRER_WIN"));

        // With level 2 saved the second letter shows, while the first, saved as read in STORY_1,
        // stays hidden.
        PlayerPrefs.SetInt("LEVEL", 2);
        Boot();
        Do("click CONTINUE_BUTTOn");

        Assert.True(Shown("STORY_MESSAGE2"));
        Assert.False(Shown("STORY_MESSAGE1"));
        Do("click STORY_MESSAGE2_OK");
        Assert.True(Shown("CARRER_WIN"));
    }

    [Fact]
    public void LanguageButtonsSwitchTheMenuAndTheChoiceIsSaved()
    {
        Boot();
        Assert.True(Shown("ENG_MENU") && !Shown("RUS_MENU"));
        // The button named ENG switches to the Russian menu and saves LANGUAGE as 1. RUS switches
        // back and saves 0.
        Do("click ENG");
        Assert.True(Shown("RUS_MENU") && !Shown("ENG_MENU"));
        Assert.Equal(1, PlayerPrefs.GetInt("LANGUAGE"));

        Boot();

        Assert.True(Shown("RUS_MENU") && Shown("RUS2"));
        Do("click RUS");
        Assert.True(Shown("ENG_MENU") && !Shown("RUS_MENU"));
        Assert.Equal(0, PlayerPrefs.GetInt("LANGUAGE"));
    }
}
