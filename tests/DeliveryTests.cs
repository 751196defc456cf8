// The jobs of the delivery scene (GAME, GAME_RUS, LightButton), played through the start.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DeliveryTests : Play
{
    [Fact]
    public void DeliverySceneAppliesSavedSettingsAndShowsTruckCargoDestinationWeatherAndCompass()
    {
        // These PlayerPrefs are written between the two boots of Career, so the continued career
        // reads them. They set the lowest texture, terrain and shadow settings, bloom on, level 3,
        // and truck 3 bought and current, which the assertions below check one by one.
        Career(("TEXTURE", 0), ("TERRAIN", 0), ("SHADOWS", 0), ("BLOOM", 1), ("LEVEL", 3), ("CAR3_BUYED", 1), ("CURRENT_CAR", 3));
        // BASE2 is picked in the menu before starting, so the destination text and reward below
        // are those of base 2: 700 RUB, against the 500 RUB the other tests get for the default
        // base.
        Do("click BASE2");
        StartDelivery();

        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
        Assert.Equal(200, Scene("TERR").GetComponent<Terrain>().heightmapPixelError);
        Assert.Equal(LightShadows.None, Scene("DAY_LIGHT").GetComponent<Light>().shadows);
        Assert.True(Scene("PC4").GetComponent<BloomAndLensFlares>().enabled);
        Assert.True(Shown("TRUCK3") && !Shown("TRUCK1"));
        // The camera target is the transform of TRUCK3_, an object other than TRUCK3 itself.
        Assert.Same(Scene("TRUCK3_").transform, Scene("cameraScript").GetComponent<SmoothFollow>().target);
        Assert.True(Shown("CARGO1") && Shown("BASE2_TRIGGER"));
        Assert.Equal(("DESTINATION: BASE 2", "REWARD: 700 RUB", "CRATE"), (Text("DESTANATION_3D_TEXT"), Text("REWARD_3D_TEXT"), MAIN_MENU.F_CARGO_NAME));
        // PLAYER_TIME is drawn at random, so the test looks up the light object that must be shown
        // for whichever weather came. SNOW and FOG share RAIN_LIGHT.
        var light = new Dictionary<string, string> { ["DAY"] = "DAY_LIGHT", ["NIGHT"] = "NIGHT_LIGHT", ["SNOW"] = "RAIN_LIGHT", ["FOG"] = "RAIN_LIGHT" };
        Assert.True(Shown(light[MAIN_MENU.PLAYER_TIME]));
        var arrow = Scene("STRELKA").transform.rotation;
        // In Start.BuildLevel base 2 sits at (1000·cos 2, 0, 1000·sin 2), about (-416, 0, 909).
        var toBase = Quaternion.LookRotation(Scene("BASE2_TRIGGER").transform.position - Scene("STRELKA").transform.position);
        // Two unit quaternions give the same rotation when the absolute value of their dot product
        // is 1, and q and -q are the same rotation. It is checked to 4 decimal places.
        Assert.Equal(1, Math.Abs(arrow.x * toBase.x + arrow.y * toBase.y + arrow.z * toBase.z + arrow.w * toBase.w), 4);
    }

    [Fact]
    public void ReachingTheBaseFinishesAndTheMenuReportsTheDelivery()
    {
        Career();
        LoadDelivery();
        // The express offer comes at random. While it is shown no CHECK_FINISH is active, so
        // arrive prints its message. Start.Run is called directly because Do asserts empty output.
        if (Shown("NEED_FASTER_IMG"))
        {
            Assert.Equal("no destination is shown", Start.Run("arrive"));
            Do("click NEED_FASTER_NO");
        }
        Do("arrive");
        Assert.True(Shown("FINISH_IMG"));
        Assert.Equal(500, MAIN_MENU.F_REWARD_CARGO);

        // FINISH_BUTTOn, with its lowercase n, is the scene object's name as spelled.
        Do("click FINISH_BUTTOn");

        // A click runs Start.Settle, which plays frames until the level stops changing, so the
        // menu is already loaded here.
        Assert.Equal(0, Engine.Level);
        Assert.True(Shown("DOSTAVKA_WIN"));
        Assert.Equal("500 RUB", Text("DOSTAVKA_MONEY"));
        Do("click DOSTAVKA_BACK");
        Assert.True(Shown("STORY_MESSAGE9"));
    }

    [Fact]
    public void PauseResumesOrQuitsToTheMenuWithThePenaltyOrQuitsTheGame()
    {
        Career();
        StartDelivery();
        Do("click PAUSE_BUTTOn");
        Assert.True(Shown("PAUSE_WIN"));
        // Pausing sets timeScale to 0. Resuming sets it to 1.5, not 1, the scale the delivery runs
        // at.
        Assert.Equal(0, Time.timeScale);
        Do("click PAUSE_RESUME");
        Assert.False(Shown("PAUSE_WIN"));
        Assert.Equal(1.5f, Time.timeScale);
        Do("click PAUSE_BUTTOn", "click PAUSE_QUIT", "click PAUSE_QUIT_CANCEL");
        Assert.True(Shown("PAUSE_WIN") && !Shown("PAUSE_QUIT_WIN"));

        // Quitting to the menu costs the 100 RUB penalty, so 1000 - 100 = 900 once the report is
        // closed.
        Do("click PAUSE_MENU", "click PAUSE_QUIT_OK");

        Assert.Equal(0, Engine.Level);
        Assert.True(Shown("DOSTAVKA_NEYSTOYKA"));
        Assert.Equal("100 RUB", Text("DOSTAVKA_TOTAL_MONEY"));
        Do("click DOSTAVKA_BACK");
        Assert.Equal(900, MAIN_MENU.PLAYER_MONEY);
        StartDelivery();
        Do("click PAUSE_BUTTOn", "click PAUSE_QUIT", "click PAUSE_QUIT_OK");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void LostCargoFuelOutSlowMotionAndExpressTimeOut()
    {
        Career();
        StartDelivery();
        // Setting the field stands in for the cargo falling off. wait 4 plays 4 / 0.02 = 200
        // frames.
        Do("set GAME.CARGO_LOST 1", "wait 4");
        Assert.True(Shown("CARGO_LOST_IMG"));
        Do("click CARGO_LOST_BUTTOn");
        Assert.Equal("100 RUB", Text("DOSTAVKA_TOTAL_MONEY"));
        Do("click DOSTAVKA_BACK");
        Assert.Equal(900, MAIN_MENU.PLAYER_MONEY);

        // Each try without the offer plays a full delivery, so money has changed by the time the
        // offer comes.
        StartExpressDelivery();
        Do("click NEED_FASTER_AGREE", "set GAME.CLOCK_TIME 1", "wait 4");
        Assert.True(Shown("NF_FALIED_IMG") && !Shown("CARGO_LOST_IMG"));
        Do("click NF_OK");
        Assert.Equal(0, Engine.Level);

        StartDelivery();
        int money = MAIN_MENU.PLAYER_MONEY;
        // wait 0.1 plays 5 frames, enough for the empty tank to show its window.
        Do("set MAIN_MENU.PLAYER_FUEL 0", "wait 0.1");
        Assert.True(Shown("FUEL_OUT_IMG"));
        Do("click FUEL_OUT_BUTTOn");
        // Refuelling from the out-of-fuel window gives 20 fuel for 500 RUB.
        Assert.Equal((20, money - 500), (MAIN_MENU.PLAYER_FUEL, MAIN_MENU.PLAYER_MONEY));
        Assert.False(Shown("FUEL_OUT_IMG"));

        // wait counts frames of unscaled FrameTime, so 2 seconds is 100 frames whatever timeScale
        // is. At 0.7 each frame advances deltaTime by 0.014, and after those frames the scale is
        // expected back at 1.5.
        Do("set GAME.SLOW_MO 1", "wait 0.1");
        Assert.True(Scene("PC3").GetComponent<Vignetting>().enabled);
        Assert.Equal(0.7f, Time.timeScale);
        Do("wait 2");
        Assert.Equal(1.5f, Time.timeScale);
    }

    [Fact]
    public void LightButtonTogglesTheHeadlightsAndItsColour()
    {
        Career();
        StartDelivery();
        Do("click LightButton");
        Assert.True(CarControllerV2.headLightsOn);
        // The colours are compared field by field against the exact values of Color.yellow and
        // Color.white.
        Assert.Equal(Color.yellow, Scene("LightButton").renderer.material.color);
        Do("click LightButton");
        Assert.False(CarControllerV2.headLightsOn);
        Assert.Equal(Color.white, Scene("LightButton").renderer.material.color);
    }

    [Fact]
    public void RussianDeliveryPaysTheMenusRewardAndTakesThePenalty()
    {
        // A saved LANGUAGE of 1, which the menu tests set with the ENG button, makes
        // Start.BuildLevel put GAME_RUS into the delivery level instead of GAME.
        Career(("LANGUAGE", 1));
        StartDelivery();
        Assert.True(Shown("GAME_RUS"));
        Assert.Equal(("Точка Назначения: База 1", "Награда: 500 Руб", "Ящик"), (Text("DESTANATION_3D_TEXT"), Text("REWARD_3D_TEXT"), MAIN_MENU.F_CARGO_NAME));
        Do("arrive");
        Assert.True(Shown("FINISH_IMG"));
        Do("click FINISH_BUTTOn", "click DOSTAVKA_BACK");
        // The delivery pays 500, so 1000 + 500 = 1500. Losing the cargo then takes 100, giving
        // 1400.
        Assert.Equal(1500, MAIN_MENU.PLAYER_MONEY);

        StartDelivery();
        Do("set GAME.CARGO_LOST 1", "wait 4");
        Assert.True(Shown("CARGO_LOST_IMG"));
        Do("click CARGO_LOST_BUTTOn");
        Assert.True(Shown("DOSTAVKA_NEYSTOYKA"));
        Do("click DOSTAVKA_BACK");
        Assert.Equal(1400, MAIN_MENU.PLAYER_MONEY);

        StartExpressDelivery();
        Do("click NEED_FASTER_AGREE", "set GAME.CLOCK_TIME 1", "wait 4");
        Assert.True(Shown("NF_FALIED_IMG") && !Shown("CARGO_LOST_IMG"));
    }
}
