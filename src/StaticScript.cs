/*
 * Holds game-wide static state and text tables, and keeps the player's save data in ObscuredPrefs
 * in an encoded form that is checked on every read. Three random parts stored under czmyhen, teges
 * and habadaba give a multiplier, (a+b)*c, that scales every protected value. resetValues writes a
 * fresh save; startCheck verifies it and caches the multiplier in randGlobal and a checksum in
 * WSPGlobal, and the getters decode with those cached values. updateValues decodes with the old
 * multiplier, applies the change named by opcja, draws new parts and re-encodes everything, so the
 * whole save moves to a new multiplier on each call. A failed check calls error, which stores a
 * coded message and loads the error scene.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Used almost entirely through static members, which belong to the type and so keep their
	/// values across scene loads.
	/// </summary>
	public class StaticScript : MonoBehaviour {
	public static byte levelExit;
	/// <summary>
	/// Counts collected flags; checkWorld increments it but does not clear it first.
	/// </summary>
	public static byte worldCoinSum;
	public static byte video1Reward = 4;
	public static byte video2Reward = 4;
	public static byte surveyReward = 40;
	public static string cutsceneBackScene;
	/// <summary>
	/// Per-session counters that sumJumpsBlocks folds into the saved totals.
	/// </summary>
	public static int jumpSummary;
	public static int sandSummary;
	public static int concreteSummary;
	public static int levelExitStage;
	public static bool kurtynaActive;
	public static bool beCoolCheat;
	public static bool rocketsColidedAchiv;
	public static bool speedLimitAchiv;
	public static bool terminalVelocityAchiv;
	public static float levelStartDelay = 1f;
	public static float musicVol;
	public static float soundVol;
	public static float freeAppErrorDelay = 8f;
	public static float freeAppErrorRestartDelay = 2f;
	public static string googlePlayError = "default";
	public static string applicationError = "error";
	/// <summary>
	/// These names double as ObscuredPrefs keys. Index order matters: updateValues treats indices
	/// 0-3 as countable power-ups, each with its own factor, and index 4 onward as
	/// bought/not-bought flags. shopItemsDescriptions and shopPrices are read by the same index.
	/// </summary>
	public static string[] shopItems = new string[] {"Extra Jump 1", "Magnet 1", "Helmet 1", "Bullet Time 1", "Rainbow Trail", "Extra Jump on Start", "Double Jump","Skeleton Key", "Mighty Helmet on Start", "Bullet Time on Start", "Sticky Walls", "Mega Jump","Sprinter","Be Cool","Even Mightier Helmet","Unlock All Levels","Unlimited Cheats", "Unlimited PowerUps"};
	public static string[] shopItemsDescriptions = new string[] {"One Extra Jump Power Up (jump in mid-air)", "One Gravity Magnet Power Up (lowers gravity for 10s)","One Mighty Helmet Power Up (protects from danger for 2s)", "One Bullet Time Power Up (slow down time for 10s)", "Leave Rainbow Trail behind You","Start level with one Extra Jump", "Double Jump ability","Open All Doors without a key","Start level with a Mighty Helmet on","Slow down time until level Time Limit is reached", "Stick to walls. Move towards the wall to slide down", "Jump higher and further, and don't bounce from ceiling","Run 50% faster","Fool those heat seeking missiles","Double the Mighty Helmet immunity time","Unlock All Levels and Rage Mode","No \"2 cheats at a time\" limit","Yep. Infinite number of all 4 Power Ups"};
	/// <summary>
	/// For indices 0-3, shop+ charges price times quantity; for index 4 onward it charges the price
	/// once.
	/// </summary>
	public static int[] shopPrices =  new int[] {1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1};
	/// <summary>
	/// Mission names are also pref keys; the encoding factor for mission i is i+29.
	/// </summary>
	public static string[] missions = new string[] {"Up the street", "Down the street", "Hold your breath", "Air, fresh air", "Dream came true", "Here we go again", "Concrete jungle", "Dirty money", "Walk in the park", "Out shopping", "Jumper", "Time is money", "Demolition man", "Immortal", "U can touch this", "Loose ground", "Double blast", "Impossibru", "Terminal velocity", "Speed demon", "Rage on", "Last one"};
	/// <summary>
	/// missionsID and both description arrays run parallel to missions by index.
	/// </summary>
	public static string[] missionsID = new string[] {"achievement_up_the_street", "achievement_down_the_street", "achievement_hold_your_breath", "achievement_air_fresh_air", "achievement_dream_came_true", "achievement_here_we_go_again", "achievement_concrete_jungle", "achievement_dirty_money", "achievement_walk_in_the_park", "achievement_out_shopping", "achievement_jumper", "achievement_time_is_money", "achievement_demolition_man", "achievement_immortal", "achievement_u_can_touch_this", "achievement_loose_ground", "achievement_double_blast", "achievement_impossibru", "achievement_terminal_velocity", "achievement_speed_demon", "achievement_rage_on", "achievement_last_one"};
	public static string[] missionsDescriptions = new string[] {"Complete chapter 1\nin Normal Mode", "Complete chapter 2\nin Normal Mode", "Complete chapter 3\nin Normal Mode", "Complete chapter 4\nin Normal Mode", "Complete chapter 5\nin Normal Mode", "Complete chapter 1\nin Rage Mode", "Complete chapter 2\nin Rage Mode", "Complete chapter 3\nin Rage Mode", "Complete chapter 4\nin Rage Mode", "Complete chapter 5\nin Rage Mode", "Jump 1 million times", "Finish 50 levels\nwhitin the time limit", "Destroy 1000\nconcrete blocks", "Die 10 000 times", "Destroy all blocks\non level 4-5", "Destroy 3000\nsand blocks", "Collide two rockets\ntogether", "Beat all the traps\non level 5-21", "Reach terminal velocity", "Break speed barrier", "Finish the game\nin Normal Mode",  "Finish the game\nin Rage Mode"};
	public static string[] missionsDescriptionsLine = new string[] {"Complete chapter 1 in Normal Mode", "Complete chapter 2 in Normal Mode", "Complete chapter 3 in Normal Mode", "Complete chapter 4 in Normal Mode", "Complete chapter 5 in Normal Mode", "Complete chapter 1 in Rage Mode", "Complete chapter 2 in Rage Mode", "Complete chapter 3 in Rage Mode", "Complete chapter 4 in Rage Mode", "Complete chapter 5 in Rage Mode", "Jump 1 million times", "Finish 50 levels whitin the time limit", "Destroy 1000 concrete blocks", "Die 10 000 times", "Destroy all blocks on level 4-5", "Destroy 3000 sand blocks", "Collide two rockets together", "Beat all the traps on level 5-21", "Reach terminal velocity", "Break speed barrier", "Finish the game in Normal Mode",  "Finish the game in Rage Mode"};
	/// <summary>
	/// The first four entries are null so that indices line up with shopItems, where the cheat
	/// items start at index 4.
	/// </summary>
	public static string[] cheatsName = new string[] {null,null,null,null, "Rainbow", "Extra Jump","Double Jump","Skeleton Key", "Mighty Helmet", "Bullet Time", "Sticky Walls", "Mega Jump", "Sprint","Be Cool","Mightier Helmet"};
	public static string[] cheatsDescriptions = new string[] {null,null,null,null,"Leaves rainbow trail behind you", "Extra jump on every start of a level", "Permament extra jump", "Open all doors without a Key","Mighty helmet will protect you. Once...", "Slows down time", "Stick to the walls. Move to slide down", "High jumps and no bouncing from the celling"};
	
	/// <summary>
	/// Index 0 is a placeholder and loops run over 1..10; a level whose world digit is 0 maps to
	/// index 10. Each name keys a world's first total, and name+i+(2*i) keys the second, e.g.
	/// "Home"+1+2 gives "Home12" and index 10 gives "cMallc1020".
	/// </summary>
	public static string[] worldName = new string[] {"emptyWorld", "Home", "Street", "Sewer", "Park", "Mall", "cHomec", "cStreetc", "cSewerc", "cParkc", "cMallc"};
	/// <summary>
	/// checkWorld sets entries 0-3 for the current stage's four flags.
	/// </summary>
	public static bool[] levelsState = new bool[5];
	/// <summary>
	/// Filled at indices 1..10 by readWorlds.
	/// </summary>
	public static int[] levelsCoins = new int[16];
	public static int[] levelsClocks = new int[16];

	//SUM JUMPS AND BLOCKS
	public static void sumJumpsBlocks(){
		print ("sumowanie jumpów i bloków");
		// Adds the session counters to the saved totals and then zeroes them, so a second call
		// does not count the same jumps or blocks twice.
		ObscuredPrefs.SetInt("ileZniszczonychSand", ObscuredPrefs.GetInt("ileZniszczonychSand") + sandSummary);		
		ObscuredPrefs.SetInt("ileZniszczonychConcrete", ObscuredPrefs.GetInt("ileZniszczonychConcrete") + concreteSummary);
		ObscuredPrefs.SetInt("globalJumpCount", ObscuredPrefs.GetInt("globalJumpCount") + jumpSummary);
		
		sandSummary = 0;
		concreteSummary = 0;
		jumpSummary = 0;
	}
	
	//READ WORLDS
	public static bool readWorlds(){

		// Decodes with randGlobal, so startCheck or updateValues must have set it. The stored
		// value is (count+1)*(i*131)*multiplier; e.g. multiplier 10, world 2, count 3 gives
		// 4*262*10=10480, and then 10480/10=1048, 1048/262=4, and 4-1=3.
		for(int i=1;i<worldName.Length;i++){
			int yy = ObscuredPrefs.GetInt(StaticScript.worldName[i]);
			int pp = ObscuredPrefs.GetInt(StaticScript.worldName[i]+i+(2*i));
			if(yy/randGlobal%131!=0 || pp/randGlobal%133!=0){error("213"+i);}
			yy = (yy/randGlobal/(i*131))-1;
			pp = (pp/randGlobal/(i*133))-1;
			levelsCoins[i] = yy;
			levelsClocks[i] = pp;
		}
		// Returns true even when a check failed; failures are reported only through error.
		return true;
	}
	//CHECK FOR 50 LEVELS
	public static bool checkFor50levels(float coin4alpha){
		int zz = 0;
			// This extra count is taken before the loops, so 49 saved flags are enough when
			// coin4alpha exceeds 0.45.
			if (coin4alpha > 0.45f) zz++;
		for (int i=1; i<= 10; i++) {
			for (int z=1; z<=21; z++) {
				// Same key formula as getLevelCode; only the fourth flag (x+4) is counted, matched
				// against the value updateValues writes for coinX[3].
				int x = i*66+z*666;
				if(ObscuredPrefs.GetInt(""+(x+4))==i*123+z*34+180){
					zz++;
				}
				if(zz>=50){
						return true;
					}
			}
					if(zz>=50){
						return true;
					}
		}
		
		return false;
		
	}
	
	//CHECK WORLD
	public static bool checkWorld(){
		// levelsState[4] is left untouched.
		levelsState[0] = false;
		levelsState[1] = false;
		levelsState[2] = false;
		levelsState[3] = false;
		
		string levelName = Application.loadedLevelName;
		// int.Parse accepts the leading space. For a name ending "312", world is 3 and stage 12;
		// for one ending "015", world becomes 10 and stage 15.
		int world = int.Parse(" "+levelName[levelName.Length-3]);
		int stage = int.Parse(" "+levelName[levelName.Length-2]+levelName[levelName.Length-1]);
		if(world == 0) world = 10;
		int yy = ObscuredPrefs.GetInt(StaticScript.worldName[world]);
		int pp = ObscuredPrefs.GetInt(StaticScript.worldName[world]+world+(2*world));
		int ww = 0;
		if(yy/randGlobal%131!=0 || pp/randGlobal%133!=0){error("213"+world);}
		yy = (yy/randGlobal/(world*131))-1;
		pp = (pp/randGlobal/(world*133))-1;
		
		// Each flag is compared with its collected value world*123+stage*34+k*45. The values
		// resetValues writes use 5123 per world instead, so they never count as collected.
		for(int i=1;i<=21;i++){
			int x = getLevelCode(world, i);
			if(ObscuredPrefs.GetInt(""+(x+1))==world*123+i*34+45){
				worldCoinSum++;
				ww++;
				if(i==stage) levelsState[0] = true;
			}
			if(ObscuredPrefs.GetInt(""+(x+2))==world*123+i*34+90){
				worldCoinSum++;
				ww++;
				if(i==stage) levelsState[1] = true;
			}
			if(ObscuredPrefs.GetInt(""+(x+3))==world*123+i*34+135){
				worldCoinSum++;
				ww++;
				if(i==stage) levelsState[2] = true;
			}
			if(ObscuredPrefs.GetInt(""+(x+4))==world*123+i*34+180){
				worldCoinSum++;
				ww++;
				if(i==stage) levelsState[3] = true;
			}
		}
		// The flags counted must equal the two stored totals, whose sum updateValues raises by one
		// per true coinX entry.
		if(ww!=yy+pp){error("214");}
		return true;
	}
	
	//GET COINS
	public static int getCoins(){
		
		// Coins are stored as (coins+1)*WSPGlobal*randGlobal, with three mirror copies, each
		// scaled by one random part and a constant; all of them must agree. For example, with
		// randGlobal 10, WSPGlobal 40 and 5 coins, 2400/10/40 gives 6, and the method returns 5.
		int coinsGet = ObscuredPrefs.GetInt("Coins");	
		int czmyhen = ObscuredPrefs.GetInt("czmyhen");
		int teges = ObscuredPrefs.GetInt("teges");
		int bhu = ObscuredPrefs.GetInt("habadaba");
		if(coinsGet/randGlobal%WSPGlobal!=0){error("320");}
		coinsGet = coinsGet/randGlobal/WSPGlobal;
		// The mirrors are divided by the individual parts, not the multiplier; the part read from
		// "habadaba" decodes the copy kept under "bhu".
		if(ObscuredPrefs.GetInt("mko")/czmyhen/412!=coinsGet){error("321");}
		if(ObscuredPrefs.GetInt("nji")/teges/543!=coinsGet){error("321");}
		if(ObscuredPrefs.GetInt("bhu")/bhu/392!=coinsGet){error("321");}
		return coinsGet-1;
	}
	
	//UPDATE
	public static bool updateValues(string opcja, bool[] coinX = null, bool[] missionX = null, bool[] shopX = null, int[] ile = null, int bonus = 0){
		
		// wsp is the checksum over the old stored values, wsp2 the checksum over the new values,
		// and wsp3 the coin change.
		int wsp = 0;
		int wsp2 = 0;
		int wsp3 = 0;
		int czmyhen = ObscuredPrefs.GetInt("czmyhen");
		int teges = ObscuredPrefs.GetInt("teges");
		int bhu = ObscuredPrefs.GetInt("habadaba");
		int sw = (czmyhen+teges)*bhu;
		// Random.Range with ints excludes the upper bound, so each part is 1..13 and the
		// multiplier is 2..338. The new parts are saved at once, before anything is re-encoded.
		int czmyhen2 = UnityEngine.Random.Range(1,14);
		int teges2 = UnityEngine.Random.Range(1,14);
		int bhu2 = UnityEngine.Random.Range(1,14);
		int gw = (czmyhen2+teges2)*bhu2;
		ObscuredPrefs.SetInt("czmyhen", czmyhen2);
		ObscuredPrefs.SetInt("teges", teges2);
		ObscuredPrefs.SetInt("habadaba", bhu2);
				
		string levelName = Application.loadedLevelName;
		int world = 0;
		int stage = 0;
		int x = 0;
		// coinX must then have at least four entries. Flags are written for true entries and are
		// never cleared here.
		if(opcja == "levelFinish"){
			world = int.Parse(" "+levelName[levelName.Length-3]);
			stage = int.Parse(" "+levelName[levelName.Length-2]+levelName[levelName.Length-1]);
			if(world == 0) world = 10;
			
			x = getLevelCode(world, stage);
			for (int i=0;i<3;i++){
				if(coinX[i] == true){		
					ObscuredPrefs.SetInt(""+(x+(i+1)), world*123 + stage*34 + (i+1)*45);
					wsp3++;
				}		
			}
			if(coinX[3] == true){		
					ObscuredPrefs.SetInt(""+(x+4), world*123 + stage*34 + 180);
					wsp3++;
			}		
		}
		
		// yy and pp keep their +1 offset here; wsp adds the counts without it.
		for(int i=1;i<worldName.Length;i++){
			int yy = ObscuredPrefs.GetInt(StaticScript.worldName[i]);
			int pp = ObscuredPrefs.GetInt(StaticScript.worldName[i]+i+(2*i));
			if(yy/sw%131!=0 || pp/sw%133!=0){error("213"+i);}
			yy = yy/sw/(i*131);
			pp = pp/sw/(i*133);
			wsp = wsp+(yy-1)+(pp-1);
			
			
			// Each true entry among the first three coinX entries raises yy; the fourth raises pp.
			if(opcja == "levelFinish" && world==i){
				for(int z=0;z<3;z++){
					if(coinX[z] == true){		
						yy = yy+1;
					}		
				}
				if(coinX[3] == true){		
						pp = pp+1;
				}		
				
			}
			
			// Re-encoded with the new multiplier gw.
			ObscuredPrefs.SetInt(worldName[i], yy*(i*131)*gw);
			ObscuredPrefs.SetInt(StaticScript.worldName[i]+i+(2*i), pp*(i*133)*gw);
			
			wsp2 = wsp2+(yy-1)+(pp-1);
		}
		
		// Item 0 is stored as count*63*multiplier; wsp adds count*63, not the bare count.
		int ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[0]);	//extra jumpy 1		
		if(ileKup/sw%63!=0){error("1030");}
		wsp = wsp+(ileKup/sw);
		ileKup = ileKup/sw/63;		
		if(opcja == "levelFinish" && shopX[0] == true){
			ileKup = ileKup+1;
		}
		if(opcja == "jumpBack"){
			ileKup = ileKup+1;
		}	
		if(opcja == "jumpHelmetBack"){
			ileKup = ileKup+1;
		}			
		// shop+ and shop- read ile and shopX at the item's index, so both must be supplied for
		// those options; the cost enters coins through wsp3.
		if(opcja == "shop+" && shopX[0] == true){
			ileKup = ileKup+ile[0];
			wsp3 = wsp3-(shopPrices[0]*ile[0]);
		}
		// shop- lowers the count with no change to coins.
		if(opcja == "shop-" && shopX[0] == true){
			ileKup = ileKup-ile[0];
		}
		ObscuredPrefs.SetInt(StaticScript.shopItems[0], ileKup*63*gw);
		wsp2 = wsp2+(ileKup*63);
		
		ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[1]);			//magnes 1
		if(ileKup/sw%12!=0){error("1031");}
		wsp = wsp+(ileKup/sw);
		ileKup = ileKup/sw/12;
		if(opcja == "shop+" && shopX[1] == true){
			ileKup = ileKup+ile[1];
			wsp3 = wsp3-(shopPrices[1]*ile[1]);
		}
		if(opcja == "shop-" && shopX[1] == true){
			ileKup = ileKup-ile[1];
		}
		ObscuredPrefs.SetInt(StaticScript.shopItems[1], ileKup*12*gw);
		wsp2 = wsp2+(ileKup*12);
		
		ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[2]);			//helmet 1
		if(ileKup/sw%86!=0){error("1032");}
		wsp = wsp+(ileKup/sw);
		ileKup = ileKup/sw/86;
		if(opcja == "levelFinish" && shopX[2] == true){
			ileKup = ileKup+1;
		}
		if(opcja == "helmetBack"){
			ileKup = ileKup+1;
		}
		if(opcja == "jumpHelmetBack"){
			ileKup = ileKup+1;
		}
		if(opcja == "shop+" && shopX[2] == true){
			ileKup = ileKup+ile[2];
			wsp3 = wsp3-(shopPrices[2]*ile[2]);
		}
		if(opcja == "shop-" && shopX[2] == true){
			ileKup = ileKup-ile[2];
		}
		ObscuredPrefs.SetInt(StaticScript.shopItems[2], ileKup*86*gw);
		wsp2 = wsp2+(ileKup*86);
		
		ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[3]);			//bullet time 1
		if(ileKup/sw%95!=0){error("1033");}
		wsp = wsp+(ileKup/sw);
		ileKup = ileKup/sw/95;
		if(opcja == "shop+" && shopX[3] == true){
			ileKup = ileKup+ile[3];
			wsp3 = wsp3-(shopPrices[3]*ile[3]);
		}
		if(opcja == "shop-" && shopX[3] == true){
			ileKup = ileKup-ile[3];
		}
		ObscuredPrefs.SetInt(StaticScript.shopItems[3], ileKup*95*gw);
		wsp2 = wsp2+(ileKup*95);
		
		
		// For these items, value/multiplier is 52+i when not bought (as resetValues writes it) or
		// 17+i when bought; shop+ sets 17+i and charges the price once.
		for (int i=4;i<StaticScript.shopItems.Length;i++){
			ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[i]);
			if(ileKup/sw-i!=52 && ileKup/sw-i!=17 ){error("103"+i);}
			ileKup = ileKup/sw;
			wsp = wsp+ileKup;
			if(opcja == "shop+" && shopX[i] == true){
				ileKup =17+i;
				wsp3 = wsp3-shopPrices[i];
			}
			ObscuredPrefs.SetInt(StaticScript.shopItems[i], ileKup*gw);
			wsp2 = wsp2+ileKup;
		}
		
		// value/multiplier is a quotient times (i+29), and a quotient of 999 marks completion. On
		// completion the quotient held before is added to coins through wsp3 and then replaced,
		// e.g. for i=0 the stored value becomes 999*29=28971 before scaling.
		for (int i=0;i<StaticScript.missions.Length;i++){
			int misja = ObscuredPrefs.GetInt(StaticScript.missions[i]);
			if(misja/sw%(i+29)!=0){error("107"+i);}
			misja = misja/sw;
			wsp = wsp+misja;
			if(opcja == "levelFinish" && missionX[i] == true){
				wsp3 = wsp3+(misja/(i+29));
				misja = 999*(i+29);
			}
			ObscuredPrefs.SetInt(StaticScript.missions[i],misja*gw);
			wsp2 = wsp2+misja;
		}
		// Halves the checksum, rounding odd results up to even, until it is at most 500; e.g. 1234
		// becomes 617, then 618, 309 and 310. A sum already at or below 500 is kept as is. The
		// coins value is divided by this number, so it must not be zero.
		while(wsp>500){
			wsp = wsp/2;
			if(wsp%2!=0) wsp++;
		}
		while(wsp2>500){
			wsp2 = wsp2/2;
			if(wsp2%2!=0) wsp2++;
		}
		
		// Decoded with the old multiplier and old checksum; these match what the previous call
		// wrote, because both sums cover the same stored values.
		int coinsGet = ObscuredPrefs.GetInt("Coins");
		if(coinsGet/sw%wsp!=0){error("320");}
		coinsGet = coinsGet/sw/wsp;
		if(ObscuredPrefs.GetInt("mko")/czmyhen/412!=coinsGet){error("321");}
		if(ObscuredPrefs.GetInt("nji")/teges/543!=coinsGet){error("321");}
		if(ObscuredPrefs.GetInt("bhu")/bhu/392!=coinsGet){error("321");}
		
		coinsGet = coinsGet+wsp3;
		
		// bonus needs at least three digits: the first two are read as a number and multiplied by
		// the third, so 253 adds 25*3=75. Other options carry the existing bonusFlag from the old
		// multiplier to the new one.
		if(opcja == "bonus"){		
			string dwa = bonus.ToString();
			int bonusIncrement = Int32.Parse(" "+dwa[0]+dwa[1])*Int32.Parse(" "+dwa[2]);
			coinsGet = coinsGet+bonusIncrement;
			ObscuredPrefs.SetInt("bonusFlag", bonus*gw);
		}
		else{
			ObscuredPrefs.SetInt("bonusFlag", ObscuredPrefs.GetInt("bonusFlag")/sw*gw);			
		}
		// extraCoin adds bonus as is.
		if(opcja == "extraCoin"){
			coinsGet = coinsGet+bonus;
		}		
		// With wsp2 at most 500 and the multiplier at most 338, each coin adds up to 169000 to the
		// stored int, so the product must stay within int range.
		ObscuredPrefs.SetInt("Coins", coinsGet*wsp2*gw);		
		
		ObscuredPrefs.SetInt("mko", coinsGet*czmyhen2*412);
		ObscuredPrefs.SetInt("nji", coinsGet*teges2*543);
		ObscuredPrefs.SetInt("bhu", coinsGet*bhu2*392);
		// Cached for the getters, which decode with these values until the next update.
		randGlobal = gw;
		WSPGlobal = wsp2;
		
		// Flushes every write made above in one go.
		ObscuredPrefs.Save();
		return true;
	}
	
	//CHECK MISSION
	public static bool checkMission(int nr){
		bool mission = false;
		int misja = ObscuredPrefs.GetInt(StaticScript.missions[nr]);
		if(misja/randGlobal%(nr+29)!=0){error("107"+nr);}
		// A decoded quotient of 999 is the completion mark that updateValues writes.
		if(misja/randGlobal/(nr+29)==999){
			mission = true;
		}
		return mission;
	}
	
	//GET MISSION VALUE
	public static int getMissionValue(int nr){
		int misja = ObscuredPrefs.GetInt(StaticScript.missions[nr]);
		if(misja/randGlobal%(nr+29)!=0){error("107"+nr);}
		// This quotient is what updateValues pays out as coins when the mission completes.
		int value = misja/randGlobal/(nr+29);
		return value;
	}
	
	//GET LEVEL CODE
	public static int getLevelCode(int levelWorld, int levelStage){
		// Base for a level's keys: x+1..x+4 are its four flags and x+5 its time. Example: world 2,
		// stage 3 gives 132+1998=2130, so the keys are "2131" to "2135".
		int x = levelWorld*66 + levelStage*666;
		return x;
	}
	
	//GET LEVEL TIME
	public static float getLevelTime(){
		string levelName = Application.loadedLevelName;
		int world = int.Parse(" "+levelName[levelName.Length-3]);
		int stage = int.Parse(" "+levelName[levelName.Length-2]+levelName[levelName.Length-1]);
		if(world == 0) world = 10;
		int x = getLevelCode(world, stage);
		// resetValues fills this key with a random whole number from 99000 to 99998, so a fresh
		// level reads as a very large time.
		float wd = ObscuredPrefs.GetFloat(""+(x+5));
		return wd;
	}
	
	//SET LEVEL TIME
	public static void setLevelTime(float wd){
		
		string levelName = Application.loadedLevelName;
		int world = int.Parse(" "+levelName[levelName.Length-3]);
		int stage = int.Parse(" "+levelName[levelName.Length-2]+levelName[levelName.Length-1]);
		if(world == 0) world = 10;
		int x = getLevelCode(world, stage);
		ObscuredPrefs.SetFloat(""+(x+5), wd);
		
	}
	
	//CHECK START
	public static bool startCheck(){
		
		// Must run before readWorlds, checkWorld, getCoins and the mission getters, because it
		// sets the randGlobal and WSPGlobal they decode with.
		int wsp = 0;
		int czmyhen = ObscuredPrefs.GetInt("czmyhen");
		int teges = ObscuredPrefs.GetInt("teges");
		int bhu = ObscuredPrefs.GetInt("habadaba");
		int sw = (czmyhen+teges)*bhu;
		randGlobal = sw;
		
		// Checks each world's stored totals against a count of its flags, as checkWorld does for a
		// single world.
		for(int i=1;i<worldName.Length;i++){
			int yy = ObscuredPrefs.GetInt(StaticScript.worldName[i]);
			int pp = ObscuredPrefs.GetInt(StaticScript.worldName[i]+i+(2*i));
			int ww = 0;
				if(yy/sw%131!=0 || pp/sw%133!=0){error("213"+i);}
				yy = (yy/sw/(i*131))-1;
				pp = (pp/sw/(i*133))-1;
				wsp = wsp+yy+pp;
				for(int z=1;z<=21;z++){
				int x = getLevelCode(i, z);
					if(ObscuredPrefs.GetInt(""+(x+1))==i*123+z*34+45){
						ww++;
					}
					if(ObscuredPrefs.GetInt(""+(x+2))==i*123+z*34+90){
						ww++;
					}
					if(ObscuredPrefs.GetInt(""+(x+3))==i*123+z*34+135){
						ww++;
					}
					if(ObscuredPrefs.GetInt(""+(x+4))==i*123+z*34+180){
						ww++;
					}
				}
			if(ww!=yy+pp){error("214");}
		}
		
		// Only divisibility checks here; nothing is written back.
		int ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[0]);
		if(ileKup/sw%63!=0){error("1030");}
		wsp = wsp+(ileKup/sw);
		ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[1]);
		if(ileKup/sw%12!=0){error("1031");}
		wsp = wsp+(ileKup/sw);
		ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[2]);
		if(ileKup/sw%86!=0){error("1032");}
		wsp = wsp+(ileKup/sw);
		ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[3]);
		if(ileKup/sw%95!=0){error("1033");}
		wsp = wsp+(ileKup/sw);
		for (int i=4;i<StaticScript.shopItems.Length;i++){
			ileKup = ObscuredPrefs.GetInt(StaticScript.shopItems[i]);			
			if(ileKup/sw-i!=52 && ileKup/sw-i!=17){error("103"+i);}
			wsp = wsp+(ileKup/sw);
		}
		for (int i=0;i<StaticScript.missions.Length;i++){
			int misja = ObscuredPrefs.GetInt(StaticScript.missions[i]);
			if(misja/sw%(i+29)!=0){error("107"+i);}
			wsp = wsp+(misja/sw);
		}
		// The same fold as in updateValues, producing the divisor the stored coins must match.
		while(wsp>500){
			wsp = wsp/2;
			if(wsp%2!=0) wsp++;
		}
		
		int coinsGet = ObscuredPrefs.GetInt("Coins");
		if(coinsGet/sw%wsp!=0){error("320");}
		coinsGet = coinsGet/sw/wsp;
		if(ObscuredPrefs.GetInt("mko")/czmyhen/412!=coinsGet){error("321");}
		if(ObscuredPrefs.GetInt("nji")/teges/543!=coinsGet){error("321");}
		if(ObscuredPrefs.GetInt("bhu")/bhu/392!=coinsGet){error("321");}
		
		WSPGlobal = wsp;

		return true;
	}
	
	//RESET VALUES
	public static bool resetValues(){
		

		// Wipes all PlayerPrefs, including the settings that are written again below.
		PlayerPrefs.DeleteAll();
		
		int czmyhen2 = UnityEngine.Random.Range(1,14);
		int teges2 = UnityEngine.Random.Range(1,14);
		int bhu2 = UnityEngine.Random.Range(1,14);
		ObscuredPrefs.SetInt("czmyhen", czmyhen2);
		ObscuredPrefs.SetInt("teges", teges2);
		ObscuredPrefs.SetInt("habadaba", bhu2);
		
		int sw = (czmyhen2+teges2)*bhu2;
		// The flags use i*5123, so none matches the collected pattern; each level time is random.
		for (int i=1; i<worldName.Length; i++) {
			for (int z=1; z<=21; z++) {
				
				int x = getLevelCode(i, z);
				ObscuredPrefs.SetInt("" + (x + 1), i * 5123 + z * 34 + 45);
				ObscuredPrefs.SetInt("" + (x + 2), i * 5123 + z * 34 + 90);
				ObscuredPrefs.SetInt("" + (x + 3), i * 5123 + z * 34 + 135);
				ObscuredPrefs.SetInt("" + (x + 4), i * 5123 + z * 34 + 180);		
				ObscuredPrefs.SetFloat(""+(x+5),UnityEngine.Random.Range(99000,99999));
			}
			// A stored count of 1 means zero after the -1 offset.
			ObscuredPrefs.SetInt(worldName[i], 1*(i*131)*sw);
			ObscuredPrefs.SetInt(StaticScript.worldName[i]+i+(2*i), 1*(i*133)*sw);
			
		}

		// Each countable power-up starts at a decoded count of 1.
		ObscuredPrefs.SetInt(StaticScript.shopItems[0], 1*63*sw);
		ObscuredPrefs.SetInt(StaticScript.shopItems[1], 1*12*sw);
		ObscuredPrefs.SetInt(StaticScript.shopItems[2], 1*86*sw);
		ObscuredPrefs.SetInt(StaticScript.shopItems[3], 1*95*sw);
		
		// 52+i marks the item as not bought.
		for(int i=4;i<StaticScript.shopItems.Length;i++){
				ObscuredPrefs.SetInt(StaticScript.shopItems[i], 1*(i+52)*sw);
		}
		// Each starting quotient is divisible by its factor i+29.
		ObscuredPrefs.SetInt(StaticScript.missions[0], 1*(1*609)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[1], 1*(1*750)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[2], 1*(1*899)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[3], 1*(1*1056)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[4], 1*(1*1221)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[5], 1*(1*1598)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[6], 1*(1*1925)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[7], 1*(1*2088)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[8], 1*(1*2183)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[9], 1*(1*2356)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[10], 1*(1*1560)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[11], 1*(1*2200)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[12], 1*(1*1517)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[13], 1*(1*1638)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[14], 1*(1*1290)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[15], 1*(1*1232)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[16], 1*(1*990)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[17], 1*(1*2990)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[18], 1*(1*1363)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[19], 1*(1*2208)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[20], 1*(1*2499)*sw);
		ObscuredPrefs.SetInt(StaticScript.missions[21], 1*(1*3100)*sw);
		// The world totals are left out of this sum; the other methods add them as counts, which
		// are zero after reset, so all the checksums agree.
		int wsp = 0;
		for(int i=0;i<shopItems.Length;i++){
			wsp = wsp+ObscuredPrefs.GetInt(StaticScript.shopItems[i])/sw;
		}
		for(int i=0;i<missions.Length;i++){
			wsp = wsp+ObscuredPrefs.GetInt(StaticScript.missions[i])/sw;
		}
		while(wsp>500){
			wsp = wsp/2;
			if(wsp%2!=0) wsp++;
		}
		// A coin value of 1 decodes to zero coins after the offset; the mirrors use the same
		// value.
		ObscuredPrefs.SetInt("Coins", 1*wsp*sw);		
		ObscuredPrefs.SetInt("mko", 1*czmyhen2*412);
		ObscuredPrefs.SetInt("nji", 1*teges2*543);
		ObscuredPrefs.SetInt("bhu", 1*bhu2*392);
		
		ObscuredPrefs.SetInt ("globalJumpCount", 0);
		ObscuredPrefs.SetInt ("killCount", 0);
		// Keys of the form i+"ch"+(i+3)+"ch"+(i+14), e.g. "4ch7ch18" for i=4.
		for(int i=4; i<=11; i++){
				ObscuredPrefs.SetBool(i+"ch"+(i+3)+"ch"+(i+14) , false);
		}		
		
		ObscuredPrefs.SetInt ("unlockedWorld", 1);
		ObscuredPrefs.SetInt ("unlockedLevel", 1);
		ObscuredPrefs.SetInt ("actualWorld", 1);
		
		PlayerPrefs.SetInt("instantStart", 0);
		ObscuredPrefs.SetString("notPerfect", "101");
		ObscuredPrefs.SetString("Perfect", "101");
		
		PlayerPrefs.SetInt ("musicVolume", 100);
		PlayerPrefs.SetInt ("soundVolume", 100);
		PlayerPrefs.SetInt ("padAlpha", 100);
		PlayerPrefs.SetFloat("padX", 0);
		PlayerPrefs.SetFloat("padY", 0);
		// Integer arithmetic: a screen 1280 pixels wide gives 1280*3/8=480.
		PlayerPrefs.SetFloat("padW", Screen.width*3/8);
		PlayerPrefs.SetFloat("padH", Screen.height*15/48);
		PlayerPrefs.SetFloat ("cameraZoom", 20);
		PlayerPrefs.SetInt ("showFPS", 0);
		PlayerPrefs.SetInt ("backgroundSolid", 0);
		PlayerPrefs.SetFloat("bgSolidR", 0);
		PlayerPrefs.SetFloat("bgSolidG", 0.35f);
		PlayerPrefs.SetFloat("bgSolidB", 0.5f);
		ObscuredPrefs.SetInt ("bonusFlag", 382946*sw);
		
		// Cached so the getters can work without calling startCheck first.
		WSPGlobal = wsp;
		randGlobal = sw;
		
		ObscuredPrefs.Save();
		return true;
	}
	
	//ERROR
	public static void error(string type){
		// Stores the message shown by the error scene. Control returns to the caller, which keeps
		// running after this call.
		applicationError = "Application error!!!\nError #"+type;
		Application.LoadLevel("errorScene");
	}
	
	public static void openFaceBook(Texture2D shareTexture, string customString){
			// With no texture, only the text is shared.
			if(shareTexture == null){
				UM_ShareUtility.FacebookShare (customString);
			}
			else{
				UM_ShareUtility.FacebookShare (customString, shareTexture);
        }
	}
	public static void openTwitter(Texture2D shareTexture, string customString){
			if(shareTexture == null){
				UM_ShareUtility.TwitterShare (customString);
			}
			else{
				UM_ShareUtility.TwitterShare (customString, shareTexture);
        }
	}
	
	void onAlterationDetected(){
		print("altered");
	}
	
	public static void updateVolumes(){
		 // Stored volumes run 0..100 and are scaled to 0..1; the mute flag is cleared.
		 musicVol = (float)PlayerPrefs.GetInt ("musicVolume")/100;
		 soundVol = (float)PlayerPrefs.GetInt ("soundVolume")/100;
		 PlayerPrefs.SetInt ("mute", 0);
	}
	public static void getVolumes(){
		// A mute value of 1 forces both volumes to zero whatever volumes are stored.
		if(PlayerPrefs.GetInt("mute") == 1){
			 soundVol = 0;
			 musicVol = 0;
		}else{
	  		 musicVol = (float)PlayerPrefs.GetInt ("musicVolume")/100;
			 soundVol = (float)PlayerPrefs.GetInt ("soundVolume")/100;
		}
	}
	public static void muteVolume(){
		// Sets only the runtime values; the saved mute flag is left as it was.
		soundVol = 0;
		musicVol = 0;
	}
	/// <summary>
	/// Checksum and multiplier cached by startCheck, updateValues and resetValues.
	/// </summary>
	public static int WSPGlobal;
	public static int randGlobal;
	public static bool isAppFree;
	public static bool isGooglePlayConnected;
	public static bool isSurveyAvailable;
	
	public static GameObject pollfishListener;
	
}
