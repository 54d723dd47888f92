/*
 * Runs each job of the game through Play's helpers. Begin restarts the engine at a level, Do feeds
 * timed taps, drags and waits, and the asserts then read scene state. Waits add up on one clock,
 * so a tap placed before an intro ends checks that the scene ignores it. Tests read
 * InterstitialStandIn.Shows first and check only how much it rises.
 */
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>One test a job, each from the scene where the job starts.</summary>
public class JobTests
{
    [Fact]
    public void TitlePlayButtonWorksOnlyAfterTheIntroAndShowsAnAd()
    {
        Begin(0);
        // At one second the intro is still running, so this tap must leave the title scene in
        // place.
        Do("tap playBtn", "wait 1");
        Assert.Equal(0, Application.loadedLevel);
        // Read after the ignored tap, so the check below counts only the tap at five seconds.
        int shows = InterstitialStandIn.Shows;
        Do("wait 4", "tap playBtn");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(shows + 1, InterstitialStandIn.Shows);
    }

    [Fact]
    public void TruckSelectionLeadsToEachTruckAfterTheIntro()
    {
        Begin(1);
        // Both taps land at the very start, and four seconds later the scene is still level 1, so
        // neither was taken.
        Do("tap rect1", "tap rect2", "wait 4");
        Assert.Equal(1, Application.loadedLevel);
        Do("wait 5", "tap rect1", "wait 3");
        Assert.Equal(2, Application.loadedLevel);
        Begin(1);
        // Begin restarts level 1 so that rect2 is tried from the same nine-second point as rect1.
        Do("wait 9", "tap rect2", "wait 3");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void DrinkTruckMangoOrderFillsTheGlassAndShowsNext()
    {
        Begin(2);
        // Order opens the lid itself, so only the intro is waited out here.
        Do($"wait {DrinkIntro}");
        Order("m1 m2 m3", false, false);
        Assert.Equal(1f, Obj("glassShake").transform.localScale.y);
        Assert.Same(Obj("glass").transform, Obj("straw").transform.parent);
        Assert.Equal(1f, Alpha("nextBtn"));
        Assert.True(Enabled("nextBtn"));
    }

    [Fact]
    public void DrinkTruckServesAllSixOrdersThenGoesBackToSelection()
    {
        Begin(2);
        Do($"wait {DrinkIntro}");
        int shows = InterstitialStandIn.Shows;
        // Each tuple is one customer in turn: the pieces, whether sugar and cream go in, the fill
        // object expected at full height, and the frame the customer shows first.
        var orders = new[]
        {
            ("m1 m2 m3", false, false, "glassShake", "customer1"),
            ("c1 c2", false, true, "chocolateShake", "customers_03"),
            ("v1 v2", true, true, "vanillaShake", "customers_04"),
            ("a1 a2", true, false, "AppleShake", "customers_05"),
            ("s1 s2", true, true, "strawberryShake", "customers_0_03"),
            ("b1 b2", true, false, "bananaShake", "customers_0_04"),
        };
        foreach (var (pieces, sugar, cream, glassFill, customer) in orders)
        {
            var sprite = Get<tk2dSprite>("customer1");
            Assert.Equal(customer, sprite.spriteNames[sprite.spriteId]);
            Order(pieces, sugar, cream);
            Assert.Equal(1f, Obj(glassFill).transform.localScale.y);
            Assert.True(Enabled("nextBtn"));
            Do("tap nextBtn", "wait 17");
        }
        Assert.Equal(1, Application.loadedLevel);
        // The count rises by six over the six rounds.
        Assert.Equal(shows + 6, InterstitialStandIn.Shows);
    }

    [Fact]
    public void CupcakeTruckTakesSevenChoicesThenEndsAndGoesBack()
    {
        Begin(3);
        Do("wait 19");
        var steps = new[]
        {
            ("cupcakeButton", "WrapperButton", "w3"), ("creamButton", "CreamButton", "c2"),
            ("sprinkleButton", "SprinkleButton", "s4"), ("candyButton", "CandyButton", "cndy1"),
            ("biscutButton", "BiscutButton", "b2"), ("candleButton", "CandleButton", "cndle0"),
            ("decorButton", "FruitButton", "f5"),
        };
        foreach (var (button, message, choice) in steps)
        {
            // Each step opens its category and sends the choice to the cupcake object; the chosen
            // item must then be fully opaque.
            Do($"tap {button}", $"send cupcake {message} {choice}");
            Assert.Equal(1f, Alpha(choice));
            Do("tap nextBtn", "wait 8");
        }
        var bg = Get<tk2dSprite>("BG");
        // After the seventh step the background shows its final frame, and one more next tap leads
        // back to truck selection.
        Assert.Equal("bg_final", bg.spriteNames[bg.spriteId]);
        Do("tap nextBtn");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void EffectComponentsMoveScaleAndSpinAsTheirCommentsSay()
    {
        Begin(0);
        var arrow = new GameObject("arrow");
        arrow.transform.position = new Vector3(1, 2, 3);
        arrow.AddComponent<LeftArrowEffect>();
        var play = new GameObject("play");
        play.AddComponent<PlayButtonTween>();
        var scale = new GameObject("scale");
        scale.AddComponent<ScaleBtnEffect>();
        var rotation = new GameObject("rotation");
        rotation.AddComponent<Rotation>();
        var wheel = new GameObject("wheel");
        wheel.AddComponent<rotate_wheel>();

        // At 0.52 seconds the arrow's x is near 1.2, the play button's scale near 1.06 and the
        // other button's y scale near 1.1; half a second on, all are back near 1. The arrow,
        // placed at z 3, reads near 0.
        Do("wait 0.52");
        Assert.Equal(1.2f, arrow.transform.position.x, 0.02f);
        Assert.Equal(0f, arrow.transform.position.z, 0.15f);
        Assert.Equal(1.06f, play.transform.localScale.x, 0.002f);
        Assert.Equal(1.1f, scale.transform.localScale.y, 0.004f);
        Do("wait 0.5");
        Assert.Equal(1f, arrow.transform.position.x, 0.02f);
        Assert.Equal(1f, play.transform.localScale.x, 0.002f);
        Assert.Equal(1f, scale.transform.localScale.y, 0.004f);

        Do("wait 4");
        // After 5.02 seconds the rotation's z is 5 less 20 degrees for each of about five seconds,
        // and the wheel's z is -150 for each; two more seconds leave the wheel unmoved.
        Assert.Equal(5f - 20f * 5, rotation.transform.eulerAngles.z, 1f);
        float stopped = wheel.transform.eulerAngles.z;
        Assert.Equal(-150f * 5, stopped, 2f);
        Do("wait 2");
        Assert.Equal(stopped, wheel.transform.eulerAngles.z);
    }

    [Fact]
    public void GameManagerIsOneObjectWhoseValuesOutliveASceneLoad()
    {
        Begin(0);
        // Both reads of Instance give one object, and a value set on it before the scene load is
        // still there after it.
        Assert.Same(GameManager.Instance, GameManager.Instance);
        GameManager.Instance.i_SelectedCar = 4;
        Do("wait 5", "tap playBtn");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(4, GameManager.Instance.i_SelectedCar);
    }
}
