/*
 * Runs a drink-making scene: an intro, then six customer rounds (mango, chocolate, vanilla, apple,
 * strawberry and banana shakes), each going through cap open, ingredient drops, sugar, cream or
 * milk, cap close, blender on and off, pouring into the glass, adding the straw and pressing next.
 * Control alternates between short handlers (juggCap, button, the put* methods, nextBtn) and timed
 * coroutines started by name. Each coroutine ends by enabling a button or making the next object
 * draggable, so the step order is held by what is interactive at any moment. Three counters are
 * shared: count1 picks the drink, tempCount steps through multi-part actions, and count2 counts
 * finished rounds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DrinkScript : MonoBehaviour
{
    /// <summary>
    /// Number of cap activations. The odd values 1, 3, 5, 7, 9 and 11 mean the cap was just opened
    /// for mango, chocolate, vanilla, apple, strawberry or banana. The following even value marks
    /// that drink's cap as closed, and onButton, purSugar and purShake branch on it. Values above
    /// 12 match no branch.
    /// </summary>
    private int count1;
    /// <summary>
    /// Rounds finished through nextBtn. Values 1 to 5 start the next customer and 6 leaves the
    /// scene. It is not reset in this class.
    /// </summary>
    private int count2;
    /// <summary>
    /// Step counter shared by button() and every multi-drop put* method. Each sequence resets it to
    /// 0 at its last step (offButton, Mango3, Chocolate2, vanilla2 and so on), so the next sequence
    /// starts counting from 1 only if the previous one ran to its end.
    /// </summary>
    int tempCount;
    // Start is called before the first frame update
    void Start()
    {
        count1 = 0;
        count2 = 0;
        tempCount = 0;

        // Both buttons start disabled so nothing can be clicked during the intro. coRoutine1
        // enables juggCap at its end, and closeCap enables button later in each round.
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;

        // The coroutine is started by its name as a string, as are most coroutines here, so
        // renaming any coroutine method means changing the matching string too.
        StartCoroutine("coRoutine1");

    }
    

    /// <summary>
    /// Intro timeline: Text1 bounces in and slides away, Text2 does the same, the customer walks
    /// in, then the speech cloud appears, followed by the recipe card. The waits add up to
    /// 1.0+3.5+2.5+3.5+1.3+2.4+3.5+3+0.8 = 21.5 s before the cap becomes clickable.
    /// </summary>
    IEnumerator coRoutine1()
    {
        yield return new WaitForSeconds(1.0f);
        // easeOutElastic gives the text a bounce as it reaches local y 1.87. The 3.5 s wait after
        // it covers the 1.5 s tween plus about 2 s on screen.
        iTween.MoveTo(GameObject.Find("Text1"), iTween.Hash("y", 1.87f, "time", 1.5f, "islocal", true, "easeType", iTween.EaseType.easeOutElastic));
        GameObject.Find("Sound1").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3.5f);

        // Slides the text out along local x to 7.93 in 0.7 s with a linear ease.
        iTween.MoveTo(GameObject.Find("Text1"), iTween.Hash("x", 7.93f, "time", 0.7f, "islocal", true, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(2.5f);
        iTween.MoveTo(GameObject.Find("Text2"), iTween.Hash("y", 1.87f, "time", 1.5f, "islocal", true, "easeType", iTween.EaseType.easeOutElastic));
        GameObject.Find("Sound2").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3.5f);
        iTween.MoveTo(GameObject.Find("Text2"), iTween.Hash("x", 7.93f, "time", 0.7f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.3f);
        // The customer walks to local x -1.81 over 1.8 s. The 2.4 s wait lets it arrive before the
        // cloud shows.
        iTween.MoveTo(GameObject.Find("customer1"), iTween.Hash("x", -1.81f, "time", 1.8f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.4f);
        // Sprites here are shown and hidden only by alpha (1 shows, 0 hides, with a white tint),
        // never by deactivating them. GameObject.Find only returns active objects, so every object
        // stays findable.
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(3.5f);
        // The recipe card replaces the cloud and its text at the same moment, and stays for 3 s.
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(3f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.8f);
        // Showing hint i2 and enabling the cap button is the end state that coRoutine1 and every
        // next-round coroutine reach.
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = true;
    }



    /// <summary>
    ///  activated by button
    /// </summary>
    void juggCap()       /////for COVER clicking
    {
        // Each activation advances count1 by one, so clicks alternate between opening and closing
        // the cap. For example, the third click gives count1 = 3 and opens the cap for chocolate,
        // and the fourth gives 4 and closes it.
        count1++;

        if (count1 == 1)
        {

            StartCoroutine("openCapForMangoShake");

        }
        // Any even value closes the cap, whatever the drink. purMilk re-enables the cap button, so
        // the second click of a round lands here.
        if (count1 == 2 || count1 == 4 || count1 == 6 || count1 == 8 || count1 == 10 || count1 == 12)
        {
            StartCoroutine("closeCap");
        }
        if (count1 == 3)
        {
            StartCoroutine("openCapForChocolateShake");
        }
        if (count1 == 5)
        {
            StartCoroutine("openCapForVanillaShake");
        }
        if (count1 == 7)
        {
            StartCoroutine("openCapForAppleShake");
        }
        if (count1 == 9)
        {
            StartCoroutine("openCapForStrawberryShake");
        }
        if (count1 == 11)
        {
            StartCoroutine("openCapForBananaShake");
        }

    }
    /// <summary>
    ///  Open Cap For Mango Shake
    /// </summary>
    /// <returns></returns>
    IEnumerator openCapForMangoShake()
    {
        // i2 is hidden and the cap button is disabled before the rotation starts, so a second
        // click cannot arrive during the 1 s turn and advance count1 twice.
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = false;
        // Tilts the cap open to z -105.75. No islocal is given, and closeCap turns it back to z 0.
        iTween.RotateTo(GameObject.Find("juggCap"), iTween.Hash("z", -105.75f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        // The 1.5 s wait outlasts the 1 s rotation, so the hint appears only once the cap is open.
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        // The first mango piece becomes draggable and gets the scale effect. The mango drops then
        // continue through putMangos.
        GameObject.Find("m1").AddComponent<Drag>();
        GameObject.Find("m1").AddComponent<ScaleBtnEffect>();
    }



    /// <summary>
    /// Close cap for all  drinks
    /// </summary>
    /// <returns></returns>
    IEnumerator closeCap()
    {
        // Shared by all six drinks: it undoes the open rotation and then hands control to the
        // blender button.
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = false;
        // Returns the cap to z 0 over 1 s. The 1.5 s wait below lets it finish.
        iTween.RotateTo(GameObject.Find("juggCap"), iTween.Hash("z", 0f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        // Enables the on/off button for the first time in the round. The first press then reaches
        // onButton, because tempCount was reset by the last ingredient step.
        GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("button").AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    ///  Open Cap For Chocolate Shake
    /// </summary>
    /// <returns></returns>
    IEnumerator openCapForChocolateShake()
    {
        // Same steps as openCapForMangoShake. Only the hint sprite (i8) and the first draggable
        // piece (c1) differ.
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("juggCap"), iTween.Hash("z", -105.75f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("c1").AddComponent<Drag>();
        GameObject.Find("c1").AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    ///  Open Cap For Vanilla Shake
    /// </summary>
    /// <returns></returns>
    IEnumerator openCapForVanillaShake()
    {
        // Same steps as the mango version, with hint i7 and first piece v1.
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("juggCap"), iTween.Hash("z", -105.75f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("v1").AddComponent<Drag>();
        GameObject.Find("v1").AddComponent<ScaleBtnEffect>();

    }
    /// <summary>
    ///  Open Cap For Apple Shake
    /// </summary>
    /// <returns></returns>
    IEnumerator openCapForAppleShake()
    {
        // Same steps as the mango version, with hint i1 and first piece a1.
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("juggCap"), iTween.Hash("z", -105.75f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("a1").AddComponent<Drag>();
        GameObject.Find("a1").AddComponent<ScaleBtnEffect>();

    }
    /// <summary>
    ///  Open Cap For Strawberry Shake
    /// </summary>
    /// <returns></returns>
    IEnumerator openCapForStrawberryShake()
    {
        // Same steps as the mango version, with hint i8 and first piece s1.
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("juggCap"), iTween.Hash("z", -105.75f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("s1").AddComponent<Drag>();
        GameObject.Find("s1").AddComponent<ScaleBtnEffect>();

    }
    /// <summary>
    ///  Open Cap For Banana Shake
    /// </summary>
    /// <returns></returns>
    IEnumerator openCapForBananaShake()
    {
        // Same steps as the mango version, with hint i7 and first piece b1.
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("juggCap"), iTween.Hash("z", -105.75f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("b1").AddComponent<Drag>();
        GameObject.Find("b1").AddComponent<ScaleBtnEffect>();

    }
    /// <summary>
    ///  On / Off Button
    /// </summary>
    void button()
    {
        // A press with tempCount 1 turns the blender on and a press with 2 turns it off. offButton
        // sets the counter back to 0, which the next round's ingredient drops rely on.
        tempCount++;

        if (tempCount == 1)
        {
            StartCoroutine("onButton");

        }
        if (tempCount == 2)
        {
            StartCoroutine("offButton");

        }
    }
    /// <summary>
    ///  On Button
    /// </summary>
    IEnumerator onButton()
    {
        // Pauses any iTween animation already on the button while it turns, and disables clicks.
        // Both are undone after the 5 s wait at the end.
        iTween.Pause(GameObject.Find("button"));
        GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("i4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("JucierSound").GetComponent<AudioSource>().Play();
        // Turns the knob to z -90. It uses a speed rather than a fixed time.
        iTween.RotateTo(GameObject.Find("button"), iTween.Hash("z", -90f, "speed", 100.0f, "easetype", iTween.EaseType.linear));
        // A looping shake on the jug stands in for blending. It runs until offButton calls
        // iTween.Stop on jugg.
        iTween.ShakeRotation(GameObject.Find("jugg"), iTween.Hash("z", 3.0f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        // For each even count1 the drink's ingredient sprites are hidden, as if blended. For
        // mango, chocolate, vanilla and strawberry, changeOpacities then fades the milk sprite
        // appleshake out and the drink's coloured fill in. For apple (8) and banana (12) only the
        // sprites are hidden.
        if (count1 == 2)
        {
            GameObject.Find("m1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("m2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("m3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
          
            StartCoroutine(changeOpacities("mangoShake"));
         
        }
        if (count1 == 4)
        {
            GameObject.Find("c1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("c2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            // The cream was moved into Drinks by purCream, so it is hidden here as part of the
            // blend. vanillaShake and strawberryShake bring it back.
            GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            StartCoroutine(changeOpacities("ChocolateShake"));

        }
        if (count1 == 6)
        {
            GameObject.Find("v1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("v2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            StartCoroutine(changeOpacities("VanillaShake"));

        }
        if (count1 == 8)
        {
            GameObject.Find("a1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("a2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (count1 == 10)
        {
            GameObject.Find("s1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("s2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            StartCoroutine(changeOpacities("StrawberryShake"));

        }
        if (count1 == 12)
        {
            GameObject.Find("b1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

            GameObject.Find("b2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        // The 5 s wait is longer than the roughly 1.1 s fade. After it, the i4 hint and the button
        // return so the player can switch the blender off.
        yield return new WaitForSeconds(5f);
        GameObject.Find("i4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
        iTween.Resume(GameObject.Find("button"));
    }
    /// <summary>
    /// Off Button
    /// </summary>
    /// <returns></returns>
    IEnumerator offButton()
    {
        // Resetting here leaves tempCount at 0 for the ingredient drops of the next round.
        tempCount = 0;
        iTween.Pause(GameObject.Find("button"));
        // The button stays disabled after this. closeCap in the next round is what enables it
        // again.
        GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("JucierSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("i4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        iTween.RotateTo(GameObject.Find("button"), iTween.Hash("z", 0f, "speed", 100.0f, "easetype", iTween.EaseType.linear));
        // Stopping all iTween work on jugg ends the looping ShakeRotation from onButton.
        iTween.Stop(GameObject.Find("jugg"));
        // The glass slides to local x -2.33, where purShake pours into it.
        iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -2.33f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("jugg").AddComponent<ScaleBtnEffect>();
        iTween.Resume(GameObject.Find("jugg"));
        // Making the jug draggable is the hand-off to putShake.
        GameObject.Find("jugg").AddComponent<Drag>();



    }

    /// <summary>
    ///  for oppacity change 
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    IEnumerator changeOpacities(string str)
    {
        // Fades appleshake out and the named sprite in, in steps of 0.099 every 0.1 s, with every
        // colour forced to white. curOppacity holds appleshake's alpha before this step and
        // decides whether another step runs. Worked example from alphas 1 and 0: after 9 steps
        // they are 0.109 and 0.891. Step 10 drops appleshake to 0.01, which is at most 0.1, so
        // both snap to 0 and 1. Because curOppacity was 0.109, an 11th step runs, snaps again and
        // stops, about 1.1 s in all.
        float curOppacity = GameObject.Find("appleshake").GetComponent<tk2dSprite>().color.a;

        GameObject.Find("appleshake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("appleshake").GetComponent<tk2dSprite>().color.a - 0.099f);
        GameObject.Find(str).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find(str).GetComponent<tk2dSprite>().color.a + 0.099f);
        // The snap keeps the alphas from overshooting past 0 or above 1 once the fade is nearly
        // done.
        if (GameObject.Find("appleshake").GetComponent<tk2dSprite>().color.a <= 0.1f)
        {
            GameObject.Find("appleshake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find(str).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        
        }
     
        yield return new WaitForSeconds(0.1f);
        // Each further step is a new coroutine started from this one rather than a loop. If
        // appleshake is already below 0.1 when the fade is first called, only one step runs.
        if (curOppacity >= 0.1f)
        {
            StartCoroutine(changeOpacities(str));
        }


    }

    /// <summary>
    ///  Place Mango
    /// </summary>
    public void putMangos()
    {
        // Mango takes three drops, one per piece: tempCount 1, 2 and 3 start Mango1, Mango2 and
        // Mango3. The other fruits take two.
        tempCount++;

        if (tempCount == 1)
        {
            StartCoroutine("Mango1");
        }
        if (tempCount == 2)
        {
            StartCoroutine("Mango2");
        }
        if (tempCount == 3)
        {
            StartCoroutine("Mango3");
        }
    }
    /// <summary>
    ///  Mango 1
    /// </summary>
    /// <returns></returns>
    IEnumerator Mango1()
    {
        // Moves m1 into the jug at local (8.2, 3.56) over 1 s. After 1.5 s the hint returns and m2
        // becomes the next draggable piece.
        iTween.MoveTo(GameObject.Find("m1"), iTween.Hash("x", 8.2f, "y", 3.56f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("m2").AddComponent<ScaleBtnEffect>();
        GameObject.Find("m2").AddComponent<Drag>();
    }
    /// <summary>
    ///  Mango 2
    /// </summary>
    /// <returns></returns>
    IEnumerator Mango2()
    {
        // Same pattern as Mango1: m2 goes in, then m3 is made draggable.
        iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", 8.11f, "y", 3.60f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("m3").AddComponent<ScaleBtnEffect>();
        GameObject.Find("m3").AddComponent<Drag>();

    }

    /// <summary>
    ///  Mango 3
    /// </summary>
    /// <returns></returns>
    IEnumerator Mango3()
    {
        // The last mango step resets tempCount first. After 3 s it makes the milk bottle
        // draggable, so mango skips sugar and cream.
        tempCount = 0;
        iTween.MoveTo(GameObject.Find("m3"), iTween.Hash("x", 8.23f, "y", 3.46f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        GameObject.Find("milkBtl").AddComponent<ScaleBtnEffect>();
        GameObject.Find("milkBtl").AddComponent<Drag>();
    }

    /// <summary>
    /// Place Chocolate
    /// </summary>
    public void putChocolate()
    {
        // Chocolate takes two drops, driven by tempCount 1 and 2.
        tempCount++;

        if (tempCount == 1)
        {
            StartCoroutine("Chocolate1");
        }
        if (tempCount == 2)
        {
            StartCoroutine("Chocolate2");
        }

    }
    /// <summary>
    /// Chocolate 1
    /// </summary>
    /// <returns></returns>
    IEnumerator Chocolate1()
    {
        // c1 moves into the jug, then c2 becomes draggable after 1.5 s.
        iTween.MoveTo(GameObject.Find("c1"), iTween.Hash("x", 2.46f, "y", 0.46f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("c2").AddComponent<ScaleBtnEffect>();
        GameObject.Find("c2").AddComponent<Drag>();
    }
    /// <summary>
    ///  Chocolate 2
    /// </summary>
    /// <returns></returns>
    IEnumerator Chocolate2()
    {
        // The last chocolate drop resets tempCount and leads straight to the cream pot, skipping
        // sugar.
        tempCount = 0;
        iTween.MoveTo(GameObject.Find("c2"), iTween.Hash("x", 2.56f, "y", 0.81f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.5f);
        GameObject.Find("creamPot").AddComponent<ScaleBtnEffect>();
        GameObject.Find("creamPot").AddComponent<Drag>();
    }


    /// <summary>
    ///  Place Vanilla
    /// </summary>
    public void putVanilla()
    {
        // Vanilla takes two drops, driven by tempCount 1 and 2.
        tempCount++;

        if (tempCount == 1)
        {
            StartCoroutine("vanilla1");
        }
        if (tempCount == 2)
        {
            StartCoroutine("vanilla2");
        }

    }
    /// <summary>
    ///  vanilla 1
    /// </summary>
    /// <returns></returns>
    IEnumerator vanilla1()
    {
        // v1 moves into the jug, then v2 becomes draggable after the hint i7 returns.
        iTween.MoveTo(GameObject.Find("v1"), iTween.Hash("x", 2.43f, "y", 0.52f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("v2").AddComponent<ScaleBtnEffect>();
        GameObject.Find("v2").AddComponent<Drag>();
    }
    /// <summary>
    /// vanilla 2
    /// </summary>
    /// <returns></returns>
    IEnumerator vanilla2()
    {
        // The last vanilla drop resets tempCount and leads to the sugar, giving it a
        // ScaleBtnEffect and Drag.
        tempCount = 0;
        iTween.MoveTo(GameObject.Find("v2"), iTween.Hash("x", 2.47f, "y", 0.53f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.5f);
        GameObject.Find("sugar").AddComponent<ScaleBtnEffect>();
        GameObject.Find("sugar").AddComponent<Drag>();
    }


    /// <summary>
    /// Place Apple
    /// </summary>
    public void putApples()
    {
        // Apple takes two drops, driven by tempCount 1 and 2.
        tempCount++;

        if (tempCount == 1)
        {
            StartCoroutine("apple1");
        }
        if (tempCount == 2)
        {
            StartCoroutine("apple2");
        }

    }
    /// <summary>
    /// Apple 1
    /// </summary>
    /// <returns></returns>
    IEnumerator apple1()
    {
        // a1 moves into the jug, then a2 becomes draggable after hint i1.
        iTween.MoveTo(GameObject.Find("a1"), iTween.Hash("x", 2.48f, "y", 0.47f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("a2").AddComponent<ScaleBtnEffect>();
        GameObject.Find("a2").AddComponent<Drag>();
    }
    /// <summary>
    /// Apple 2
    /// </summary>
    /// <returns></returns>
    IEnumerator apple2()
    {
        // The last apple drop resets tempCount. Unlike vanilla2, it resumes the sugar's iTween
        // animations instead of adding another ScaleBtnEffect, since the vanilla round, which runs
        // earlier, already added one.
        tempCount = 0;
        iTween.MoveTo(GameObject.Find("a2"), iTween.Hash("x", 2.52f, "y", 0.50f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.5f);
        iTween.Resume(GameObject.Find("sugar"));
        GameObject.Find("sugar").AddComponent<Drag>();
    }

    /// <summary>
    /// Place Strawberry
    /// </summary>
    public void putStrawberry()
    {
        // Strawberry takes two drops, driven by tempCount 1 and 2.
        tempCount++;

        if (tempCount == 1)
        {
            StartCoroutine("strawberry1");
        }
        if (tempCount == 2)
        {
            StartCoroutine("strawberry2");
        }

    }
    /// <summary>
    ///  Strawberry 1
    /// </summary>
    /// <returns></returns>
    IEnumerator strawberry1()
    {
        // s1 moves into the jug, then s2 becomes draggable after hint i8.
        iTween.MoveTo(GameObject.Find("s1"), iTween.Hash("x", 2.50f, "y", 0.50f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("s2").AddComponent<ScaleBtnEffect>();
        GameObject.Find("s2").AddComponent<Drag>();
    }
    /// <summary>
    /// Strawberry 2
    /// </summary>
    /// <returns></returns>
    IEnumerator strawberry2()
    {
        // The last strawberry drop resets tempCount, then resumes and re-enables dragging on the
        // sugar, as apple2 does.
        tempCount = 0;
        iTween.MoveTo(GameObject.Find("s2"), iTween.Hash("x", 2.42f, "y", 0.63f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.5f);
        iTween.Resume(GameObject.Find("sugar"));
        GameObject.Find("sugar").AddComponent<Drag>();
    }
    /// <summary>
    ///  Place Banana
    /// </summary>
    public void putBanana()
    {
        // Banana takes two drops, driven by tempCount 1 and 2.
        tempCount++;

        if (tempCount == 1)
        {
            StartCoroutine("banana1");
        }
        if (tempCount == 2)
        {
            StartCoroutine("banana2");
        }

    }
    /// <summary>
    /// Banana 1
    /// </summary>
    /// <returns></returns>
    IEnumerator banana1()
    {
        // b1 moves into the jug, then b2 becomes draggable after hint i7.
        iTween.MoveTo(GameObject.Find("b1"), iTween.Hash("x", 2.49f, "y", 0.46f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("i7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("b2").AddComponent<ScaleBtnEffect>();
        GameObject.Find("b2").AddComponent<Drag>();
    }
    /// <summary>
    /// Banana 2
    /// </summary>
    /// <returns></returns>
    IEnumerator banana2()
    {
        // The last banana drop resets tempCount, then resumes and re-enables dragging on the
        // sugar.
        tempCount = 0;
        iTween.MoveTo(GameObject.Find("b2"), iTween.Hash("x", 2.39f, "y", 0.58f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.5f);
        iTween.Resume(GameObject.Find("sugar"));
        GameObject.Find("sugar").AddComponent<Drag>();
    }

    /// <summary>
    ///  Place Sugar
    /// </summary>
    public void putSugar()
    {
        // Pouring sugar is a single step, so no counter is used.
        StartCoroutine("purSugar");

    }
    /// <summary>
    ///  pur Sugar
    /// </summary>
    /// <returns></returns>
    IEnumerator purSugar()
    {
        // Sugar timeline: it moves over the jug in 0.5 s, tilts to z -138 in 1 s, pours particles
        // for 3 s, waits 1.8 s, tilts back, and after 1.9 s returns to local (0.03, -0.37).
        iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", 2.02f, "y", 1.85f, "time", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("z", -138f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.0f);
        GameObject.Find("sugarParticle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("sugarParticle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1.8f);
        iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("z", 0f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.9f);
        iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", 0.03f, "y", -0.37f, "time", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.5f);







        // count1 is still odd here because the cap is open. Vanilla (5) and strawberry (9) go on
        // to the cream pot, while apple (7) and banana (11) go straight to the milk bottle.
        if (count1 == 3 || count1 == 5 || count1 == 9)
        {

            GameObject.Find("creamPot").AddComponent<ScaleBtnEffect>();
            iTween.Resume(GameObject.Find("creamPot"));
            GameObject.Find("creamPot").AddComponent<Drag>();

        }
       
        else
        {
            iTween.Resume(GameObject.Find("milkBtl"));
            GameObject.Find("milkBtl").AddComponent<Drag>();
           
        }
       
    }

    /// <summary>
    /// Place Cream
    /// </summary>
    public void putCream()
    {
        StartCoroutine("purCream");

    }
    /// <summary>
    ///  Pur Cream
    /// </summary>
    /// <returns></returns>
    IEnumerator purCream()
    {
        // Cream timeline: the pot moves over the jug, tilts to z -110.25, drops its cream, turns
        // back and returns to local (0.855, -0.50). After that the milk bottle is enabled.
        iTween.MoveTo(GameObject.Find("creamPot"), iTween.Hash("x", 2.33f, "y", 1.93f, "time", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(GameObject.Find("creamPot"), iTween.Hash("z", -110.25f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.9f);
        // The cream is reparented to Drinks before it moves, so it stays in the drink when the pot
        // leaves. Its local target (2.47, 0.64) is then relative to Drinks.
        GameObject.Find("cream").transform.parent = GameObject.Find("Drinks").transform;
        iTween.MoveTo(GameObject.Find("cream"), iTween.Hash("x", 2.47f, "y", 0.64f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        // sortingOrder 4 draws the cream above sprites with a lower sorting order.
        GameObject.Find("cream").GetComponent<Renderer>().sortingOrder = 4;
        yield return new WaitForSeconds(1.0f);
        iTween.RotateTo(GameObject.Find("creamPot"), iTween.Hash("z", 0f, "time", 1.2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.3f);
        iTween.MoveTo(GameObject.Find("creamPot"), iTween.Hash("x", 0.855f, "y", -0.50f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.3f);
        // Milk always follows cream, so every drink that uses cream ends with the milk bottle.
        iTween.Resume(GameObject.Find("milkBtl"));
        GameObject.Find("milkBtl").AddComponent<Drag>();

    }



    /// <summary>
    ///  Place Milk
    /// </summary>
    public void putMilk()
    {
        StartCoroutine("purMilk");

    }
    /// <summary>
    ///  Pur Milk
    /// </summary>
    /// <returns></returns>
    IEnumerator purMilk()
    {
        // Milk timeline: the bottle moves over the jug and tilts. Milk particles and sound play,
        // and the jug's milk sprite appleshake grows to scale (1, 1) over 2.8 s. Then the pour
        // stops and the bottle returns.
        iTween.MoveTo(GameObject.Find("milkBtl"), iTween.Hash("x", 1.6f, "y", 1.83f, "time", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.8f);
        iTween.RotateTo(GameObject.Find("milkBtl"), iTween.Hash("z", -105.27f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.0f);
        GameObject.Find("milkParticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("MilkSound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2.9f);
        // The next-round coroutines flatten appleshake to y 0, so this growth reads as the jug
        // filling from empty.
        iTween.ScaleTo(GameObject.Find("appleshake"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.0f);
        GameObject.Find("MilkSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("milkParticles").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(2.0f);
        iTween.RotateTo(GameObject.Find("milkBtl"), iTween.Hash("z", 0f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.0f);
        iTween.MoveTo(GameObject.Find("milkBtl"), iTween.Hash("x", 1.55f, "y", -0.04f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        // Shows the cap hint again and enables the cap. The next click gives an even count1 and
        // closes it.
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = true;
    }




    /// <summary>
    ///  place Shake
    /// </summary>
    public void putShake()
    {
        // Pouring the shake is a single step, so no counter is used.
        StartCoroutine("purShake");

    }
    /// <summary>
    /// pur Shake
    /// </summary>
    /// <returns></returns>
    IEnumerator purShake()
    {
        
        // The jug moves over the glass, which offButton placed at local x -2.33, and tilts to z
        // 75.
        iTween.MoveTo(GameObject.Find("jugg"), iTween.Hash("x", -1.16f, "y", 1.94f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.3f);
        iTween.RotateTo(GameObject.Find("jugg"), iTween.Hash("z", 75f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.2f);
        // Each branch plays the drink's particles and the pour sound. It grows the glass's fill to
        // (1, 1) while shrinking the jug's fill to (0.55, 0) over 2.8 s. Mango fills glassShake
        // and empties mangoShake.
        if (count1 == 2)
        {
            GameObject.Find("mangoParticles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("glassShake"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("mangoShake"), iTween.Hash("x", 0.55f, "y", 0.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("mangoParticles").GetComponent<ParticleSystem>().Stop();

            yield return new WaitForSeconds(2.5f);
        }
        // Two objects are used whose names differ only in the first letter: the lowercase
        // chocolateShake fills the glass, and the capitalised ChocolateShake, faded in by
        // changeOpacities, empties from the jug.
        if (count1 == 4)
        {
            GameObject.Find("chocolateParticles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("chocolateShake"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("ChocolateShake"), iTween.Hash("x", 0.55f, "y", 0.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("chocolateParticles").GetComponent<ParticleSystem>().Stop();

            yield return new WaitForSeconds(2.5f);

        }
        // Same pairing as chocolate: vanillaShake fills the glass and VanillaShake empties from
        // the jug.
        if (count1 == 6)
        {
            

            GameObject.Find("vanillaParticles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("vanillaShake"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("VanillaShake"), iTween.Hash("x", 0.55f, "y", 0.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("vanillaParticles").GetComponent<ParticleSystem>().Stop();

            yield return new WaitForSeconds(2.5f);
        }
        // For apple there was no fade, so the jug still shows appleshake. That is what shrinks,
        // while AppleShake fills the glass.
        if (count1 == 8)
        {

            GameObject.Find("appleParticles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("AppleShake"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("appleshake"), iTween.Hash("x", 0.55f, "y", 0.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("appleParticles").GetComponent<ParticleSystem>().Stop();

            yield return new WaitForSeconds(2.5f);
        }
        // Same pairing as chocolate: strawberryShake fills the glass and StrawberryShake empties
        // from the jug.
        if (count1 == 10)
        {
           
         

            GameObject.Find("strawberryParticles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("strawberryShake"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("StrawberryShake"), iTween.Hash("x", 0.55f, "y", 0.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("strawberryParticles").GetComponent<ParticleSystem>().Stop();

            yield return new WaitForSeconds(2.5f);
        }
        // Banana also had no fade, so the jug's appleshake shrinks while bananaShake fills the
        // glass.
        if (count1 == 12)
        {
          
            GameObject.Find("bananaParticles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("bananaShake"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("appleshake"), iTween.Hash("x", 0.55f, "y", 0.0f, "time", 2.8f, "islocal", true, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("MilkSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("bananaParticles").GetComponent<ParticleSystem>().Stop();

            yield return new WaitForSeconds(2.5f);

        }
         // Common to all drinks: the jug turns upright, moves back to local (2.6, 0.8) and scales
         // to (1, 1).
         iTween.RotateTo(GameObject.Find("jugg"), iTween.Hash("z", 0f, "time", 0.7f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.7f);
        iTween.MoveTo(GameObject.Find("jugg"), iTween.Hash("x", 2.6f, "y", 0.8f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("jugg"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(1.40f);
        // The straw slides in to local (-3.85, 0.08) and then becomes draggable, handing off to
        // putStraw.
        iTween.MoveTo(GameObject.Find("straw"), iTween.Hash("x", -3.85f, "y", 0.08f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.25f);
        GameObject.Find("straw").AddComponent<ScaleBtnEffect>();
        iTween.Resume(GameObject.Find("straw"));
        GameObject.Find("straw").AddComponent<Drag>();
        



    }


    /// <summary>
    ///  Straw -> Final
    /// </summary>
    public void putStraw()
    {
        StartCoroutine("placeStraw");

    }
    /// <summary>
    ///  Straw
    /// </summary>
    /// <returns></returns>
    IEnumerator placeStraw()
    {
        // The straw moves onto the glass and is reparented to it, so it follows the glass. The
        // next-round coroutines reparent it back to Drinks.
        iTween.MoveTo(GameObject.Find("straw"), iTween.Hash("x", -0.49f, "y", 0.91f, "time", 1.0f, "islocal", true, "easeType", iTween.EaseType.linear));
        GameObject.Find("straw").transform.parent = GameObject.Find("glass").transform;
        yield return new WaitForSeconds(2.0f);
        // Two seconds later the effect plays and the next button is shown and enabled.
        GameObject.Find("Redeffect").GetComponent<ParticleSystem>().Play();
        GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = true;
        
    }
    /// <summary>
    /// nextBtn
    /// </summary>
    void nextBtn()
    {
        // Each press starts the next round in the same order count1 uses. After round n, count2 is
        // n and the next cap click makes count1 2n+1. For example, after mango (count1 2), count2
        // 1 starts chocolate, and the next cap click gives count1 3.
        count2++;
        if (count2 == 1)
        {
            StartCoroutine("chocoShake");
            AdsHandler.ShowInterstatialAd();
        }
        if (count2 == 2)
        {
            StartCoroutine("vanillaShake");
            AdsHandler.ShowInterstatialAd();

        }
        if (count2 == 3)
        {
            StartCoroutine("appleShake");
            AdsHandler.ShowInterstatialAd();

        }
        if (count2 == 4)
        {
            StartCoroutine("strawberryShake");
            AdsHandler.ShowInterstatialAd();
        }
        if (count2 == 5)
        {
            StartCoroutine("bananaShake");
            AdsHandler.ShowInterstatialAd();

        }
        if (count2 == 6)
        {

            GameObject.Find("Redeffect").GetComponent<ParticleSystem>().loop = true;
            // Loads the scene with build index 1. The ad call after it still runs, because the
            // rest of this method executes first.
            Application.LoadLevel(1);
            AdsHandler.ShowInterstatialAd();
            
        }
    }
    /// <summary>
    /// Resets the scene for the chocolate customer. It hides the next button, clears the previous
    /// drink, swaps the customer, cloud text, recipe and straw sprites, then repeats the intro
    /// tail: walk-in, cloud for 3.5 s, recipe for 3 s, then the cap.
    /// </summary>
    IEnumerator chocoShake()
    {
        GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;

        iTween.MoveFrom(GameObject.Find("glass"), iTween.Hash("x", -5.91f, "y", 0.17f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("glass"));
        iTween.MoveFrom(GameObject.Find("customer1"), iTween.Hash("x", -7.5f, "y", -0.39f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("customer1"));
        // Flattens the jug's milk sprite to y 0 and, after the wait, makes it opaque again after
        // changeOpacities faded it. purMilk then grows it back.
        iTween.ScaleTo(GameObject.Find("appleshake"), iTween.Hash("x", 0.75f, "y", 0f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("appleshake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        // Hides the fill left in the glass by the previous round. For mango that fill is
        // glassShake.
        GameObject.Find("glassShake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

        // SetSprite looks up each new frame by name in the sprite's collection, so these strings
        // must match the collection's sprite names exactly.
        GameObject.Find("customer1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("customer1").GetComponent<tk2dSprite>().GetSpriteIdByName("customers_03"));
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("cloudText").GetComponent<tk2dSprite>().GetSpriteIdByName("text (1)"));
        GameObject.Find("recipe").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("recipe").GetComponent<tk2dSprite>().GetSpriteIdByName("recipe_02"));
        GameObject.Find("straw").transform.parent = GameObject.Find("Drinks").transform;
        GameObject.Find("straw").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("straw").GetComponent<tk2dSprite>().GetSpriteIdByName("straws (4)"));
        iTween.MoveTo(GameObject.Find("customer1"), iTween.Hash("x", -1.81f, "time", 1.8f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.4f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

        yield return new WaitForSeconds(3.5f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(3f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Same shape as chocoShake, for the vanilla customer. It hides the chocolate fill in the glass
    /// and also returns the cream to the pot.
    /// </summary>
    IEnumerator vanillaShake()
    {
        GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveFrom(GameObject.Find("glass"), iTween.Hash("x", -5.91f, "y", 0.17f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("glass"));
        iTween.MoveFrom(GameObject.Find("customer1"), iTween.Hash("x", -7.5f, "y", -0.39f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("customer1"));
        iTween.ScaleTo(GameObject.Find("appleshake"), iTween.Hash("x", 0.75f, "y", 0f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("appleshake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("chocolateShake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("customer1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("customer1").GetComponent<tk2dSprite>().GetSpriteIdByName("customers_04"));
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("cloudText").GetComponent<tk2dSprite>().GetSpriteIdByName("text (5)"));
        GameObject.Find("recipe").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("recipe").GetComponent<tk2dSprite>().GetSpriteIdByName("recipe_11"));
        GameObject.Find("straw").transform.parent = GameObject.Find("Drinks").transform;
        GameObject.Find("straw").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("straw").GetComponent<tk2dSprite>().GetSpriteIdByName("straws (1)"));
        // The cream was moved into Drinks by purCream and hidden by onButton. It is moved back,
        // straightened, reparented to creamPot and made visible 0.5 s later for reuse.
        iTween.MoveTo(GameObject.Find("cream"), iTween.Hash("x", -0.04f, "y", 0.09f, "time", 0.3f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("cream"), iTween.Hash("z", 0.0f, "time", 0.2f, "easetype", iTween.EaseType.linear));
        GameObject.Find("cream").transform.parent = GameObject.Find("creamPot").transform;
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(2f);
        // From here on the sequence is the same walk-in, cloud, recipe and cap timing as in
        // chocoShake.
        iTween.MoveTo(GameObject.Find("customer1"), iTween.Hash("x", -1.81f, "time", 1.8f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.4f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(3.5f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(3f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Same shape as chocoShake, for the apple customer. It also swaps the ingredient crates: the
    /// mango, chocolate and vanilla crates are hidden and the apple, strawberry and banana crates
    /// slide into place.
    /// </summary>
    IEnumerator appleShake()
    {
        GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;

        iTween.MoveFrom(GameObject.Find("glass"), iTween.Hash("x", -5.91f, "y", 0.17f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("glass"));
        iTween.MoveFrom(GameObject.Find("customer1"), iTween.Hash("x", -7.5f, "y", -0.39f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("customer1"));
        iTween.ScaleTo(GameObject.Find("appleshake"), iTween.Hash("x", 0.75f, "y", 0f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("appleshake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("vanillaShake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("mangoCrate").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("chocolateCrate").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("vanillaCrate").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(GameObject.Find("appleCrate"), iTween.Hash("x", -3.33f, "time", 1.5f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("strawberryCrate"), iTween.Hash("y", -2.27f, "time", 1.5f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bananaCrate"), iTween.Hash("x", 2.92f, "time", 1.5f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.7f);
        // Makes the pieces of the last three fruits opaque, so the apple, strawberry and banana
        // rounds have visible ingredients to drag.
        GameObject.Find("a1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("a2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
       GameObject.Find("s1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("s2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("b1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("b2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("customer1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("customer1").GetComponent<tk2dSprite>().GetSpriteIdByName("customers_05"));
        // This round hides cloudText and shows cloudText1 instead. cloudText1 gets sorting order 5
        // so it draws above the cloud.
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("recipe").GetComponent<tk2dSprite>().GetSpriteIdByName("recipes_08"));
        GameObject.Find("straw").transform.parent = GameObject.Find("Drinks").transform;
        GameObject.Find("straw").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("straw").GetComponent<tk2dSprite>().GetSpriteIdByName("straws (2)"));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("customer1"), iTween.Hash("x", -1.81f, "time", 1.8f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.4f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloudText1").GetComponent<Renderer>().sortingOrder = 5;
        GameObject.Find("cloudText1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(3.5f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("cloudText1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(3f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Same shape as vanillaShake, for the strawberry customer. It hides the apple fill AppleShake
    /// in the glass and returns the cream to the pot for the strawberry drink.
    /// </summary>
    IEnumerator strawberryShake()
    {
        GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;
  

        iTween.MoveFrom(GameObject.Find("glass"), iTween.Hash("x", -5.91f, "y", 0.17f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("glass"));
        iTween.MoveFrom(GameObject.Find("customer1"), iTween.Hash("x", -7.5f, "y", -0.39f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("customer1"));
        iTween.ScaleTo(GameObject.Find("appleshake"), iTween.Hash("x", 0.75f, "y", 0f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("appleshake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("AppleShake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        // Moves the cream back to local (-0.04, 0.09) and reparents it to creamPot, as
        // vanillaShake does. It is shown again after 0.5 s.
        iTween.MoveTo(GameObject.Find("cream"), iTween.Hash("x", -0.04f, "y", 0.09, "time", 0.3f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("cream"), iTween.Hash("z", 0.0f, "time", 0.2f, "easetype", iTween.EaseType.linear));
        GameObject.Find("cream").transform.parent = GameObject.Find("creamPot").transform;
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("straw").transform.parent = GameObject.Find("Drinks").transform;
        GameObject.Find("straw").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("straw").GetComponent<tk2dSprite>().GetSpriteIdByName("straws (6)"));
        GameObject.Find("customer1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("customer1").GetComponent<tk2dSprite>().GetSpriteIdByName("customers_0_03"));
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("cloudText").GetComponent<tk2dSprite>().GetSpriteIdByName("text (3)"));
        GameObject.Find("recipe").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("recipe").GetComponent<tk2dSprite>().GetSpriteIdByName("recipes_02"));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("customer1"), iTween.Hash("x", -1.81f, "time", 1.8f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.4f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(3.5f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(3f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Same shape as chocoShake, for the last (banana) customer. It hides the strawberry fill in
    /// the glass. After this round, the sixth nextBtn press leaves the scene.
    /// </summary>
    IEnumerator bananaShake()
    {

        GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveFrom(GameObject.Find("glass"), iTween.Hash("x", -5.91f, "y", 0.17f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("glass"));
        iTween.MoveFrom(GameObject.Find("customer1"), iTween.Hash("x", -7.5f, "y", -0.39f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("customer1"));
        iTween.ScaleTo(GameObject.Find("appleshake"), iTween.Hash("x", 0.75f, "y", 0f, "time", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("appleshake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("strawberryShake").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("straw").transform.parent = GameObject.Find("Drinks").transform;
        GameObject.Find("customer1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("customer1").GetComponent<tk2dSprite>().GetSpriteIdByName("customers_0_04"));
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("cloudText").GetComponent<tk2dSprite>().GetSpriteIdByName("text (2)"));
        GameObject.Find("recipe").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("recipe").GetComponent<tk2dSprite>().GetSpriteIdByName("recipes_05"));
        GameObject.Find("straw").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("straw").GetComponent<tk2dSprite>().GetSpriteIdByName("straws (6)"));

        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("customer1"), iTween.Hash("x", -1.81f, "time", 1.8f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.4f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(3.5f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cloud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("cloudText").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(3f);
        GameObject.Find("recipe").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("juggCap").GetComponent<tk2dButton>().enabled = true;
    }
}
