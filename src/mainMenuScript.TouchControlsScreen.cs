/*
 * Runs the touch-controls settings screen as a three-step animation and input state machine, keyed
 * on menuStep and timed from menuTime. Step 0 slides in the label, the two buttons, the position
 * and scale boxes, the alpha slider and the on-screen pad, using the pad rectangle and alpha
 * stored in PlayerPrefs. Step 1 reads the stick, keys and touches. Dragging in the position box
 * moves the pad, dragging in the scale box resizes it, and the slider sets its transparency.
 * Leaving copies the current positions into the temp fields, and the action key or a release on
 * button1 also saves the pad to PlayerPrefs. Step 2 slides everything back out from those copies
 * and then switches menuType to "settings".
 */
using UnityEngine;

public partial class mainMenuScript : MonoBehaviour {
	/// <summary>
	/// All three steps compute timer as elapsed seconds times 5, so timer 1 is 0.2 s and the 1.8
	/// threshold that ends steps 0 and 2 is reached after 0.36 s.
	/// </summary>
	void touchControlsScreen() {
		if (menuStep==0) {
			// Mathf.Lerp and Color.Lerp clamp t to 0..1, so the "timer-.4f" and "timer-.8f"
			// arguments below hold an element at its start until timer passes the offset. Example:
			// at 0.1 s timer is 0.5, the boxes are halfway in, the slider has only started, and
			// the buttons and pad have not moved.
			timer=(Time.time-menuTime)*5f;
			// One-time setup runs while the label is still fully transparent. The fade below
			// raises its alpha as soon as timer is above zero, so the setup normally runs only on
			// the entry frame.
			if (label.guiTexture.color.a==0f) {
				label.guiTexture.texture=buttons[27];
				button1.guiTexture.texture=buttons[4];
				// Font sizes scale from a 480-pixel reference height with integer division. At 960
				// pixels high, 32 becomes 64 and 70 becomes 140.
				int textSize=Screen.height*32/480;
				positionText.guiText.fontSize=textSize;
				scaleText.guiText.fontSize=textSize;
				suwakText.guiText.fontSize=Screen.height*32/480;
				int textBigSize=Screen.height*70/480;
				positionText.guiText.text="Touch here and\nmove to change\n\n<size="+textBigSize+">Position</size>";
				scaleText.guiText.text="Touch here and\nmove to change\n\n<size="+textBigSize+">Scale</size>";
				positionText.transform.position=new Vector3(0,0,1);
				scaleText.transform.position=new Vector3(0,0,1);
				suwakText.transform.position=new Vector3(0,0,2.5f);
				suwakText.GetComponent<guiTextShadow> ().updateShadow (0, 0, null);
				positionText.GetComponent<guiTextShadow> ().updateShadow (0, 0, null);
				scaleText.GetComponent<guiTextShadow> ().updateShadow (0, 0, null);
				// padAlpha is stored as alpha times 200, so dividing by 200 restores it. A stored
				// 60 gives alpha 0.3.
				dPad.guiTexture.color=new Color(dPad.guiTexture.color.r,dPad.guiTexture.color.g,dPad.guiTexture.color.b,PlayerPrefs.GetInt("padAlpha")/200f);
			}
			// The label fades from invisible to half alpha over the first timer unit.
			label.guiTexture.color=Color.Lerp(new Color(.5f,.5f,.5f,0),new Color(.5f,.5f,.5f,.5f),timer);
			// The buttons start moving at timer 0.8 and arrive at 1.8, when step 1 begins. button1
			// comes in from off the left edge and button2 from off the right.
			button1.guiTexture.pixelInset=new Rect(Mathf.Lerp(-button1.guiTexture.pixelInset.width,0,timer-.8f),Screen.height*229/480,button1.guiTexture.pixelInset.width,button1.guiTexture.pixelInset.height);
			button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width,Screen.width-button2.guiTexture.pixelInset.width,timer-.8f),Screen.height*229/480,button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
			
			// Both boxes are 26/80 of the screen width. On an 800-pixel-wide screen each is 260
			// px, with the position box ending at x 137 and the scale box at x 400.
			positionBox.guiTexture.pixelInset=new Rect(Mathf.Lerp(-Screen.width*26/80,Screen.width*137/800,timer),Screen.height*215/480,Screen.width*26/80,Screen.height*18/48);
			scaleBox.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width,Screen.width/2,timer),Screen.height*215/480,Screen.width*26/80,Screen.height*18/48);
			suwakIdle1.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width,Screen.width*124/800,timer-.4f),Screen.height*14/48,suwakIdle1.guiTexture.pixelInset.width,suwakIdle1.guiTexture.pixelInset.height);
			suwakActive1.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width,Screen.width*124/800,timer-.4f),Screen.height*14/48,suwakActive1.guiTexture.pixelInset.width,suwakActive1.guiTexture.pixelInset.height);
			// The nob target is the slider's left edge plus padAlpha/100 of suwakSize. Stored
			// alphas run 0..100 (alpha 0..0.5 times 200), so padAlpha 60 puts the nob at 0.6 of
			// the track.
			nob1.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width,Screen.width*124/800+PlayerPrefs.GetInt("padAlpha")/100f*suwakSize,timer-.4f),Screen.height*139/480,nob1.guiTexture.pixelInset.width,nob1.guiTexture.pixelInset.height);
			// The slider fraction is derived from the nob's offset, so the fill texture that
			// suwakPosition picks out of buttons follows the nob as both slide in.
			float transparency=(nob1.guiTexture.pixelInset.x-suwakActive1.guiTexture.pixelInset.x)/suwakSize;
			suwakActive1.guiTexture.texture=buttons[suwakPosition(transparency,true)];
			float padX=PlayerPrefs.GetFloat("padX");
			float padY=PlayerPrefs.GetFloat("padY");
			float padW=PlayerPrefs.GetFloat("padW");
			float padH=PlayerPrefs.GetFloat("padH");
			// The pad slides in from just off the left edge to its saved padX, staying at its
			// saved height and size.
			dPad.guiTexture.pixelInset=new Rect(Mathf.Lerp(-padW,padX,timer-.8f),padY,padW,padH);

			// GUIText transforms use viewport units, so -.17 and 1.17 start the labels outside the
			// 0..1 visible range.
			positionText.transform.position=new Vector3(Mathf.Lerp(-.17f,.33f,timer),.839f,1);
			scaleText.transform.position=new Vector3(Mathf.Lerp(1.17f,.66f,timer),.839f,1);
			suwakText.transform.position=new Vector3(Mathf.Lerp(1.2f,.358f,timer-.4f),.422f,2.5f);
			
			// Resetting menuTime restarts timer at zero for the next step.
			if (timer>1.8f) {
				menuStep=1;
				menuTime=Time.time;
			}
		}
		if (menuStep==1) {
			timer=(Time.time-menuTime)*5f;
			// Textures are reset to their unpressed forms each frame. The touch checks below
			// switch them to pressed variants only while a finger is on them.
			button1.guiTexture.texture=buttons[4];
			button2.guiTexture.texture=buttons[6];
			dPad.guiTexture.texture=buttons[40];
			// menuJoy is cleared once both stick axes are within ±0.1 of center. This method only
			// clears it, so while it is false a held stick steps the slider on every frame.
			if (Input.GetAxis(buttonConfig.VAxis)>-0.1f && Input.GetAxis(buttonConfig.VAxis)<0.1f && Input.GetAxis(buttonConfig.HAxis)>-0.1f && Input.GetAxis(buttonConfig.HAxis)<0.1f) {
				menuJoy=false;
			}
			if (!menuJoy) {
				if (Input.GetAxis(buttonConfig.HAxis)>.9f || Input.GetAxis(buttonConfig.HAxis)<-.9f) {
					// Pad alpha is kept at half the slider fraction, so doubling recovers the
					// fraction. It moves by 0.01 per frame and is clamped to 0..1. Example: alpha
					// 0.25 gives fraction 0.5, then 0.51, then alpha 0.255.
					float transparency=dPad.guiTexture.color.a*2;
					if (Input.GetAxis(buttonConfig.HAxis)>.9f)
						transparency+=.01f;
					else
						transparency-=.01f;
					if (transparency<0)
						transparency=0;
					if (transparency>1)
						transparency=1;
					nob1.guiTexture.pixelInset=new Rect(suwakActive1.guiTexture.pixelInset.x+suwakSize*transparency,nob1.guiTexture.pixelInset.y,nob1.guiTexture.pixelInset.width,nob1.guiTexture.pixelInset.height);
					suwakActive1.guiTexture.texture=buttons[suwakPosition(transparency,true)];
					dPad.guiTexture.color=new Color(dPad.guiTexture.color.r,dPad.guiTexture.color.g,dPad.guiTexture.color.b,transparency*0.5f);
				}
			}
			// Escape (on key release) and cancel leave without saving. The action key saves and
			// then calls menuAction. Every exit first snapshots the nob and pad positions so step
			// 2 can slide them out from where they are.
			if (Input.GetKeyUp(KeyCode.Escape)) {
				menuStep=2;
				menuTime=Time.time;
				tempTransparency=nob1.guiTexture.pixelInset.x;
				tempPadX=dPad.guiTexture.pixelInset.x;
				tempPadY=dPad.guiTexture.pixelInset.y;
				tempPadW=dPad.guiTexture.pixelInset.width;
				tempPadH=dPad.guiTexture.pixelInset.height;
				menuSwish();
			} else if (Input.GetKeyDown(buttonConfig.bCancel)) {
				menuStep=2;
				menuTime=Time.time;
				tempTransparency=nob1.guiTexture.pixelInset.x;
				tempPadX=dPad.guiTexture.pixelInset.x;
				tempPadY=dPad.guiTexture.pixelInset.y;
				tempPadW=dPad.guiTexture.pixelInset.width;
				tempPadH=dPad.guiTexture.pixelInset.height;
				joyX=1;
				joyY=3;
				menuSwish();
			} else if (Input.GetKeyDown(buttonConfig.bAction)) {
				menuStep=2;
				menuTime=Time.time;
				tempTransparency=nob1.guiTexture.pixelInset.x;
				tempPadX=dPad.guiTexture.pixelInset.x;
				tempPadY=dPad.guiTexture.pixelInset.y;
				tempPadW=dPad.guiTexture.pixelInset.width;
				tempPadH=dPad.guiTexture.pixelInset.height;
				// Alpha is saved as a truncated int, so 0.255 is stored as 51. padX is truncated
				// to a whole number before being stored as a float, so 137.6 becomes 137.
				PlayerPrefs.SetInt("padAlpha",(int)(dPad.guiTexture.color.a*200));
				PlayerPrefs.SetFloat("padX",(int)tempPadX);
				PlayerPrefs.SetFloat("padY",tempPadY);
				PlayerPrefs.SetFloat("padW",tempPadW);
				PlayerPrefs.SetFloat("padH",tempPadH);
				joyX=1;
				joyY=3;
				menuSwish();
				menuAction();
			}
			for (int i=0;i<Input.touchCount;i++) {
				if (Input.GetTouch(i).phase==TouchPhase.Moved) {
					// A drag moves the pad when it lies inside the position box horizontally and
					// between the top of the slider and the top of the box vertically.
					if (Input.GetTouch(i).position.x>positionBox.guiTexture.pixelInset.x && Input.GetTouch(i).position.x<positionBox.guiTexture.pixelInset.x+positionBox.guiTexture.pixelInset.width)
						if (Input.GetTouch(i).position.y>suwakIdle1.guiTexture.pixelInset.y+suwakIdle1.guiTexture.pixelInset.height && Input.GetTouch(i).position.y<positionBox.guiTexture.pixelInset.y+positionBox.guiTexture.pixelInset.height) {
							// Movement is five times the finger delta, so a 4-pixel drag moves the
							// pad 20 pixels.
							dPad.guiTexture.pixelInset=new Rect(dPad.guiTexture.pixelInset.x+Input.GetTouch(i).deltaPosition.x*5,dPad.guiTexture.pixelInset.y+Input.GetTouch(i).deltaPosition.y*5,dPad.guiTexture.pixelInset.width,dPad.guiTexture.pixelInset.height);
							// The limits let the pad hang up to 5/48 of the screen height past the
							// left and bottom edges, up to 5/80 of the width past the right edge,
							// and no higher than 0.8 of its height below 16/48 of the screen
							// height. At 480 high that is x and y of at least -50 and a top limit
							// of 160.
							if (dPad.guiTexture.pixelInset.x<-Screen.height*5/48)
								dPad.guiTexture.pixelInset=new Rect(-Screen.height*5/48,dPad.guiTexture.pixelInset.y,dPad.guiTexture.pixelInset.width,dPad.guiTexture.pixelInset.height);
							if (dPad.guiTexture.pixelInset.x+dPad.guiTexture.pixelInset.width>Screen.width*85/80)
								dPad.guiTexture.pixelInset=new Rect(Screen.width*85/80-dPad.guiTexture.pixelInset.width,dPad.guiTexture.pixelInset.y,dPad.guiTexture.pixelInset.width,dPad.guiTexture.pixelInset.height);
							if (dPad.guiTexture.pixelInset.y+dPad.guiTexture.pixelInset.height*0.8f>Screen.height*16/48)
								dPad.guiTexture.pixelInset=new Rect(dPad.guiTexture.pixelInset.x,Screen.height*16/48-dPad.guiTexture.pixelInset.height*0.8f,dPad.guiTexture.pixelInset.width,dPad.guiTexture.pixelInset.height);
							if (dPad.guiTexture.pixelInset.y<-Screen.height*5/48)
								dPad.guiTexture.pixelInset=new Rect(dPad.guiTexture.pixelInset.x,-Screen.height*5/48,dPad.guiTexture.pixelInset.width,dPad.guiTexture.pixelInset.height);
						}
					if (Input.GetTouch(i).position.x>scaleBox.guiTexture.pixelInset.x && Input.GetTouch(i).position.x<scaleBox.guiTexture.pixelInset.x+scaleBox.guiTexture.pixelInset.width)
						if (Input.GetTouch(i).position.y>suwakIdle1.guiTexture.pixelInset.y+suwakIdle1.guiTexture.pixelInset.height && Input.GetTouch(i).position.y<scaleBox.guiTexture.pixelInset.y+scaleBox.guiTexture.pixelInset.height) {
							// Resizing adds five times the finger delta to width and height. Width
							// is clamped to 1/80..3/8 of the screen width and height to
							// 1/80..15/80 of the screen width. At 800 wide that is widths 10..300
							// and heights 10..150.
							dPad.guiTexture.pixelInset=new Rect(dPad.guiTexture.pixelInset.x,dPad.guiTexture.pixelInset.y,dPad.guiTexture.pixelInset.width+Input.GetTouch(i).deltaPosition.x*5,dPad.guiTexture.pixelInset.height+Input.GetTouch(i).deltaPosition.y*5);
							if (dPad.guiTexture.pixelInset.width<Screen.width*1/80)
								dPad.guiTexture.pixelInset=new Rect(dPad.guiTexture.pixelInset.x,dPad.guiTexture.pixelInset.y,Screen.width*1/80,dPad.guiTexture.pixelInset.height);
							if (dPad.guiTexture.pixelInset.width>Screen.width*3/8)
								dPad.guiTexture.pixelInset=new Rect(dPad.guiTexture.pixelInset.x,dPad.guiTexture.pixelInset.y,Screen.width*3/8,dPad.guiTexture.pixelInset.height);
							if (dPad.guiTexture.pixelInset.height<Screen.width*1/80)
								dPad.guiTexture.pixelInset=new Rect(dPad.guiTexture.pixelInset.x,dPad.guiTexture.pixelInset.y,dPad.guiTexture.pixelInset.width,Screen.width*1/80);
							if (dPad.guiTexture.pixelInset.height>Screen.width*15/80)
								dPad.guiTexture.pixelInset=new Rect(dPad.guiTexture.pixelInset.x,dPad.guiTexture.pixelInset.y,dPad.guiTexture.pixelInset.width,Screen.width*15/80);
							// Growing changes only the right and top extents, so just those limits
							// are applied again here, pushing x or y back to fit.
							if (dPad.guiTexture.pixelInset.x+dPad.guiTexture.pixelInset.width>Screen.width*85/80)
								dPad.guiTexture.pixelInset=new Rect(Screen.width*85/80-dPad.guiTexture.pixelInset.width,dPad.guiTexture.pixelInset.y,dPad.guiTexture.pixelInset.width,dPad.guiTexture.pixelInset.height);
							if (dPad.guiTexture.pixelInset.y+dPad.guiTexture.pixelInset.height*0.8f>Screen.height*16/48)
								dPad.guiTexture.pixelInset=new Rect(dPad.guiTexture.pixelInset.x,Screen.height*16/48-dPad.guiTexture.pixelInset.height*0.8f,dPad.guiTexture.pixelInset.width,dPad.guiTexture.pixelInset.height);
						}
				}
				// A touch in any phase left of the position box at button1's height shows button1
				// pressed. Likewise, a touch right of the scale box at button2's height shows
				// button2 pressed.
				if (Input.GetTouch(i).position.x<positionBox.guiTexture.pixelInset.x)
					if (Input.GetTouch(i).position.y>button1.guiTexture.pixelInset.y && Input.GetTouch(i).position.y<button1.guiTexture.pixelInset.y+button1.guiTexture.pixelInset.width)
						button1.guiTexture.texture=buttons[5];
				if (Input.GetTouch(i).position.x>scaleBox.guiTexture.pixelInset.x+scaleBox.guiTexture.pixelInset.width)
					if (Input.GetTouch(i).position.y>button2.guiTexture.pixelInset.y && Input.GetTouch(i).position.y<button2.guiTexture.pixelInset.y+button2.guiTexture.pixelInset.width)
						button2.guiTexture.texture=buttons[7];
				if (Input.GetTouch(i).position.x>=suwakIdle1.guiTexture.pixelInset.x)
					if (Input.GetTouch(i).position.x<=suwakIdle1.guiTexture.pixelInset.x+suwakIdle1.guiTexture.pixelInset.width)
						if (Input.GetTouch(i).position.y>=suwakIdle1.guiTexture.pixelInset.y)
							if (Input.GetTouch(i).position.y<=suwakIdle1.guiTexture.pixelInset.y+suwakIdle1.guiTexture.pixelInset.height) {
								// Subtracting half the nob width centers the nob under the finger.
								// Example: slider x 124, nob width 40, suwakSize 200 and touch x
								// 244 give (244-20-124)/200 = 0.5, so the pad alpha becomes 0.25.
								float transparency=(Input.GetTouch(i).position.x-nob1.guiTexture.pixelInset.width/2-suwakActive1.guiTexture.pixelInset.x)/suwakSize;
								if (transparency<0)
									transparency=0;
								if (transparency>1)
									transparency=1;
								nob1.guiTexture.pixelInset=new Rect(suwakActive1.guiTexture.pixelInset.x+suwakSize*transparency,nob1.guiTexture.pixelInset.y,nob1.guiTexture.pixelInset.width,nob1.guiTexture.pixelInset.height);
								suwakActive1.guiTexture.texture=buttons[suwakPosition(transparency,true)];
								dPad.guiTexture.color=new Color(dPad.guiTexture.color.r,dPad.guiTexture.color.g,dPad.guiTexture.color.b,transparency*0.5f);
							}
				// Touches below the slider over the left half of the pad show one pressed texture,
				// and touches over the right half show the other.
				if (Input.GetTouch(i).position.x>=dPad.guiTexture.pixelInset.x)
					if (Input.GetTouch(i).position.x<=dPad.guiTexture.pixelInset.x+dPad.guiTexture.pixelInset.width/2)
						if (Input.GetTouch(i).position.y<=suwakIdle1.guiTexture.pixelInset.y)
							dPad.guiTexture.texture=buttons[41];
				if (Input.GetTouch(i).position.x>dPad.guiTexture.pixelInset.x+dPad.guiTexture.pixelInset.width/2)
					if (Input.GetTouch(i).position.x<=dPad.guiTexture.pixelInset.x+dPad.guiTexture.pixelInset.width)
						if (Input.GetTouch(i).position.y<=suwakIdle1.guiTexture.pixelInset.y)
							dPad.guiTexture.texture=buttons[42];
				
				// A release over button1 saves the pad like the action key and calls menuAction. A
				// release over button2 leaves without saving.
				if (Input.GetTouch(i).phase==TouchPhase.Ended) {
					if (Input.GetTouch(i).position.x<positionBox.guiTexture.pixelInset.x)
						if (Input.GetTouch(i).position.y>button1.guiTexture.pixelInset.y && Input.GetTouch(i).position.y<button1.guiTexture.pixelInset.y+button1.guiTexture.pixelInset.width) {
							menuStep=2;
							menuTime=Time.time;
							tempTransparency=nob1.guiTexture.pixelInset.x;
							tempPadX=dPad.guiTexture.pixelInset.x;
							tempPadY=dPad.guiTexture.pixelInset.y;
							tempPadW=dPad.guiTexture.pixelInset.width;
							tempPadH=dPad.guiTexture.pixelInset.height;
							PlayerPrefs.SetInt("padAlpha",(int)(dPad.guiTexture.color.a*200));
							PlayerPrefs.SetFloat("padX",(int)tempPadX);
							PlayerPrefs.SetFloat("padY",tempPadY);
							PlayerPrefs.SetFloat("padW",tempPadW);
							PlayerPrefs.SetFloat("padH",tempPadH);
							menuSwish();
							menuAction();
						}
					if (Input.GetTouch(i).position.x>scaleBox.guiTexture.pixelInset.x+scaleBox.guiTexture.pixelInset.width)
						if (Input.GetTouch(i).position.y>button2.guiTexture.pixelInset.y && Input.GetTouch(i).position.y<button2.guiTexture.pixelInset.y+button2.guiTexture.pixelInset.width) {
							menuStep=2;
							menuTime=Time.time;
							tempTransparency=nob1.guiTexture.pixelInset.x;
							tempPadX=dPad.guiTexture.pixelInset.x;
							tempPadY=dPad.guiTexture.pixelInset.y;
							tempPadW=dPad.guiTexture.pixelInset.width;
							tempPadH=dPad.guiTexture.pixelInset.height;
							menuSwish();
						}
				}
			}
		}
		if (menuStep==2) {
			timer=(Time.time-menuTime)*5f;
			// The buttons slide out first, over timer 0..1, with the slider following after 0.4
			// and the boxes, texts and label fade after 0.8.
			button1.guiTexture.pixelInset=new Rect(Mathf.Lerp(0,-button1.guiTexture.pixelInset.width,timer),Screen.height*229/480,button1.guiTexture.pixelInset.width,button1.guiTexture.pixelInset.height);
			button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width-button2.guiTexture.pixelInset.width,Screen.width,timer),Screen.height*229/480,button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
			// The pad leaves toward whichever side its center is on. With width 800, a pad at x
			// 250 and 100 wide has its center at 300 and exits left to -100.
			if (tempPadX+tempPadW/2<Screen.width/2)
				dPad.guiTexture.pixelInset=new Rect(Mathf.Lerp(tempPadX,-tempPadW,timer),tempPadY,tempPadW,tempPadH);
			else
				dPad.guiTexture.pixelInset=new Rect(Mathf.Lerp(tempPadX,Screen.width,timer),tempPadY,tempPadW,tempPadH);
			suwakIdle1.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*124/800,Screen.width,timer-.4f),Screen.height*14/48,suwakIdle1.guiTexture.pixelInset.width,suwakIdle1.guiTexture.pixelInset.height);
			suwakActive1.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*124/800,Screen.width,timer-.4f),Screen.height*14/48,suwakActive1.guiTexture.pixelInset.width,suwakActive1.guiTexture.pixelInset.height);
			// The nob starts from the x saved on exit, so it leaves from wherever the user left
			// it.
			nob1.guiTexture.pixelInset=new Rect(Mathf.Lerp(tempTransparency,Screen.width,timer-.4f),Screen.height*139/480,nob1.guiTexture.pixelInset.width,nob1.guiTexture.pixelInset.height);
			suwakText.transform.position=new Vector3(Mathf.Lerp(.358f,1.2f,timer-.4f),.422f,2.5f);
			float transparency=(nob1.guiTexture.pixelInset.x-suwakActive1.guiTexture.pixelInset.x)/suwakSize;
			suwakActive1.guiTexture.texture=buttons[suwakPosition(transparency,true)];
			
			positionBox.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*137/800,-Screen.width*26/80,timer-.8f),Screen.height*215/480,Screen.width*26/80,Screen.height*18/48);
			scaleBox.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width/2,Screen.width,timer-.8f),Screen.height*215/480,Screen.width*26/80,Screen.height*18/48);
			positionText.transform.position=new Vector3(Mathf.Lerp(.33f,-.17f,timer-.8f),.839f,1);
			scaleText.transform.position=new Vector3(Mathf.Lerp(.66f,1.17f,timer-.8f),.839f,1);
			label.guiTexture.color=Color.Lerp(new Color(.5f,.5f,.5f,.5f),new Color(.5f,.5f,.5f,0),timer-.8f);
			// Setting menuStep to 0 and resetting menuTime lets the settings screen start its own
			// entry animation from zero.
			if (timer>1.8f) {
				menuType="settings";
				menuStep=0;
				menuTime=Time.time;
				menuSwish();
			}
		}
	}
}
