/*
 * Checks the guards that the jobs rely on. These are taps ignored during an intro or while
 * something turns, the order in which drink ingredients unlock, and a dropped piece kept or sent
 * back. They also cover cupcake steps that stay locked until a choice is made. Sprite alpha, a
 * button's enabled state and a Drag component show what the player may do next.
 */
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules, branches and guards that the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void TruckChoiceLocksTheOtherTruck()
    {
        Begin(1);
        // After the intro rect1 is tapped and rect2 straight after; the first choice holds and
        // level 2 still loads.
        Do("wait 9", "tap rect1", "tap rect2");
        Assert.False(Enabled("rect2"));
        Assert.Equal(0f, Alpha("i1"));
        Assert.Equal(1f, Alpha("i2"));
        Do("wait 3");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void DrinkNextButtonStartsLockedAndLidIgnoresASecondTapWhileItTurns()
    {
        Begin(2);
        int shows = InterstitialStandIn.Shows;
        // Four seconds in, next does nothing: the first customer stays and no ad is counted.
        Do("wait 4", "tap nextBtn", "wait 2");
        Assert.Equal(0, Get<tk2dSprite>("customer1").spriteId);
        Assert.Equal(shows, InterstitialStandIn.Shows);
        // This brings the clock to the end of the intro, at 4 + 2 + 16 seconds; of the two quick
        // lid taps only one turns the lid, to -105.75 degrees.
        Do($"wait {DrinkIntro - 6}", "tap juggCap", "tap juggCap", "wait 2");
        Assert.Equal(-105.75f, Obj("juggCap").transform.eulerAngles.z);
        Assert.True(Draggable("m1"));
        Assert.False(Enabled("button"));
    }

    [Fact]
    public void DrinkPieceDroppedOutsideTheJugGoesBackAndOneInTheJugStays()
    {
        Begin(2);
        Do($"wait {DrinkIntro}", "tap juggCap", "wait 2");
        var start = Obj("m1").transform.position;
        // A drop on the cloud, outside the jug, returns m1 to its start and its drawing order to
        // 7.
        Do("drag m1 cloud");
        Assert.Equal(start.x, Obj("m1").transform.position.x);
        Assert.Equal(start.y, Obj("m1").transform.position.y);
        Assert.Equal(1f, Alpha("i1"));
        Assert.Equal(0f, Alpha("i2"));
        Assert.Equal(7, Get<Renderer>("m1").sortingOrder);

        // Dropped in the jug, m1 loses its Drag and m2 gains one, so the pieces go in one at a
        // time.
        Do("drag m1 rect1", "wait 1.5");
        Assert.False(Draggable("m1"));
        Assert.True(Draggable("m2"));
        var inJug = Obj("m1").transform.position;
        Do("drag m1 cloud");
        Assert.Equal(inJug.x, Obj("m1").transform.position.x);
        Assert.Equal(3, Get<Renderer>("m1").sortingOrder);
    }

    [Fact]
    public void BlenderStartsThenStaysLockedUntilTheFadeEndsThenStops()
    {
        Begin(2);
        Do($"wait {DrinkIntro}", "tap juggCap", "wait 2");
        Ingredients("m1 m2 m3", false, false);
        // Closing the lid and tapping the blender starts its sound; the tap two seconds later does
        // not stop it.
        Do("tap juggCap", "wait 2", "tap button");
        Assert.True(Get<AudioSource>("JucierSound").isPlaying);
        Do("wait 2", "tap button", "wait 3.5");
        Assert.True(Get<AudioSource>("JucierSound").isPlaying);
        // The fade snaps to exact end values rather than stopping near them.
        Assert.Equal(0f, Alpha("appleshake"));
        Assert.Equal(1f, Alpha("mangoShake"));
        Assert.False(Draggable("jugg"));

        // Once the fade is done, a tap stops the sound, locks the button and frees the jug, with
        // the glass at x -2.33.
        Do("tap button", "wait 2");
        Assert.False(Get<AudioSource>("JucierSound").isPlaying);
        Assert.False(Enabled("button"));
        Assert.True(Draggable("jugg"));
        Assert.Equal(-2.33f, Obj("glass").transform.localPosition.x);
    }

    [Fact]
    public void DrinkRecipesTakeSugarCreamAndMilkInTheirOwnOrder()
    {
        Begin(2);
        Do($"wait {DrinkIntro}");
        Order("m1 m2 m3", false, false);
        // Ends one order and opens the lid for the next customer.
        var next = new[] { "tap nextBtn", "wait 17", "tap juggCap", "wait 2" };
        Do(next);
        // Chocolate: the cream comes straight after the pieces, the sugar never.
        Put("c1", "c2");
        Assert.True(Draggable("creamPot"));
        Assert.False(Draggable("sugar"));
        Put("creamPot", "milkBtl");
        Do(Serve);
        Do(next);
        // Vanilla: sugar, then cream, before the milk.
        Put("v1", "v2", "sugar");
        Assert.True(Draggable("creamPot"));
        Assert.False(Draggable("milkBtl"));
        Put("creamPot", "milkBtl");
        Do(Serve);
        Do(next);
        // Apple: sugar, then straight to the milk, and the blender fades nothing.
        Put("a1", "a2", "sugar");
        Assert.True(Draggable("milkBtl"));
        Assert.False(Draggable("creamPot"));
        Put("milkBtl");
        Do("tap juggCap", "wait 2", "tap button", "wait 5.5");
        Assert.Equal(1f, Alpha("appleshake"));
    }

    [Fact]
    public void CupcakeStepsAreLockedUntilAChoiceAndAChoiceHidesTheRestOfItsSet()
    {
        Begin(3);
        // The cream tap at the start, during the intro, opens nothing, so the cream grid stays
        // hidden.
        Do("tap creamButton", "wait 19", "tap nextBtn");
        Assert.False(Obj("creamGrid").activeInHierarchy);
        Do("tap cupcakeButton");
        Assert.True(Obj("wrapperGrid").activeInHierarchy);
        Assert.False(Enabled("nextBtn"));

        // Of the two wrappers only the later one stays shown, and a choice lights up next and
        // starts the sparkle effect.
        Do("send cupcake WrapperButton w3", "send cupcake WrapperButton w5");
        Assert.Equal(0f, Alpha("w3"));
        Assert.Equal(1f, Alpha("w5"));
        Assert.Equal(1f, Alpha("nextBtn"));
        Assert.True(Get<ParticleSystem>("SparkleEffect").isPlaying);

        // Next closes the grid and locks itself again; it unlocks the cream step but not the
        // sprinkle step.
        Do("tap nextBtn");
        Assert.False(Obj("wrapperGrid").activeInHierarchy);
        Assert.False(Enabled("nextBtn"));
        Assert.True(Enabled("creamButton"));
        Assert.False(Enabled("sprinkleButton"));
    }
}
