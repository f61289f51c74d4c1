/*
 * Runs the main menu's level-select screen as a per-call state machine keyed on menuStep. menuTime
 * holds the moment the current step began, and timer holds five times the seconds since then.
 * Steps 0 and 80 fill and fade in a 7-by-3 grid of 21 level tiles, step 2 reads stick, key and
 * touch input, and the other steps animate the side panel, swap between normal and challenge tile
 * sets, leave the screen, or load the chosen level. The step checks are separate ifs in order, so
 * a step set early in a call can run its own block later in that same call. Tile textures also act
 * as state: a tile showing buttons[49] can never be chosen.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class mainMenuScript : MonoBehaviour
{
	/// <summary>
	/// Does one slice of work per call. Every branch relies on being called again and again, so
	/// that Time.time advances and thresholds such as timer 3.3 are eventually reached.
	/// </summary>
	private void levelScreen()
	{
		// Step 0 builds each tile's coin, clock and open/locked textures for worldSelected from
		// saved data, then starts the fade-in.
		if (this.menuStep == 0)
		{
			// Tiles use indices 1 to 21, and index 0 is not touched here. Row r, column c is tile
			// c + 7*(r-1), so row 1 is tiles 1-7, row 2 is 8-14 and row 3 is 15-21.
			for (int i = 1; i <= 21; i++)
			{
				int coinCount = 0;
				// The saved values for a level are read under the keys formed by the decimal
				// strings of levelCode+1 through levelCode+4.
				int levelCode = StaticScript.getLevelCode(this.worldSelected, i);
				// A coin only counts when its stored value equals the expected number built from
				// world and level. For world 2, level 3: 2*123 + 3*34 = 348, so the three coins
				// expect 393, 438 and 483, and the clock at levelCode+4 expects 528. Any other
				// value, including a missing key, leaves the coin uncounted.
				if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 1)) == this.worldSelected * 123 + i * 34 + 45)
				{
					coinCount++;
				}
				if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 2)) == this.worldSelected * 123 + i * 34 + 90)
				{
					coinCount++;
				}
				if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 3)) == this.worldSelected * 123 + i * 34 + 135)
				{
					coinCount++;
				}
				// One, two and three coins map to buttons 53, 54 and 55. Zero falls to the else
				// branch and gets 52, which is also the texture for a clock that was not earned.
				if (coinCount == 1)
				{
					this.levelOkienkoCoin[i].guiTexture.texture = this.buttons[53];
				}
				else if (coinCount == 2)
				{
					this.levelOkienkoCoin[i].guiTexture.texture = this.buttons[54];
				}
				else if (coinCount == 3)
				{
					this.levelOkienkoCoin[i].guiTexture.texture = this.buttons[55];
				}
				else
				{
					this.levelOkienkoCoin[i].guiTexture.texture = this.buttons[52];
				}
				if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 4)) == this.worldSelected * 123 + i * 34 + 180)
				{
					this.levelOkienkoClock[i].guiTexture.texture = this.buttons[56];
				}
				else
				{
					this.levelOkienkoClock[i].guiTexture.texture = this.buttons[52];
				}
				// Unlocking works as follows. In the newest unlocked world only tiles 1 to
				// levelUnlocked are open (texture 50). Every tile of an earlier world is open, and
				// every tile of a later world is locked (49). With worldsUnlocked 2 and
				// levelUnlocked 9, world 2 opens tiles 1-9, world 1 opens all 21, and world 3
				// opens none.
				if (this.worldSelected == this.worldsUnlocked)
				{
					if (i <= this.levelUnlocked)
					{
						this.levelOkienko[i].guiTexture.texture = this.buttons[50];
					}
					else
					{
						this.levelOkienko[i].guiTexture.texture = this.buttons[49];
					}
				}
				else if (this.worldSelected <= this.worldsUnlocked)
				{
					this.levelOkienko[i].guiTexture.texture = this.buttons[50];
				}
				else
				{
					this.levelOkienko[i].guiTexture.texture = this.buttons[49];
				}
			}
			// Both calls play "menuSwish", and each draws its own random fourth argument between
			// 0.75 and 1.25 (0.75 + Random.value/2).
			mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
			mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
			this.menuSwish();
			// Because step 1 is checked further down, its block runs in this same call with timer
			// near 0, so the tiles are written fully transparent before the first frame is shown.
			this.menuStep = 1;
			this.menuTime = Time.time;
		}
		// Step 80 is a second way in. It also slides both buttons and the stats panels into place,
		// but it writes no tile textures, so those must already be set before this step runs.
		if (this.menuStep == 80)
		{
			// Timer units: 1.0 equals 0.2 seconds, and each Lerp below reaches its end value once
			// its argument passes 1.
			this.timer = (Time.time - this.menuTime) * 5f;
			// button1 slides from its own width off the left edge to x 0, while button2 slides
			// from the right screen edge until its right side meets it. Mathf.Lerp clamps its
			// argument, so both stay in place once timer exceeds 1.
			this.button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-this.button1.guiTexture.pixelInset.width, 0f, this.timer), 0f, this.button1.guiTexture.pixelInset.width, this.button1.guiTexture.pixelInset.height);
			this.button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width - this.button2.guiTexture.pixelInset.width, this.timer), 0f, this.button2.guiTexture.pixelInset.width, this.button2.guiTexture.pixelInset.height);
			// The stats panels wait until timer 0.8, then rise from y -0.4 to their rest height by
			// timer 1.8.
			this.statsBox.transform.position = new Vector3(0.5f, Mathf.Lerp(-0.4f, -0.03f, this.timer - 0.8f), 0f);
			this.worldStats.transform.position = new Vector3(0f, Mathf.Lerp(-0.4f, 0f, this.timer - 0.8f), 0f);
			for (int j = 1; j <= 21; j++)
			{
				// The fade is staggered: tile j starts at timer j*0.1 and is fully shown at
				// j*0.1+1. Tile 21 finishes at 3.1, so the 3.3 exit (0.66 s) comes after every
				// tile is in.
				float delay = j * 0.1f;
				this.levelOkienko[j].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - delay);
				this.levelOkienkoCoin[j].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - delay);
				this.levelOkienkoClock[j].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - delay);
				// The number text keeps its current red, green and blue, and only its alpha goes
				// from 0 to 1.
				this.levelOkienkoNumber[j].guiText.color = Color.Lerp(new Color(this.levelOkienkoNumber[j].guiText.color.r, this.levelOkienkoNumber[j].guiText.color.g, this.levelOkienkoNumber[j].guiText.color.b, 0f), new Color(this.levelOkienkoNumber[j].guiText.color.r, this.levelOkienkoNumber[j].guiText.color.g, this.levelOkienkoNumber[j].guiText.color.b, 1f), this.timer - delay);
			}
			if (this.timer > 3.3f)
			{
				// The cursor is placed on the level given by levelExitStage, and a value of 0 or
				// less leaves joyX and joyY as they were. Values 1-7 map to row 1, 8-14 to row 2
				// and higher values to row 3, with the column being the remainder past the row
				// start. For example, 16 gives joyY 3, joyX 2.
				if (StaticScript.levelExitStage > 0)
				{
					if (StaticScript.levelExitStage <= 7)
					{
						this.joyY = 1;
						this.joyX = (byte)StaticScript.levelExitStage;
					}
					else if (StaticScript.levelExitStage <= 14)
					{
						this.joyY = 2;
						this.joyX = (byte)(StaticScript.levelExitStage - 7);
					}
					else
					{
						this.joyY = 3;
						this.joyX = (byte)(StaticScript.levelExitStage - 14);
					}
				}
				// Step 2 is checked below, so input handling starts in this same call.
				this.menuStep = 2;
				this.menuTime = Time.time;
			}
		}
		// Step 1 is the ordinary fade-in. button1 only slides in here in challengeMode, and
		// button2 is never moved by this step.
		if (this.menuStep == 1)
		{
			this.timer = (Time.time - this.menuTime) * 5f;
			if (this.chellengeMode)
			{
				this.button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-this.button1.guiTexture.pixelInset.width, 0f, this.timer), 0f, this.button1.guiTexture.pixelInset.width, this.button1.guiTexture.pixelInset.height);
			}
			for (int k = 1; k <= 21; k++)
			{
				float delay = k * 0.1f;
				this.levelOkienko[k].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - delay);
				this.levelOkienkoCoin[k].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - delay);
				this.levelOkienkoClock[k].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - delay);
				this.levelOkienkoNumber[k].guiText.color = Color.Lerp(new Color(this.levelOkienkoNumber[k].guiText.color.r, this.levelOkienkoNumber[k].guiText.color.g, this.levelOkienkoNumber[k].guiText.color.b, 0f), new Color(this.levelOkienkoNumber[k].guiText.color.r, this.levelOkienkoNumber[k].guiText.color.g, this.levelOkienkoNumber[k].guiText.color.b, 1f), this.timer - delay);
			}
			if (this.timer > 3.3f)
			{
				this.menuStep = 2;
				this.menuTime = Time.time;
				// The cursor stays at (1,1) if it is already there. Otherwise it becomes (1,0),
				// and since row 0 matches no case in the draw code, nothing is highlighted until
				// the first stick push.
				if (this.joyX == 1 && this.joyY == 1)
				{
					this.joyX = 1;
					this.joyY = 1;
				}
				else
				{
					this.joyX = 1;
					this.joyY = 0;
				}
			}
		}
		// Step 2 is the idle step and reads all input. It first resets both buttons and the four
		// panel overlays to their resting look each call, so any highlight or pressed texture set
		// below lasts only until the next call.
		if (this.menuStep == 2)
		{
			this.timer = (Time.time - this.menuTime) * 5f;
			if (this.chellengeMode)
			{
				this.button1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			}
			else
			{
				this.button1.guiTexture.texture = this.buttons[2];
			}
			this.button2.guiTexture.texture = this.buttons[6];
			this.button1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			this.button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			this.infoBoxShop.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			this.infoBoxHelp.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			this.infoBoxCredits.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			this.infoBoxAchivs.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			// With the info panel hidden, input moves a cursor over the grid and the button row.
			// With the panel shown, input moves through its four entries instead.
			if (!this.infoBox.guiTexture.enabled)
			{
				// baseTexture is the open-tile texture of whichever set is showing: 59 on the
				// challenge screen, 50 otherwise. baseTexture+1 is the matching cursor texture.
				int baseTexture;
				if (this.chellangeScreen)
				{
					baseTexture = 59;
				}
				else
				{
					baseTexture = 50;
				}
				// menuJoy is a latch. A move sets it, and only when both axes return inside ±0.1
				// does it clear. Moves need a push beyond ±0.9, so holding the stick moves the
				// cursor exactly one cell.
				if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f && Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f)
				{
					this.menuJoy = false;
				}
				// A positive vertical push raises joyY toward row 4, the button row, and is
				// refused once joyY is already 4.
				if (!this.menuJoy && Input.GetAxis(buttonConfig.VAxis) > 0.9f && this.joyY < 4)
				{
					// Every tile showing the cursor texture is first put back to the plain open
					// texture, and the cursor is redrawn after the move.
					for (int l = 1; l <= 21; l++)
					{
						if (this.levelOkienko[l].guiTexture.texture == this.buttons[baseTexture + 1])
						{
							this.levelOkienko[l].guiTexture.texture = this.buttons[baseTexture];
						}
					}
					// Rows whose tile in the current column is locked are skipped, and the checks
					// chain. Starting from row 0 in column 3, with tiles 3 and 10 locked, the
					// cursor lands on tile 17 if that tile is open, otherwise on the button row.
					this.joyY += 1;
					if (this.joyY == 1 && this.levelOkienko[this.joyX].guiTexture.texture == this.buttons[49])
					{
						this.joyY += 1;
					}
					if (this.joyY == 2 && this.levelOkienko[this.joyX + 7].guiTexture.texture == this.buttons[49])
					{
						this.joyY += 1;
					}
					if (this.joyY == 3 && this.levelOkienko[this.joyX + 14].guiTexture.texture == this.buttons[49])
					{
						this.joyY += 1;
					}
					// On the button row, columns 1-3 become button1 (joyX 1) and columns 4-7
					// become button2 (joyX 2). For example, joyX 5 becomes 2.
					if (this.joyY == 4)
					{
						if (this.joyX > 3)
						{
							this.joyX = 2;
						}
						else
						{
							this.joyX = 1;
						}
					}
					this.menuJoy = true;
					this.menuMove();
				}
				else if (!this.menuJoy && Input.GetAxis(buttonConfig.VAxis) < -0.9f && this.joyY > 1)
				{
					for (int m = 1; m <= 21; m++)
					{
						if (this.levelOkienko[m].guiTexture.texture == this.buttons[baseTexture + 1])
						{
							this.levelOkienko[m].guiTexture.texture = this.buttons[baseTexture];
						}
					}
					// From button2, columns are scanned from 7 down to 1, and within each column
					// rows 3, 2 and 1 are tried. The first tile that is not locked is chosen. If
					// none is found, the cursor stays on button2. column is a byte, and the loop
					// ends when it drops from 1 to 0.
					if (this.joyY == 4 && this.joyX == 2)
					{
						byte column = 7;
						while (column >= 1)
						{
							if (this.levelOkienko[column + 14].guiTexture.texture != this.buttons[49])
							{
								this.joyY = 3;
								this.joyX = column;
								this.menuMove();
								break;
							}
							if (this.levelOkienko[column + 7].guiTexture.texture != this.buttons[49])
							{
								this.joyY = 2;
								this.joyX = column;
								this.menuMove();
								break;
							}
							if (this.levelOkienko[column].guiTexture.texture != this.buttons[49])
							{
								this.joyY = 1;
								this.joyX = column;
								this.menuMove();
								break;
							}
							column -= 1;
						}
					}
					else if (this.joyY == 4 && this.joyX == 1)
					{
						if (this.levelOkienko[15].guiTexture.texture != this.buttons[49])
						{
							this.joyY = 3;
						}
						else if (this.levelOkienko[8].guiTexture.texture != this.buttons[49])
						{
							this.joyY = 2;
						}
						else if (this.levelOkienko[1].guiTexture.texture != this.buttons[49])
						{
							this.joyY = 1;
						}
						else
						{
							this.joyY = 4;
						}
						if (this.joyY != 4)
						{
							this.menuMove();
						}
					}
					else
					{
						// Inside the grid the cursor drops one row without checking locks, and it
						// can reach row 1 but not row 0.
						this.joyY -= 1;
						this.menuMove();
					}
					this.menuJoy = true;
				}
				else if (!this.menuJoy && Input.GetAxis(buttonConfig.HAxis) > 0.9f && this.joyX < 7)
				{
					for (int n = 1; n <= 21; n++)
					{
						if (this.levelOkienko[n].guiTexture.texture == this.buttons[baseTexture + 1])
						{
							this.levelOkienko[n].guiTexture.texture = this.buttons[baseTexture];
						}
					}
					this.menuJoy = true;
					// On the button row, only button1 to button2 is allowed. In grid rows the
					// cursor moves only if the next tile in that row is open. menuMove is called
					// before joyX changes.
					if (this.joyY == 4)
					{
						if (this.joyX < 2)
						{
							this.menuMove();
							this.joyX += 1;
						}
					}
					else if (this.joyY == 3)
					{
						if (this.levelOkienko[this.joyX + 1 + 14].guiTexture.texture != this.buttons[49])
						{
							this.menuMove();
							this.joyX += 1;
						}
					}
					else if (this.joyY == 2)
					{
						if (this.levelOkienko[this.joyX + 1 + 7].guiTexture.texture != this.buttons[49])
						{
							this.menuMove();
							this.joyX += 1;
						}
					}
					else if (this.joyY == 1 && this.levelOkienko[this.joyX + 1].guiTexture.texture != this.buttons[49])
					{
						this.menuMove();
						this.joyX += 1;
					}
				}
				else if (!this.menuJoy && Input.GetAxis(buttonConfig.HAxis) < -0.9f && this.joyX > 1)
				{
					for (int level = 1; level <= 21; level++)
					{
						if (this.levelOkienko[level].guiTexture.texture == this.buttons[baseTexture + 1])
						{
							this.levelOkienko[level].guiTexture.texture = this.buttons[baseTexture];
						}
					}
					this.joyX -= 1;
					this.menuJoy = true;
					this.menuMove();
				}
				// The cursor is drawn for the current cell. Row 1 is drawn only while tile 1 is
				// open, and rows 2 and 3 are drawn as they are. On row 4 the chosen button gets
				// alpha 1 against the 0.5 set above. Row 0 draws nothing.
				if (this.joyY == 1 && this.levelOkienko[1].guiTexture.texture != this.buttons[49])
				{
					this.levelOkienko[this.joyX].guiTexture.texture = this.buttons[baseTexture + 1];
				}
				else if (this.joyY == 2)
				{
					this.levelOkienko[this.joyX + 7].guiTexture.texture = this.buttons[baseTexture + 1];
				}
				else if (this.joyY == 3)
				{
					this.levelOkienko[this.joyX + 14].guiTexture.texture = this.buttons[baseTexture + 1];
				}
				else if (this.joyY == 4)
				{
					if (this.joyX == 1)
					{
						this.button1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					}
					else
					{
						this.button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					}
				}
				// The action key picks an open tile. levelSelected is column + 7*(row-1), so joyY
				// 2, joyX 4 gives 11. Step 20 then handles the load.
				if (Input.GetKeyDown(buttonConfig.bAction))
				{
					if (this.joyY == 1 && this.levelOkienko[this.joyX].guiTexture.texture != this.buttons[49])
					{
						this.levelSelected = this.joyX;
						this.menuTime = Time.time;
						this.menuStep = 20;
					}
					else if (this.joyY == 2 && this.levelOkienko[this.joyX + 7].guiTexture.texture != this.buttons[49])
					{
						this.levelSelected = this.joyX + 7;
						this.menuTime = Time.time;
						this.menuStep = 20;
					}
					else if (this.joyY == 3 && this.levelOkienko[this.joyX + 14].guiTexture.texture != this.buttons[49])
					{
						this.levelSelected = this.joyX + 14;
						this.menuTime = Time.time;
						this.menuStep = 20;
					}
					else if (this.joyY == 4)
					{
						if (this.joyX == 1)
						{
							if (this.chellengeMode)
							{
								if (this.chellangeScreen)
								{
									this.menuSwish();
									this.menuTime = Time.time;
									this.menuStep = 6;
								}
								else
								{
									this.menuSwish();
									this.menuTime = Time.time;
									this.menuStep = 5;
								}
							}
							else
							{
								this.infoBox.guiTexture.enabled = true;
								this.menuTime = Time.time;
								this.menuStep = 3;
								this.joyX = 1;
								this.joyY = 1;
								this.menuSwish();
							}
						}
						else
						{
							mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
							mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
							this.menuSwish();
							this.menuTime = Time.time;
							this.menuStep = 10;
							this.joyX = 1;
							this.joyY = 2;
						}
					}
				}
			}
			else
			{
				if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f)
				{
					this.menuJoy = false;
				}
				// Moving past row 4 gives joyY 5, which calls menuSwish rather than menuMove. The
				// check below then closes the panel in this same call.
				if (!this.menuJoy && Input.GetAxis(buttonConfig.VAxis) > 0.9f && this.joyY < 6)
				{
					this.joyY += 1;
					this.menuJoy = true;
					if (this.joyY < 5)
					{
						this.menuMove();
					}
					else
					{
						this.menuSwish();
					}
				}
				else if (!this.menuJoy && Input.GetAxis(buttonConfig.VAxis) < -0.9f && this.joyY > 1)
				{
					this.joyY -= 1;
					this.menuJoy = true;
					this.menuMove();
				}
				if (this.joyY == 1)
				{
					this.infoBoxHelp.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
				}
				else if (this.joyY == 2)
				{
					this.infoBoxCredits.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
				}
				else if (this.joyY == 3)
				{
					this.infoBoxShop.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
				}
				else if (this.joyY == 4)
				{
					this.infoBoxAchivs.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
				}
				else if (this.joyY == 5)
				{
					// Row 5 closes the panel through step 4 and puts the cursor on button1 (joyX
					// 1, joyY 4).
					this.menuTime = Time.time;
					this.menuStep = 4;
					this.joyX = 1;
					this.joyY = 4;
				}
				// Any strong horizontal push also closes the panel. This is not latched, but once
				// menuStep is 4 this branch is not reached again until the slide ends.
				if (Input.GetAxis(buttonConfig.HAxis) < -0.9f || Input.GetAxis(buttonConfig.HAxis) > 0.9f)
				{
					this.menuTime = Time.time;
					this.menuStep = 4;
					this.joyX = 1;
					this.joyY = 4;
					this.menuSwish();
				}
				// The action key opens the page for the current row through steps 43, 42, 41 or
				// 40, which the block at the end of the method turns into a menuType.
				if (Input.GetKeyDown(buttonConfig.bAction))
				{
					if (this.joyY == 1)
					{
						this.menuStep = 43;
						this.menuTime = Time.time;
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
						this.menuSwish();
					}
					else if (this.joyY == 2)
					{
						this.menuStep = 42;
						this.menuTime = Time.time;
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
						this.menuSwish();
					}
					else if (this.joyY == 3)
					{
						this.menuStep = 41;
						this.menuTime = Time.time;
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
						this.menuSwish();
					}
					else if (this.joyY == 4)
					{
						this.menuStep = 40;
						this.menuTime = Time.time;
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
						this.menuSwish();
					}
				}
			}
			// Both keys act on release and always lead to world select through step 10, even if a
			// branch above changed menuStep in this same call. Escape sets the cursor to (1,0) and
			// bCancel to (2,2). If both are released in one call, Escape wins.
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				this.joyY = 0;
				this.joyX = 1;
				this.menuTime = Time.time;
				this.menuStep = 10;
				mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
				mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
				this.menuSwish();
			}
			else if (Input.GetKeyUp(buttonConfig.bCancel))
			{
				this.menuTime = Time.time;
				this.menuStep = 10;
				this.joyX = 2;
				this.joyY = 2;
				mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
				mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
				this.menuSwish();
			}
			// Every active touch is handled in every phase. Unity touch positions are measured in
			// pixels from the bottom-left corner.
			for (int touch = 0; touch < Input.touchCount; touch++)
			{
				// With the panel shown, a touch in the left 25/80 of the width lights the entry in
				// its height band: 15-20/48 achievements, 21-27/48 shop, 28-33/48 credits,
				// 33-40/48 help. At a height of 480, achievements covers y 150 to 200.
				if (this.infoBox.guiTexture.enabled)
				{
					if (Input.GetTouch(touch).position.x < Screen.width * 25 / 80)
					{
						if (Input.GetTouch(touch).position.y > Screen.height * 15 / 48)
						{
							if (Input.GetTouch(touch).position.y < Screen.height * 20 / 48)
							{
								this.infoBoxAchivs.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
							}
						}
						if (Input.GetTouch(touch).position.y > Screen.height * 21 / 48)
						{
							if (Input.GetTouch(touch).position.y < Screen.height * 27 / 48)
							{
								this.infoBoxShop.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
							}
						}
						if (Input.GetTouch(touch).position.y > Screen.height * 28 / 48)
						{
							if (Input.GetTouch(touch).position.y < Screen.height * 33 / 48)
							{
								this.infoBoxCredits.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
							}
						}
						if (Input.GetTouch(touch).position.y > Screen.height * 33 / 48)
						{
							if (Input.GetTouch(touch).position.y < Screen.height * 40 / 48)
							{
								this.infoBoxHelp.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
							}
						}
					}
				}
				// The button zones lie below 13/48 of the height. button1's zone is left of its
				// right edge, and button2's is right of its left edge. A touch there swaps in
				// buttons 3 or 7, while in challengeMode button1 is darkened instead. The reset at
				// the top of step 2 undoes this next call.
				if (Input.GetTouch(touch).position.x < this.button1.guiTexture.pixelInset.x + this.button1.guiTexture.pixelInset.width && Input.GetTouch(touch).position.y < Screen.height * 13 / 48)
				{
					if (this.chellengeMode)
					{
						this.button1.guiTexture.color = new Color(0.3f, 0.3f, 0.3f, 0.5f);
					}
					else
					{
						this.button1.guiTexture.texture = this.buttons[3];
					}
				}
				if (Input.GetTouch(touch).position.x > this.button2.guiTexture.pixelInset.x && Input.GetTouch(touch).position.y < Screen.height * 13 / 48)
				{
					this.button2.guiTexture.texture = this.buttons[7];
				}
				// Choices happen only when a touch ends. The cases above, applied while the touch
				// is down, only change how things look.
				if (Input.GetTouch(touch).phase == TouchPhase.Ended)
				{
					// Height bands pick a row: 15-23/48 gives tiles 15-21, 26-34/48 gives 8-14,
					// and 37-45/48 gives 1-7, so tile 1's row is highest on screen. A touch must
					// also lie right of the info panel's current right edge, so tiles covered by
					// the shown panel ignore it.
					if (Input.GetTouch(touch).position.y > Screen.height * 15 / 48 && Input.GetTouch(touch).position.y < Screen.height * 23 / 48 && Input.GetTouch(touch).position.x > this.infoBox.guiTexture.pixelInset.x + this.infoBox.guiTexture.pixelInset.width)
					{
						// Column width is Screen.width/7 in integer division. At 1280 that is 182,
						// so column 3 covers 364 < x < 546. The bounds are strict, so a touch
						// exactly on a boundary, or in the few pixels past 7*182, picks nothing.
						for (int column = 1; column <= 7; column++)
						{
							if (Input.GetTouch(touch).position.x > 0 + (column - 1) * (Screen.width / 7) && Input.GetTouch(touch).position.x < 0 + column * (Screen.width / 7) && this.levelOkienko[14 + column].guiTexture.texture != this.buttons[49])
							{
								// The chosen tile shows its set's cursor texture (60 or 51) while
								// step 20 runs.
								if (this.chellangeScreen)
								{
									this.levelOkienko[14 + column].guiTexture.texture = this.buttons[60];
								}
								else
								{
									this.levelOkienko[14 + column].guiTexture.texture = this.buttons[51];
								}
								this.levelSelected = 14 + column;
								this.menuTime = Time.time;
								this.menuStep = 20;
							}
						}
					}
					else if (Input.GetTouch(touch).position.y > Screen.height * 26 / 48 && Input.GetTouch(touch).position.y < Screen.height * 34 / 48 && Input.GetTouch(touch).position.x > this.infoBox.guiTexture.pixelInset.x + this.infoBox.guiTexture.pixelInset.width)
					{
						for (int column = 1; column <= 7; column++)
						{
							if (Input.GetTouch(touch).position.x > 0 + (column - 1) * (Screen.width / 7) && Input.GetTouch(touch).position.x < 0 + column * (Screen.width / 7) && this.levelOkienko[7 + column].guiTexture.texture != this.buttons[49])
							{
								if (this.chellangeScreen)
								{
									this.levelOkienko[7 + column].guiTexture.texture = this.buttons[60];
								}
								else
								{
									this.levelOkienko[7 + column].guiTexture.texture = this.buttons[51];
								}
								this.levelSelected = 7 + column;
								this.menuTime = Time.time;
								this.menuStep = 20;
							}
						}
					}
					else if (Input.GetTouch(touch).position.y > Screen.height * 37 / 48 && Input.GetTouch(touch).position.y < Screen.height * 45 / 48 && Input.GetTouch(touch).position.x > this.infoBox.guiTexture.pixelInset.x + this.infoBox.guiTexture.pixelInset.width)
					{
						for (int column = 1; column <= 7; column++)
						{
							if (Input.GetTouch(touch).position.x > 0 + (column - 1) * (Screen.width / 7) && Input.GetTouch(touch).position.x < 0 + column * (Screen.width / 7) && this.levelOkienko[column].guiTexture.texture != this.buttons[49])
							{
								if (this.chellangeScreen)
								{
									this.levelOkienko[column].guiTexture.texture = this.buttons[60];
								}
								else
								{
									this.levelOkienko[column].guiTexture.texture = this.buttons[51];
								}
								this.levelSelected = column;
								this.menuTime = Time.time;
								this.menuStep = 20;
							}
						}
					}
					// Tapping button1 resets the cursor to (1,0). In challengeMode it swaps the
					// tile set. Otherwise it opens the panel if hidden or closes it if shown.
					if (Input.GetTouch(touch).position.x < this.button1.guiTexture.pixelInset.x + this.button1.guiTexture.pixelInset.width && Input.GetTouch(touch).position.y < Screen.height * 13 / 48)
					{
						this.joyY = 0;
						this.joyX = 1;
						if (this.chellengeMode)
						{
							if (this.chellangeScreen)
							{
								this.menuTime = Time.time;
								this.menuStep = 6;
								this.menuSwish();
							}
							else
							{
								this.menuTime = Time.time;
								this.menuStep = 5;
								this.menuSwish();
							}
						}
						else if (!this.infoBox.guiTexture.enabled)
						{
							this.infoBox.guiTexture.enabled = true;
							this.menuTime = Time.time;
							this.menuStep = 3;
							this.menuSwish();
						}
						else
						{
							this.joyX = 1;
							this.joyY = 0;
							this.menuTime = Time.time;
							this.menuStep = 4;
							this.menuSwish();
						}
					}
					// Tapping button2 leaves for world select with the cursor at (1,0).
					if (Input.GetTouch(touch).position.x > this.button2.guiTexture.pixelInset.x && Input.GetTouch(touch).position.y < Screen.height * 13 / 48)
					{
						this.menuTime = Time.time;
						this.menuStep = 10;
						this.joyY = 0;
						this.joyX = 1;
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
						mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
						this.menuSwish();
					}
					// Releasing a touch in the panel's left strip resets the cursor even between
					// bands. Within a band it opens the page for that entry, using the same bands
					// as the highlights above.
					if (this.infoBox.guiTexture.enabled)
					{
						if (Input.GetTouch(touch).position.x < Screen.width * 25 / 80)
						{
							this.joyY = 0;
							this.joyX = 1;
							if (Input.GetTouch(touch).position.y > Screen.height * 15 / 48)
							{
								if (Input.GetTouch(touch).position.y < Screen.height * 20 / 48)
								{
									this.menuStep = 40;
									this.menuTime = Time.time;
									mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
									mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
									this.menuSwish();
								}
							}
							if (Input.GetTouch(touch).position.y > Screen.height * 21 / 48)
							{
								if (Input.GetTouch(touch).position.y < Screen.height * 27 / 48)
								{
									this.menuStep = 41;
									this.menuTime = Time.time;
									mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
									mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
									this.menuSwish();
								}
							}
							if (Input.GetTouch(touch).position.y > Screen.height * 28 / 48)
							{
								if (Input.GetTouch(touch).position.y < Screen.height * 33 / 48)
								{
									this.menuStep = 42;
									this.menuTime = Time.time;
									mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
									mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
									this.menuSwish();
								}
							}
							if (Input.GetTouch(touch).position.y > Screen.height * 33 / 48 && Input.GetTouch(touch).position.y < Screen.height * 40 / 48)
							{
								this.menuStep = 43;
								this.menuTime = Time.time;
								mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.15f, false, "audioClip");
								mySound.playClipDelay("menuSwish", base.transform, StaticScript.soundVol, 0.75f + UnityEngine.Random.value / 2f, 0.3f, false, "audioClip");
								this.menuSwish();
							}
						}
					}
				}
			}
		}
		// Step 3 slides the panel in. x goes from -(height*35/48) to -(width*6/80) in integer
		// arithmetic, at a fixed y of height*95/480. At 1280x720 that is -525 to -96, with y 142.
		// The four overlays copy the inset so they move with the panel.
		if (this.menuStep == 3)
		{
			this.timer = (Time.time - this.menuTime) * 5f;
			this.infoBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.height * 35 / 48, -Screen.width * 6 / 80, this.timer), Screen.height * 95 / 480, this.infoBox.guiTexture.pixelInset.width, this.infoBox.guiTexture.pixelInset.height);
			this.infoBoxShop.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			this.infoBoxHelp.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			this.infoBoxCredits.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			this.infoBoxAchivs.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			if (this.timer > 1f)
			{
				this.menuStep = 2;
			}
		}
		// Step 4 is the reverse slide. Disabling infoBox at the end returns step 2 to grid input.
		if (this.menuStep == 4)
		{
			this.timer = (Time.time - this.menuTime) * 5f;
			this.infoBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 80, -Screen.height * 35 / 48, this.timer), Screen.height * 95 / 480, this.infoBox.guiTexture.pixelInset.width, this.infoBox.guiTexture.pixelInset.height);
			this.infoBoxShop.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			this.infoBoxHelp.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			this.infoBoxCredits.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			this.infoBoxAchivs.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			if (this.timer > 1f)
			{
				this.menuStep = 2;
				this.infoBox.guiTexture.enabled = false;
			}
		}
		// Step 5 swaps to the challenge set. Each tile's z position marks its phase: 0 means
		// showing and fading out, 0.01 means rebuild, and 0.02 means fading in. Tile n starts
		// fading out at timer n*0.1.
		if (this.menuStep == 5)
		{
			this.timer = (Time.time - this.menuTime) * 5f;
			for (int level = 1; level <= 21; level++)
			{
				if (this.levelOkienko[level].transform.position.z == 0f)
				{
					float fadeOutDelay = level * 0.1f;
					this.levelOkienko[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - fadeOutDelay);
					this.levelOkienkoCoin[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - fadeOutDelay);
					this.levelOkienkoClock[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - fadeOutDelay);
					this.levelOkienkoNumber[level].guiText.color = Color.Lerp(new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 1f), new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 0f), this.timer - fadeOutDelay);
					if (this.timer - fadeOutDelay >= 1f)
					{
						this.levelOkienko[level].transform.position = new Vector3(this.levelOkienko[level].transform.position.x, this.levelOkienko[level].transform.position.y, 0.01f);
					}
				}
				// This runs in the same call that set 0.01, and the 0.02 check after it follows on
				// at once.
				if (this.levelOkienko[level].transform.position.z == 0.01f)
				{
					int coinCount = 0;
					// Challenge tiles read the data of world+5. For world 1, level 1: 6*123 + 34 =
					// 772, so the first coin expects 817. Open tiles use texture 59.
					int levelCode = StaticScript.getLevelCode(this.worldSelected + 5, level);
					if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 1)) == (this.worldSelected + 5) * 123 + level * 34 + 45)
					{
						coinCount++;
					}
					if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 2)) == (this.worldSelected + 5) * 123 + level * 34 + 90)
					{
						coinCount++;
					}
					if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 3)) == (this.worldSelected + 5) * 123 + level * 34 + 135)
					{
						coinCount++;
					}
					if (coinCount == 1)
					{
						this.levelOkienkoCoin[level].guiTexture.texture = this.buttons[53];
					}
					else if (coinCount == 2)
					{
						this.levelOkienkoCoin[level].guiTexture.texture = this.buttons[54];
					}
					else if (coinCount == 3)
					{
						this.levelOkienkoCoin[level].guiTexture.texture = this.buttons[55];
					}
					else
					{
						this.levelOkienkoCoin[level].guiTexture.texture = this.buttons[52];
					}
					if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 4)) == (this.worldSelected + 5) * 123 + level * 34 + 180)
					{
						this.levelOkienkoClock[level].guiTexture.texture = this.buttons[56];
					}
					else
					{
						this.levelOkienkoClock[level].guiTexture.texture = this.buttons[52];
					}
					if (this.worldSelected + 5 == this.worldsUnlocked)
					{
						if (level <= this.levelUnlocked)
						{
							this.levelOkienko[level].guiTexture.texture = this.buttons[59];
						}
						else
						{
							this.levelOkienko[level].guiTexture.texture = this.buttons[49];
						}
					}
					else if (this.worldSelected + 5 <= this.worldsUnlocked)
					{
						this.levelOkienko[level].guiTexture.texture = this.buttons[59];
					}
					else
					{
						this.levelOkienko[level].guiTexture.texture = this.buttons[49];
					}
					this.levelOkienko[level].transform.position = new Vector3(this.levelOkienko[level].transform.position.x, this.levelOkienko[level].transform.position.y, 0.02f);
				}
				if (this.levelOkienko[level].transform.position.z == 0.02f)
				{
					// Fade-in starts at timer 1 + n*0.1, so tile 21 runs from 3.1 to 4.1, and z
					// then returns to 0.
					float fadeInDelay = 1f + level * 0.1f;
					this.levelOkienko[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - fadeInDelay);
					this.levelOkienkoCoin[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - fadeInDelay);
					this.levelOkienkoClock[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - fadeInDelay);
					this.levelOkienkoNumber[level].guiText.color = Color.Lerp(new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 0f), new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 1f), this.timer - fadeInDelay);
					if (this.timer - fadeInDelay >= 1f)
					{
						this.levelOkienko[level].transform.position = new Vector3(this.levelOkienko[level].transform.position.x, this.levelOkienko[level].transform.position.y, 0f);
					}
				}
			}
			// Until timer 1.6, button1 slides out and the music pitch climbs from 1 to 2, reaching
			// it at timer 1 because Lerp clamps. At exactly 2 the clip becomes gameThemeRage,
			// resuming from the saved playback time.
			if (this.timer < 1.6f)
			{
				this.button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0f, -this.button1.guiTexture.pixelInset.width, this.timer), 0f, this.button1.guiTexture.pixelInset.width, this.button1.guiTexture.pixelInset.height);
				this.gameMusic.pitch = Mathf.Lerp(1f, 2f, this.timer);
				if (this.gameMusic.pitch == 2f && this.gameMusic.clip != mySound.gameThemeRage)
				{
					float musicTime = this.gameMusic.time;
					this.gameMusic.clip = mySound.gameThemeRage;
					this.gameMusic.time = musicTime;
					this.gameMusic.Play();
				}
			}
			else
			{
				// After timer 1.6, pitch falls back and reaches 1 at timer 2.6. button1 slides
				// back in with texture 58, and its color is reset unless the cursor is on it.
				if (this.joyX != 1 || this.joyY != 4)
				{
					this.button1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				}
				this.gameMusic.pitch = Mathf.Lerp(2f, 1f, this.timer - 1.6f);
				this.button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-this.button1.guiTexture.pixelInset.width, 0f, this.timer - 1.6f), 0f, this.button1.guiTexture.pixelInset.width, this.button1.guiTexture.pixelInset.height);
				this.button1.guiTexture.texture = this.buttons[58];
			}
			// The background tints from grey to red over timer 0 to 3.
			this.menuBG.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(1f, 0f, 0f, 0.5f), this.timer / 3f);
			// The step ends past timer 5.2 (1.04 s), after tile 21 is in. chellangeScreen makes
			// step 2 use base texture 59.
			if (this.timer - 4.2f > 1f)
			{
				this.menuStep = 2;
				this.chellangeScreen = true;
			}
		}
		// Step 6 mirrors step 5 back to the normal set. It uses worldSelected data and texture 50,
		// the gameTheme clip, button texture 57 and a red-to-grey background, and it clears
		// chellangeScreen at the end.
		if (this.menuStep == 6)
		{
			this.timer = (Time.time - this.menuTime) * 5f;
			for (int level = 1; level <= 21; level++)
			{
				if (this.levelOkienko[level].transform.position.z == 0f)
				{
					float fadeOutDelay = level * 0.1f;
					this.levelOkienko[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - fadeOutDelay);
					this.levelOkienkoCoin[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - fadeOutDelay);
					this.levelOkienkoClock[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - fadeOutDelay);
					this.levelOkienkoNumber[level].guiText.color = Color.Lerp(new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 1f), new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 0f), this.timer - fadeOutDelay);
					if (this.timer - fadeOutDelay >= 1f)
					{
						this.levelOkienko[level].transform.position = new Vector3(this.levelOkienko[level].transform.position.x, this.levelOkienko[level].transform.position.y, 0.01f);
					}
				}
				if (this.levelOkienko[level].transform.position.z == 0.01f)
				{
					int coinCount = 0;
					int levelCode = StaticScript.getLevelCode(this.worldSelected, level);
					if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 1)) == this.worldSelected * 123 + level * 34 + 45)
					{
						coinCount++;
					}
					if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 2)) == this.worldSelected * 123 + level * 34 + 90)
					{
						coinCount++;
					}
					if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 3)) == this.worldSelected * 123 + level * 34 + 135)
					{
						coinCount++;
					}
					if (coinCount == 1)
					{
						this.levelOkienkoCoin[level].guiTexture.texture = this.buttons[53];
					}
					else if (coinCount == 2)
					{
						this.levelOkienkoCoin[level].guiTexture.texture = this.buttons[54];
					}
					else if (coinCount == 3)
					{
						this.levelOkienkoCoin[level].guiTexture.texture = this.buttons[55];
					}
					else
					{
						this.levelOkienkoCoin[level].guiTexture.texture = this.buttons[52];
					}
					if (ObscuredPrefs.GetInt(string.Empty + (levelCode + 4)) == this.worldSelected * 123 + level * 34 + 180)
					{
						this.levelOkienkoClock[level].guiTexture.texture = this.buttons[56];
					}
					else
					{
						this.levelOkienkoClock[level].guiTexture.texture = this.buttons[52];
					}
					if (this.worldSelected == this.worldsUnlocked)
					{
						if (level <= this.levelUnlocked)
						{
							this.levelOkienko[level].guiTexture.texture = this.buttons[50];
						}
						else
						{
							this.levelOkienko[level].guiTexture.texture = this.buttons[49];
						}
					}
					else if (this.worldSelected <= this.worldsUnlocked)
					{
						this.levelOkienko[level].guiTexture.texture = this.buttons[50];
					}
					else
					{
						this.levelOkienko[level].guiTexture.texture = this.buttons[49];
					}
					this.levelOkienko[level].transform.position = new Vector3(this.levelOkienko[level].transform.position.x, this.levelOkienko[level].transform.position.y, 0.02f);
				}
				if (this.levelOkienko[level].transform.position.z == 0.02f)
				{
					float fadeInDelay = 1f + level * 0.1f;
					this.levelOkienko[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - fadeInDelay);
					this.levelOkienkoCoin[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - fadeInDelay);
					this.levelOkienkoClock[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer - fadeInDelay);
					this.levelOkienkoNumber[level].guiText.color = Color.Lerp(new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 0f), new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 1f), this.timer - fadeInDelay);
					if (this.timer - fadeInDelay >= 1f)
					{
						this.levelOkienko[level].transform.position = new Vector3(this.levelOkienko[level].transform.position.x, this.levelOkienko[level].transform.position.y, 0f);
					}
				}
			}
			if (this.timer < 1.6f)
			{
				this.button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0f, -this.button1.guiTexture.pixelInset.width, this.timer), 0f, this.button1.guiTexture.pixelInset.width, this.button1.guiTexture.pixelInset.height);
				this.gameMusic.pitch = Mathf.Lerp(1f, 2f, this.timer);
				if (this.gameMusic.pitch == 2f && this.gameMusic.clip != mySound.gameTheme)
				{
					float musicTime = this.gameMusic.time;
					this.gameMusic.clip = mySound.gameTheme;
					this.gameMusic.time = musicTime;
					this.gameMusic.Play();
				}
			}
			else
			{
				this.gameMusic.pitch = Mathf.Lerp(2f, 1f, this.timer - 1.6f);
				if (this.joyX != 1 || this.joyY != 4)
				{
					this.button1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				}
				this.button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-this.button1.guiTexture.pixelInset.width, 0f, this.timer - 1.6f), 0f, this.button1.guiTexture.pixelInset.width, this.button1.guiTexture.pixelInset.height);
				this.button1.guiTexture.texture = this.buttons[57];
			}
			this.menuBG.guiTexture.color = Color.Lerp(new Color(1f, 0f, 0f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer / 3f);
			if (this.timer - 4.2f > 1f)
			{
				this.menuStep = 2;
				this.chellangeScreen = false;
			}
		}
		// Step 10 leaves for world select.
		if (this.menuStep == 10)
		{
			this.timer = (Time.time - this.menuTime) * 5f;
			// Music is touched only if it is not already gameTheme at pitch 1. It then uses the
			// same rise, swap and fall curve as steps 5 and 6.
			if (this.gameMusic.clip != mySound.gameTheme || this.gameMusic.pitch != 1f)
			{
				if (this.timer < 1.6f)
				{
					this.gameMusic.pitch = Mathf.Lerp(1f, 2f, this.timer);
					if (this.gameMusic.pitch == 2f && this.gameMusic.clip != mySound.gameTheme)
					{
						float musicTime = this.gameMusic.time;
						this.gameMusic.clip = mySound.gameTheme;
						this.gameMusic.time = musicTime;
						this.gameMusic.Play();
					}
				}
				else
				{
					this.gameMusic.pitch = Mathf.Lerp(2f, 1f, this.timer - 1.6f);
				}
			}
			// In challengeMode, button1 waits until timer 2.1 and then slides out.
			if (this.chellengeMode)
			{
				this.button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0f, -this.button1.guiTexture.pixelInset.width, this.timer - 2.1f), 0f, this.button1.guiTexture.pixelInset.width, this.button1.guiTexture.pixelInset.height);
			}
			for (int level = 1; level <= 21; level++)
			{
				// The same stagger as the fade-in, reversed: tile 21 is gone by timer 3.1.
				float delay = level * 0.1f;
				this.levelOkienko[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - delay);
				this.levelOkienkoCoin[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - delay);
				this.levelOkienkoClock[level].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - delay);
				this.levelOkienkoNumber[level].guiText.color = Color.Lerp(new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 1f), new Color(this.levelOkienkoNumber[level].guiText.color.r, this.levelOkienkoNumber[level].guiText.color.g, this.levelOkienkoNumber[level].guiText.color.b, 0f), this.timer - delay);
			}
			if (this.infoBox.guiTexture.enabled)
			{
				this.infoBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 80, -Screen.height * 35 / 48, this.timer), Screen.height * 95 / 480, this.infoBox.guiTexture.pixelInset.width, this.infoBox.guiTexture.pixelInset.height);
				this.infoBoxShop.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
				this.infoBoxHelp.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
				this.infoBoxCredits.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
				this.infoBoxAchivs.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			}
			if (this.chellangeScreen)
			{
				this.menuBG.guiTexture.color = Color.Lerp(new Color(1f, 0f, 0f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0.5f), this.timer / 3f);
			}
			// Past timer 3.3, control passes to worldSelect at step 11. Buttons, challenge screen,
			// cursor (1,2) and panel are all reset.
			if (this.timer > 3.3f)
			{
				this.menuType = "worldSelect";
				this.menuStep = 11;
				this.menuTime = Time.time;
				this.button1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				this.button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				this.button1.guiTexture.texture = this.buttons[2];
				this.button2.guiTexture.texture = this.buttons[6];
				this.chellangeScreen = false;
				this.joyX = 1;
				this.joyY = 2;
				this.infoBox.guiTexture.enabled = false;
			}
		}
		if (this.menuStep == 20)
		{
			// Step 20 runs each call until the scene loads. World 1 always keeps "_muzyka" across
			// the load. Worlds 2-5 keep it only when PlayerPrefs "cutsceneN" is 1. Otherwise pitch
			// fades from 1 to 0 over 0.2 s, and the object is destroyed once pitch hits 0. After
			// that, the Unity null check on gameMusic skips this part. Other world values do
			// nothing here.
			switch (this.worldSelected)
			{
			case 1:
				UnityEngine.Object.DontDestroyOnLoad(GameObject.Find("_muzyka").gameObject);
				break;
			case 2:
				if (PlayerPrefs.GetInt("cutscene2") == 1)
				{
					UnityEngine.Object.DontDestroyOnLoad(GameObject.Find("_muzyka").gameObject);
				}
				else if (this.gameMusic)
				{
					this.gameMusic.pitch = Mathf.Lerp(1f, 0f, (Time.time - this.menuTime) * 5f);
					if (this.gameMusic.pitch == 0f)
					{
						UnityEngine.Object.Destroy(GameObject.Find("_muzyka"));
					}
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt("cutscene3") == 1)
				{
					UnityEngine.Object.DontDestroyOnLoad(GameObject.Find("_muzyka").gameObject);
				}
				else if (this.gameMusic)
				{
					this.gameMusic.pitch = Mathf.Lerp(1f, 0f, (Time.time - this.menuTime) * 5f);
					if (this.gameMusic.pitch == 0f)
					{
						UnityEngine.Object.Destroy(GameObject.Find("_muzyka"));
					}
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt("cutscene4") == 1)
				{
					UnityEngine.Object.DontDestroyOnLoad(GameObject.Find("_muzyka").gameObject);
				}
				else if (this.gameMusic)
				{
					this.gameMusic.pitch = Mathf.Lerp(1f, 0f, (Time.time - this.menuTime) * 5f);
					if (this.gameMusic.pitch == 0f)
					{
						UnityEngine.Object.Destroy(GameObject.Find("_muzyka"));
					}
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt("cutscene5") == 1)
				{
					UnityEngine.Object.DontDestroyOnLoad(GameObject.Find("_muzyka").gameObject);
				}
				else if (this.gameMusic)
				{
					this.gameMusic.pitch = Mathf.Lerp(1f, 0f, (Time.time - this.menuTime) * 5f);
					if (this.gameMusic.pitch == 0f)
					{
						UnityEngine.Object.Destroy(GameObject.Find("_muzyka"));
					}
				}
				break;
			}
			// The path where isAppFree is false loads once kurtyna(true, seconds since menuTime)
			// returns true. The scene name is world, then "0" for levels under 10, then level:
			// world 3 gives "307" for level 7 and "315" for level 15. The challenge screen uses
			// world+5, so "807".
			if (!StaticScript.isAppFree)
			{
				if (this.chellangeScreen)
				{
					if (this.kurtyna(true, Time.time - this.menuTime))
					{
						if (this.levelSelected < 10)
						{
							Application.LoadLevel(string.Concat(new object[]
							{
								string.Empty,
								this.worldSelected + 5,
								"0",
								this.levelSelected
							}));
						}
						else
						{
							Application.LoadLevel(string.Concat(new object[]
							{
								string.Empty,
								this.worldSelected + 5,
								this.levelSelected
							}));
						}
					}
				}
				else if (this.kurtyna(true, Time.time - this.menuTime))
				{
					if (this.levelSelected < 10)
					{
						Application.LoadLevel(string.Concat(new object[]
						{
							string.Empty,
							this.worldSelected,
							"0",
							this.levelSelected
						}));
					}
					else
					{
						Application.LoadLevel(string.Concat(new object[]
						{
							string.Empty,
							this.worldSelected,
							this.levelSelected
						}));
					}
				}
			}
			else if (this.kurtyna(true, Time.time - this.menuTime))
			{
				if (chartBoostScript.isMyInterstitialReady())
				{
					if (Time.realtimeSinceStartup - chartBoostScript.adTimer > 0f)
					{
						chartBoostScript.playMyInterstitial();
					}
					this.menuStep = 21;
					this.menuTime = Time.time;
				}
				else
				{
					this.menuStep = 22;
					this.menuTime = Time.time;
				}
			}
		}
		// Step 21 waits while interstitialIsActive is true, then sets the two delays to 4 and 1
		// and loads by the same name rule.
		if (this.menuStep == 21 && !chartBoostScript.interstitialIsActive)
		{
			StaticScript.freeAppErrorDelay = 4f;
			StaticScript.freeAppErrorRestartDelay = 1f;
			if (this.chellangeScreen)
			{
				if (this.levelSelected < 10)
				{
					Application.LoadLevel(string.Concat(new object[]
					{
						string.Empty,
						this.worldSelected + 5,
						"0",
						this.levelSelected
					}));
				}
				else
				{
					Application.LoadLevel(string.Concat(new object[]
					{
						string.Empty,
						this.worldSelected + 5,
						this.levelSelected
					}));
				}
			}
			else if (this.levelSelected < 10)
			{
				Application.LoadLevel(string.Concat(new object[]
				{
					string.Empty,
					this.worldSelected,
					"0",
					this.levelSelected
				}));
			}
			else
			{
				Application.LoadLevel(string.Concat(new object[]
				{
					string.Empty,
					this.worldSelected,
					this.levelSelected
				}));
			}
		}
		// Step 22 waits freeAppErrorDelay in seconds, not timer units, counted from menuTime,
		// before loading.
		if (this.menuStep == 22 && Time.time - this.menuTime > StaticScript.freeAppErrorDelay)
		{
			if (this.chellangeScreen)
			{
				if (this.levelSelected < 10)
				{
					Application.LoadLevel(string.Concat(new object[]
					{
						string.Empty,
						this.worldSelected + 5,
						"0",
						this.levelSelected
					}));
				}
				else
				{
					Application.LoadLevel(string.Concat(new object[]
					{
						string.Empty,
						this.worldSelected + 5,
						this.levelSelected
					}));
				}
			}
			else if (this.levelSelected < 10)
			{
				Application.LoadLevel(string.Concat(new object[]
				{
					string.Empty,
					this.worldSelected,
					"0",
					this.levelSelected
				}));
			}
			else
			{
				Application.LoadLevel(string.Concat(new object[]
				{
					string.Empty,
					this.worldSelected,
					this.levelSelected
				}));
			}
		}
		// Steps 40-43 clear the screen before one of the four info pages.
		if (this.menuStep == 40 || this.menuStep == 41 || this.menuStep == 42 || this.menuStep == 43)
		{
			this.timer = (Time.time - this.menuTime) * 5f;
			this.button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0f, -this.button1.guiTexture.pixelInset.width, this.timer), 0f, this.button1.guiTexture.pixelInset.width, this.button1.guiTexture.pixelInset.height);
			// The stats panels drop back to y -0.4 by timer 1.
			this.statsBox.transform.position = new Vector3(0.5f, Mathf.Lerp(-0.03f, -0.4f, this.timer), 0f);
			this.worldStats.transform.position = new Vector3(0f, Mathf.Lerp(0f, -0.4f, this.timer), 0f);
			for (int i = 1; i <= 21; i++)
			{
				// The stagger is halved to 0.05, so tile 21 is gone by timer 2.05, before the 2.2
				// exit.
				float delay = i * 0.05f;
				this.levelOkienko[i].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - delay);
				this.levelOkienkoCoin[i].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - delay);
				this.levelOkienkoClock[i].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), this.timer - delay);
				this.levelOkienkoNumber[i].guiText.color = Color.Lerp(new Color(this.levelOkienkoNumber[i].guiText.color.r, this.levelOkienkoNumber[i].guiText.color.g, this.levelOkienkoNumber[i].guiText.color.b, 1f), new Color(this.levelOkienkoNumber[i].guiText.color.r, this.levelOkienkoNumber[i].guiText.color.g, this.levelOkienkoNumber[i].guiText.color.b, 0f), this.timer - delay);
			}
			if (this.infoBox.guiTexture.enabled)
			{
				this.infoBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 80, -Screen.height * 35 / 48, this.timer), Screen.height * 95 / 480, this.infoBox.guiTexture.pixelInset.width, this.infoBox.guiTexture.pixelInset.height);
				this.infoBoxShop.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
				this.infoBoxHelp.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
				this.infoBoxCredits.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
				this.infoBoxAchivs.guiTexture.pixelInset = this.infoBox.guiTexture.pixelInset;
			}
			// label is only moved while fully transparent. It becomes a full-width strip from
			// 38/48 of the height, 10/48 tall, with texture 25.
			if (this.label.guiTexture.color.a == 0f)
			{
				this.label.guiTexture.pixelInset = new Rect(0f, Screen.height * 38 / 48, Screen.width, Screen.height * 10 / 48);
				this.label.guiTexture.texture = this.buttons[25];
			}
			// At timer 2.2 (0.44 s), the step picks menuType: 40 achievements, 41 shop, 42
			// credits, 43 help. Only credits and help call menuSwish. Every case then moves to
			// step 60 with the panel hidden.
			if (this.timer > 2.2f)
			{
				int menuStep = this.menuStep;
				if (menuStep != 40)
				{
					if (menuStep != 41)
					{
						if (menuStep != 42)
						{
							if (menuStep == 43)
							{
								this.menuType = "help";
								this.menuSwish();
							}
						}
						else
						{
							this.menuType = "credits";
							this.menuSwish();
						}
					}
					else
					{
						this.menuType = "shop";
					}
				}
				else
				{
					this.menuType = "achievements";
				}
				this.menuStep = 60;
				this.menuTime = Time.time;
				this.infoBox.guiTexture.enabled = false;
			}
		}
	}
}
