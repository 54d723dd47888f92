/*
 * Runs a step-by-step cupcake decorating screen driven by one press counter. Start disables every
 * category button and the next button. An intro coroutine then plays two text banners and slides
 * in the first three category buttons, enabling only cupcakeButton. Each category handler disables
 * its button and opens its scroll grid. The public WrapperButton, CreamButton and similar methods
 * take a sprite name, hide every variant of that layer, show the named one and reveal the next
 * button. Each next press advances count, closes the current grid and unlocks the following
 * category. The seventh press starts the ending and the eighth leaves for scene 1.
 */
using UnityEngine;
using System.Collections;

public class cupcakeScript : MonoBehaviour {

	/// <summary>
	/// Counts next-button presses, and nextBtn reads it as the current step from 1 to 8. It is set
	/// only in Start and is never decremented.
	/// </summary>
	int count;
	/// <summary>
	/// Grid roots are kept as references because GameObject.Find does not return inactive objects,
	/// so a by-name lookup would fail once a grid is hidden with SetActive(false).
	/// </summary>
	public GameObject scrollViewforWrapperGrid;
	public GameObject scrollViewforCreamGrid;
	public GameObject scrollViewforSprinkleGrid;
	public GameObject scrollViewforCandyGrid;
	public GameObject scrollViewforBiscutGrid;
	public GameObject scrollViewforCandleGrid;
	public GameObject scrollViewforFruitGrid;

	// Use this for initialization
	void Start () {
		count=0;
		// All eight buttons start disabled, and each is enabled only at its turn in the sequence,
		// so the layers can only be picked in order.
		GameObject.Find("cupcakeButton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("creamButton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("sprinkleButton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("candyButton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("biscutButton").GetComponent<tk2dButton>().enabled=false;	
		GameObject.Find("candleButton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("decorButton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=false;
		StartCoroutine("coRoutine1");
	}


	//Animation
	IEnumerator coRoutine1()
	{
		
		// Timeline: banner 1 drops at 1 s, banner 2 at 7 s, and the cupcake, cream and sprinkle
		// buttons slide in at 12.5, 14.5 and 16.5 s. Only the cupcake button is enabled, at 18.8
		// s.
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("Text1"), iTween.Hash("y",1.86f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		GameObject.Find("Sound1").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3.5f);
		iTween.MoveTo(GameObject.Find("Text1"), iTween.Hash("x",7.93f,"time",0.7f,"islocal",true,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.5f);
		iTween.MoveTo(GameObject.Find("Text2"), iTween.Hash("y",1.86f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		GameObject.Find("Sound2").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3.5f);
		iTween.MoveTo(GameObject.Find("Text2"), iTween.Hash("x",7.93f,"time",0.7f,"islocal",true,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("cupcakeButton"), iTween.Hash("x",-1.93f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		GameObject.Find("InSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("creamButton"), iTween.Hash("y",-2.6f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		GameObject.Find("InSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("sprinkleButton"), iTween.Hash("x",2.35f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		GameObject.Find("InSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2.3f);
		GameObject.Find("cupcakeButton").GetComponent<tk2dButton>().enabled=true;
		// A category button gets ScaleBtnEffect only when it becomes the active step. Pressing it
		// disables the button and tweens its scale to 1 by 1.
		GameObject.Find("cupcakeButton").AddComponent<ScaleBtnEffect>();
		
	}
	



	//Cupcake Wrapper
	void cupcakeButton()
	{
		GameObject.Find("cupcakeButton").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("cupcakeButton"), iTween.Hash("x",1f,"y",1f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));
		// Opening the grid does not enable nextBtn; that waits until a wrapper is chosen in
		// changeWrap.
		scrollViewforWrapperGrid.SetActive(true);
	}
	
	void changeWrap(string str)
	{	
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);	
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
		// Hides all eight wrapper sprites, w1 to w8, by setting alpha to 0, so only the named
		// sprite stays visible afterwards. Every name must exist and be active, because
		// GameObject.Find returns null otherwise and GetComponent would throw.
		for(int i=1;i<=8;i++)
		{
			GameObject.Find("w"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		GameObject.Find("SparkleEffect").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SparkleSound").GetComponent<AudioSource>().Play();
		// If str is not one of w1 to w8, every wrapper stays hidden and that other sprite is shown
		// instead.
		GameObject.Find(str).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		
	}

	/// <summary>
	/// Public entry for the wrapper grid that only forwards to changeWrap. The cream, sprinkle,
	/// candy, biscuit, candle and fruit entries below follow the same pattern.
	/// </summary>
	public void WrapperButton(string str)
	{
		changeWrap(str);
	}








	//NextBtn
	void nextBtn()
	{	
		// Incremented before the checks, so the first press matches count==1. Step map: 1 wrapper,
		// 2 cream, 3 sprinkle, 4 candy, 5 biscuit, 6 candle, 7 fruit plus the ending, and 8 leaves
		// for scene 1. Presses beyond 8 match no branch.
		count++;
		if(count==1)
		{
			// Each closing step hides nextBtn by alpha and disables it. The next press can then
			// come only after the following layer's choice, or the ending, shows it again.
			GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find ("nextBtn").GetComponent<tk2dButton>().enabled=false;
			scrollViewforWrapperGrid.SetActive(false);	
			GameObject.Find("creamButton").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("creamButton").AddComponent<ScaleBtnEffect>();
			// An interstitial ad is shown at steps 1, 2 and 4 to 6 and when leaving at step 8.
			// Steps 3 and 7 start coroutines instead and show none.
			AdsHandler.ShowInterstatialAd();
		
		}
		if(count==2)
		{
			GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find ("nextBtn").GetComponent<tk2dButton>().enabled=false;
			scrollViewforCreamGrid.SetActive(false);	
			GameObject.Find("sprinkleButton").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("sprinkleButton").AddComponent<ScaleBtnEffect>();
			AdsHandler.ShowInterstatialAd();
		}

		//Sprinkle
		if(count==3)
		{
			// Step 3 runs as a coroutine because it waits 2 s and then 1.5 s while clearing the
			// first three layers and bringing in the remaining four buttons.
			StartCoroutine("coRoutine7");
		}



		if(count==4)
		{
			GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find ("nextBtn").GetComponent<tk2dButton>().enabled=false;
			scrollViewforCandyGrid.SetActive(false);	
			GameObject.Find("biscutButton").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("biscutButton").AddComponent<ScaleBtnEffect>();
			AdsHandler.ShowInterstatialAd();
		}
		if(count==5)
		{
			GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find ("nextBtn").GetComponent<tk2dButton>().enabled=false;
			scrollViewforBiscutGrid.SetActive(false);	
			GameObject.Find("candleButton").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("candleButton").AddComponent<ScaleBtnEffect>();
			AdsHandler.ShowInterstatialAd();
		}
		if(count==6)
		{
			GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find ("nextBtn").GetComponent<tk2dButton>().enabled=false;
			scrollViewforCandleGrid.SetActive(false);	
			GameObject.Find("decorButton").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("decorButton").AddComponent<ScaleBtnEffect>();
			AdsHandler.ShowInterstatialAd();
		}
		//Ending
		if(count==7)
		{
			StartCoroutine("Ending");
		}

		if(count==8)
		{
			// Loads build index 1, the same scene the main menu's play button loads.
			Application.LoadLevel(1);
			AdsHandler.ShowInterstatialAd();
		}
	}



	IEnumerator coRoutine7()
	{
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("nextBtn").GetComponent<tk2dButton>().enabled=false;
		scrollViewforSprinkleGrid.SetActive(false);	
		yield return new WaitForSeconds(2f);
		// Clears the cupcake, cream and sprinkle buttons and the wraper, cream and sprinkle layer
		// sprites by alpha only. The objects stay active in the scene.
		GameObject.Find("cupcakeButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("wraper").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("creamButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("cream").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("sprinkleButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("sprinkle").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		yield return new WaitForSeconds(1.5f);
		// Biscuit and candle buttons slide in together at 3.5 s, and candy and decor at 5.5 s.
		// Only candy is enabled, at 7.5 s; the rest unlock through steps 4 to 6.
		iTween.MoveTo(GameObject.Find("biscutButton"), iTween.Hash("x",-1.23f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("candleButton"), iTween.Hash("x",0.96f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		GameObject.Find("InSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("candyButton"), iTween.Hash("x",-3.34f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("decorButton"), iTween.Hash("x",3.25f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		GameObject.Find("InSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		GameObject.Find("candyButton").GetComponent<tk2dButton>().enabled=true;

		GameObject.Find("candyButton").AddComponent<ScaleBtnEffect>();
		
	}

	IEnumerator Ending()
	{
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("nextBtn").GetComponent<tk2dButton>().enabled=false;
		scrollViewforFruitGrid.SetActive(false);	
		yield return new WaitForSeconds(2f);
		// Swaps the background to the sprite named bg_final, looked up by id on the same
		// tk2dSprite.
		GameObject.Find("BG").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("BG").GetComponent<tk2dSprite>().GetSpriteIdByName("bg_final"));
		GameObject.Find("Redeffect").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		// nextBtn reappears 5 s after the seventh press, so an eighth press can leave the scene.
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find ("nextBtn").GetComponent<tk2dButton>().enabled=true;
		
	}




	//CreamButton
	void creamButton()
	{
		GameObject.Find("creamButton").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("creamButton"), iTween.Hash("x",1f,"y",1f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));
		scrollViewforCreamGrid.SetActive(true);
	}
	
	void changeCreams(string str)
	{	
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);	
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
		// Six cream variants, c1 to c6, unlike the eight used by the wrapper, sprinkle, candy and
		// biscuit loops.
		for(int i=1;i<=6;i++)
		{
			GameObject.Find("c"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		GameObject.Find("SparkleEffect").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SparkleSound").GetComponent<AudioSource>().Play();
		GameObject.Find(str).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}

	public void CreamButton(string str)
	{
		changeCreams(str);
	}






	//SprinkleBtn
	void sprinkleButton()
	{
		GameObject.Find("sprinkleButton").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("sprinkleButton"), iTween.Hash("x",1f,"y",1f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));
		scrollViewforSprinkleGrid.SetActive(true);
	}
	
	void changeSprinkle(string str)
	{	
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);	
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
		for(int i=1;i<=8;i++)
		{
			GameObject.Find("s"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		GameObject.Find("SparkleEffect").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SparkleSound").GetComponent<AudioSource>().Play();
		GameObject.Find(str).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	
	public void SprinkleButton(string str)
	{
		changeSprinkle(str);
	}



	//CandyBtn
	void candyButton()
	{
		GameObject.Find("candyButton").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("candyButton"), iTween.Hash("x",1f,"y",1f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));
		// Candy opens the second group of categories. Its button is enabled by coRoutine7 rather
		// than by a nextBtn branch.
		scrollViewforCandyGrid.SetActive(true);
	}
	
	void changeCandy(string str)
	{	
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);	
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
		for(int i=1;i<=8;i++)
		{
			GameObject.Find("cndy"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		GameObject.Find("SparkleEffect").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SparkleSound").GetComponent<AudioSource>().Play();
		GameObject.Find(str).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}

	public void CandyButton(string str)
	{
		changeCandy(str);
	}


	//BiscutBtn
	void biscutButton()
	{
		GameObject.Find("biscutButton").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("biscutButton"), iTween.Hash("x",1f,"y",1f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));
		scrollViewforBiscutGrid.SetActive(true);
	}
	
	void changeBiscut(string str)
	{	
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);	
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
		for(int i=1;i<=8;i++)
		{
			GameObject.Find("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		GameObject.Find("SparkleEffect").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SparkleSound").GetComponent<AudioSource>().Play();
		GameObject.Find(str).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}

	public void BiscutButton(string str)
	{
		changeBiscut(str);
	}


	//CandeleBtn
	void candleButton()
	{
		GameObject.Find("candleButton").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("candleButton"), iTween.Hash("x",1f,"y",1f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));
		scrollViewforCandleGrid.SetActive(true);
	}
	
	void changeCandle(string str)
	{	
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);	
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
		// Starts at 0, so it covers ten candle sprites, cndle0 to cndle9, unlike the other loops,
		// which start at 1.
		for(int i=0;i<=9;i++)
		{
			GameObject.Find("cndle"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		GameObject.Find("SparkleEffect").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SparkleSound").GetComponent<AudioSource>().Play();
		GameObject.Find(str).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}

	public void CandleButton(string str)
	{
		changeCandle(str);
	}


	//DecorBtn

	void decorButton()
	{
		GameObject.Find("decorButton").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("decorButton"), iTween.Hash("x",1f,"y",1f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));
		// The decor button opens the fruit grid, so FruitButton choices are the ones that show
		// nextBtn again before step 7.
		scrollViewforFruitGrid.SetActive(true);
	}
	
	void changeFruit(string str)
	{	
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);	
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
		// Five fruit variants, f1 to f5.
		for(int i=1;i<=5;i++)
		{
			GameObject.Find("f"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		GameObject.Find("SparkleEffect").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SparkleSound").GetComponent<AudioSource>().Play();
		GameObject.Find(str).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}

	public void FruitButton(string str)
	{
		changeFruit(str);
	}




	
}
