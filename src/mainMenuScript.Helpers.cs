/*
 * Drives the animated parts of the main menu: the coin counter and its corner graphic sliding in
 * and out, the transparency slider label and texture index, and a circular curtain transition. It
 * also holds short sound wrappers, coin-pack crediting and share shortcuts. The in and out
 * animations take their progress from the shared timer field minus an offset, so callers stagger
 * them by passing different offsets. The counter's width class is chosen from the coin value in
 * the in, update and out paths, so all three land on the same resting positions.
 */
using UnityEngine;

public partial class mainMenuScript : MonoBehaviour {
	
	
	/// <summary>
	/// The if blocks are not chained with else, so every threshold the value meets overwrites the
	/// previous one and the highest wins. For 250, the &lt;10 check fails, &gt;=10 applies, then
	/// &gt;=100 overwrites it to 0.825 and width/1.398. Mathf.Lerp clamps t, so the counter stays
	/// off screen until timer passes offset and settles one time unit later.
	/// </summary>
	private void coinCounterIn(int coinTempValue, float offset){
		coinCounter.guiText.text = "" + coinTempValue;
		if(coinTempValue <10 ){
			coinCounter.transform.position = new Vector3(Mathf.Lerp(1.1f,0.862f,timer-offset),1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp( Screen.width ,Screen.width/1.261f,timer-offset),Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		if(coinTempValue >= 10){
			coinCounter.transform.position = new Vector3(Mathf.Lerp(1.1f,0.846f,timer-offset),1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp( Screen.width ,Screen.width/1.324f,timer-offset),Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		if(coinTempValue >= 100){
			coinCounter.transform.position = new Vector3(Mathf.Lerp(1.1f,0.825f,timer-offset),1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp( Screen.width ,Screen.width/1.398f,timer-offset),Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		if(coinTempValue >= 1000){
			coinCounter.transform.position = new Vector3(Mathf.Lerp(1.1f,0.807f,timer-offset),1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp( Screen.width ,Screen.width/1.48f,timer-offset),Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		}
		
	
	/// <summary>
	/// Sets the same resting positions that coinCounterIn ends at, with no animation. Every branch
	/// uses the same last-match-wins order.
	/// </summary>
	private void coinCounterUpdate(int coinTempValue){
		
		coinCounter.guiText.text = "" + coinTempValue;
		if(coinTempValue <10 ){
			coinCounter.transform.position = new Vector3(0.862f,1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Screen.width/1.261f,Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		if(coinTempValue >= 10){
			coinCounter.transform.position = new Vector3(0.846f,1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Screen.width/1.324f,Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		if(coinTempValue >= 100){
			coinCounter.transform.position = new Vector3(0.825f,1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Screen.width/1.398f,Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		if(coinTempValue >= 1000){
			coinCounter.transform.position = new Vector3(0.807f,1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Screen.width/1.48f,Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
	}
	/// <summary>
	/// Mirror of coinCounterIn, moving from the resting spot back off screen. It reads the
	/// coinTempValue field rather than a parameter, so that field must match the value shown on the
	/// way in or the start position jumps.
	/// </summary>
	private void coinCounterOut(float offset){
		if(coinTempValue <10 ){
			coinCounter.transform.position = new Vector3(Mathf.Lerp(0.862f,1.1f,timer-offset),1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width/1.261f, Screen.width  ,timer-offset),Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		if(coinTempValue >= 10){
			coinCounter.transform.position = new Vector3(Mathf.Lerp(0.846f,1.1f,timer-offset),1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width/1.324f, Screen.width ,timer-offset),Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		if(coinTempValue >= 100){
			coinCounter.transform.position = new Vector3(Mathf.Lerp(0.825f,1.1f,timer-offset),1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width/1.398f, Screen.width ,timer-offset),Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		if(coinTempValue >= 1000){
			coinCounter.transform.position = new Vector3(Mathf.Lerp(0.807f,1.1f,timer-offset),1.01f,0.6f);
			cornerNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width/1.48f, Screen.width ,timer-offset),Screen.height*39/48,Screen.width/3.075f,Screen.height/4.8f);}
		}
	
	
	/// <summary>
	/// Maps a 0..1 slider value to a texture index from 28 to 39 by checking thresholds from
	/// highest to lowest. Below about 0.59, part of the label is wrapped in a color tag, and the
	/// tagged span grows as the value drops. For 0.5: 0.5 &gt;= 0.49897923, so it returns 34 and
	/// the text becomes "Transparen" plus a tagged "cy 50%".
	/// </summary>
	public int suwakPosition(float sliderValue, bool transparency = false){
		int firstSliderTexture = 28;
		suwakText.guiText.color = new Color( 0.211f, 0.266f, 0.302f, 1 );
		suwakText.guiText.text =  "Transparency " + ( (int)(sliderValue*100) ) + "%";
		
		// The shadow copy is updated only when the caller asks for it.
		if(transparency){
			guiTextShadow secondText = suwakText.GetComponent<guiTextShadow>();
		secondText.updateShadow(3, 0, suwakText.guiText.text);
		}
				
		
		if(sliderValue >= 97.0f/100.0f)
			return 11 + firstSliderTexture;
		if(sliderValue >= 0.0f + 87.744f/100.0f)
			return 10 + firstSliderTexture;
		if(sliderValue >= 0.0f + 78.53200f/100.0f)
			return 9 + firstSliderTexture;
		if(sliderValue >= 0.0f + 68.681f/100.0f)
			return 8 + firstSliderTexture;
		if(sliderValue >= 0.0f + 59.27657f/100.0f){
				suwakText.guiText.text = "Transparency <color=#d3975bff>" + ( (int)(sliderValue*100) ) + "%</color>";
			return 7 + firstSliderTexture;}
		if(sliderValue >= 0.0f + 49.897923f/100.0f){
				suwakText.guiText.text = "Transparen<color=#d3975bff>cy " + ( (int)(sliderValue*100) ) + "%</color>";
			return 6 + firstSliderTexture;}
		if(sliderValue >= 0.0f + 40.1489f/100.0f){
				suwakText.guiText.text = "Transpa<color=#d3975bff>rency " + ( (int)(sliderValue*100) ) + "%</color>";
			return 5 + firstSliderTexture;}
		if(sliderValue >= 0.0f + 30.978714289f/100.0f){
				suwakText.guiText.text = "Tra<color=#d3975bff>nsparency " + ( (int)(sliderValue*100) ) + "%</color>";
			return 4 + firstSliderTexture;}
		if(sliderValue >= 0.0f + 21.68080f/100.0f){
				suwakText.guiText.text = "<color=#d3975bff>Transparency " + ( (int)(sliderValue*100) ) + "%</color>";
			return 3 + firstSliderTexture;}
		if(sliderValue >= 0.0f + 12.06380f/100.0f){
				suwakText.guiText.text = "<color=#d3975bff>Transparency " + ( (int)(sliderValue*100) ) + "%</color>";
			return 2 + firstSliderTexture;}
		if(sliderValue >= 0.0f + 3.12763f/100.0f){
				suwakText.guiText.text = "<color=#d3975bff>Transparency " + ( (int)(sliderValue*100) ) + "%</color>";
			return 1 + firstSliderTexture;}
		
		
			// Reached for values under about 0.031, including negatives, and returns the base
			// index 28.
			suwakText.guiText.text = "<color=#d3975bff>Transparency " + ( (int)(sliderValue*100) ) + "%</color>";
		return 0 + firstSliderTexture;
		
	
	}
	
	/// <summary>
	/// Animates the curtain for progress f and returns true once it is finished. Because f is
	/// scaled by 5, it finishes when the caller's f exceeds 0.3. With state true the circle shrinks
	/// from 1.3 screen widths to 0; with false it grows. For f = 0.1 and state true, the scaled
	/// value is 0.5 and the distance is 0.65 screen widths.
	/// </summary>
	public bool kurtyna(bool state, float f){
		f*= 5;
		float distance;
		if(state == true)
			distance = Mathf.Lerp(Screen.width * 1.3f, 0, f);
		else distance = Mathf.Lerp(0, Screen.width * 1.3f, f);
		
		// The circle rect is centered on the pixel-inset origin, and the four white panels are
		// placed at its edges to fill the space around it.
		circleTransition.guiTexture.pixelInset = new Rect(-1*distance/2f, -1*distance/2f, distance, distance);
				
		transitionWhite1.guiTexture.pixelInset = new Rect(0, -1*distance/2f, Screen.width, -Screen.height/2);
			
		transitionWhite2.guiTexture.pixelInset = new Rect(0,  distance/2f, Screen.width,  Screen.height/2);
			
		transitionWhite3.guiTexture.pixelInset = new Rect(-1*distance/2f, 0, -Screen.width/2,  Screen.height);
			
		transitionWhite4.guiTexture.pixelInset = new Rect( distance/2f, 0, Screen.width/2,  Screen.height);
		
		
		// The loading graphic starts moving only after the scaled f passes 0.3, because the Lerp
		// input is offset and clamped.
		if(loadingGUI != null)
			loadingGUI.transform.position = new Vector3(0.5f, Mathf.Lerp(0.05f, -0.95f,f-0.3f), 6f);
		
		
		// Destroying loadingGUI here means later calls skip it through the null checks.
		if(f > 1.5f){
			if(loadingGUI != null) Destroy(loadingGUI);
			return true;
		}
		return false;
	}
	
	void menuMove(){
		mySound.playClip(mySound.menuMove, transform, StaticScript.soundVol, 1f);
	}
	void menuAction(){
		mySound.playClip(mySound.menuAction, transform, StaticScript.soundVol, 0.7f);
	}
	void menuClick(){
		mySound.playClip(mySound.menuClick, transform, StaticScript.soundVol, 1f);
	}
	void menuPU(){
		mySound.playClip(mySound.menuPU, transform, StaticScript.soundVol, 1f);
	}
	void menuCancel(){
		mySound.playClip(mySound.menuCancel, transform, StaticScript.soundVol, 1f);
	}
	/// <summary>
	/// Random.value lies in [0,1], so this last argument varies between 0.75 and 1.25 on each call.
	/// </summary>
	void menuSwish(){
		mySound.playClip(mySound.menuSwish, transform, StaticScript.soundVol, 0.75f +Random.value/2f);
	}
	void menuBoom(){
		mySound.playClip(mySound.boom, transform, StaticScript.soundVol, 1f);
	}
	
	/// <summary>
	/// Codes 1 to 4 credit 100, 250, 600 or 1400 coins and set transactionReturn to 1 only when the
	/// update reports success. Code 10 sets it to 2, and any other code leaves it unchanged.
	/// </summary>
	public void addExtraCoins(byte numer){
		
		switch(numer){
		case 1:
			if( StaticScript.updateValues("extraCoin", null, null, null, null, 100) ){
				transactionReturn = 1;
			}
			break;
		case 2:
			if( StaticScript.updateValues("extraCoin", null, null, null, null, 250) ){
				transactionReturn = 1;
			}
			break;
		case 3:
			if( StaticScript.updateValues("extraCoin", null, null, null, null, 600) ){
				transactionReturn = 1;
			}
			break;
		case 4:
			if( StaticScript.updateValues("extraCoin", null, null, null, null, 1400) ){
				transactionReturn = 1;
			}
			break;
		
		case 10:
			transactionReturn = 2; break;
		}
		
	}
	
	/// <summary>
	/// Passes the share banner and a fixed message to the shared helper.
	/// </summary>
	void openFaceBookMain(){
		StaticScript.openFaceBook(shareBanner, "Playing Super Awesome and it's super awesome!\nfacebook.com/SolrenorStudio\nwww.Solrenor.com");
		}
	
	
	void openTwitterMain(){
		StaticScript.openTwitter(shareBanner, "Playing Super Awesome and it's super awesome! @solrenor\nwww.Solrenor.com");
		}
	
}
