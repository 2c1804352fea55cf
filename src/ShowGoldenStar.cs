/*
 * Shows a saved score of zero to three stars for each of twenty levels by switching the matching
 * sprite components on or off when the object starts. Unity calls Start once, and Start runs
 * showStars as a coroutine and waits for it. For each level, showStars reads two saved integers
 * from PlayerPrefs, star3Op and goldenStar followed by the level number, and sets the enabled flag
 * of that level's three sprites. The only state involved is the sixty sprite fields filled in the
 * Inspector and the PlayerPrefs store, which this class only reads. All twenty levels are handled
 * in one frame, in order from 1 to 20.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Start runs once per component instance. A score saved after that is not shown until a new
/// instance starts, for example when the scene is loaded again.
/// </summary>
public class ShowGoldenStar : MonoBehaviour {


	/// <summary>
	/// Sprites for level 1. A is lit for a saved value of 1, 2 or 3, B for 2 or 3, and C only for
	/// 3. Every level from 1 to 20 uses this same A, B, C pattern. Each field must be assigned in
	/// the Inspector, or showStars throws when it reaches that field.
	/// </summary>
	public UI2DSprite starA1;
	public UI2DSprite starB1;
	public UI2DSprite starC1;

	/// <summary>
	/// Level 2 sprites. The number at the end of each field name matches the number in the
	/// PlayerPrefs keys read for it, here goldenStar2 and star3Op2.
	/// </summary>
	public UI2DSprite starA2;
	public UI2DSprite starB2;
	public UI2DSprite starC2;

	public UI2DSprite starA3;
	public UI2DSprite starB3;
	public UI2DSprite starC3;

	public UI2DSprite starA4;
	public UI2DSprite starB4;
	public UI2DSprite starC4;

	public UI2DSprite starA5;
	public UI2DSprite starB5;
	public UI2DSprite starC5;

	public UI2DSprite starA6;
	public UI2DSprite starB6;
	public UI2DSprite starC6;

	public UI2DSprite starA7;
	public UI2DSprite starB7;
	public UI2DSprite starC7;

	public UI2DSprite starA8;
	public UI2DSprite starB8;
	public UI2DSprite starC8;

	public UI2DSprite starA9;
	public UI2DSprite starB9;
	public UI2DSprite starC9;

	/// <summary>
	/// Level 10 sprites. The numbering continues without a gap through the groups below, up to 20.
	/// </summary>
	public UI2DSprite starA10;
	public UI2DSprite starB10;
	public UI2DSprite starC10;


	public UI2DSprite starA11;
	public UI2DSprite starB11;
	public UI2DSprite starC11;

	public UI2DSprite starA12;
	public UI2DSprite starB12;
	public UI2DSprite starC12;

	public UI2DSprite starA13;
	public UI2DSprite starB13;
	public UI2DSprite starC13;

	public UI2DSprite starA14;
	public UI2DSprite starB14;
	public UI2DSprite starC14;

	public UI2DSprite starA15;
	public UI2DSprite starB15;
	public UI2DSprite starC15;

	public UI2DSprite starA16;
	public UI2DSprite starB16;
	public UI2DSprite starC16;

	public UI2DSprite starA17;
	public UI2DSprite starB17;
	public UI2DSprite starC17;

	public UI2DSprite starA18;
	public UI2DSprite starB18;
	public UI2DSprite starC18;

	public UI2DSprite starA19;
	public UI2DSprite starB19;
	public UI2DSprite starC19;

	/// <summary>
	/// Level 20 sprites, the last of the sixty fields. Adding a level means adding three fields
	/// here and a matching block in showStars.
	/// </summary>
	public UI2DSprite starA20;
	public UI2DSprite starB20;
	public UI2DSprite starC20;


	// Use this for initialization
	IEnumerator Start () {
		// StartCoroutine is given the method name as a string. If showStars is renamed without
		// changing this text, the call fails at run time rather than at compile time, and no stars
		// are set. Yielding the returned coroutine makes Start finish only after showStars has
		// finished.
		yield return StartCoroutine("showStars");
	}
	
	
	/// <summary>
	/// Runs through all twenty levels before its first yield, so every sprite is set in the same
	/// frame that Start runs. For each level it compares goldenStarN with 3, then 2, then 1. The
	/// first match decides, and any other value switches all three sprites off. PlayerPrefs.GetInt
	/// returns 0 for a key that was never saved, so with no saved data every level shows no stars.
	/// </summary>
	IEnumerator showStars()
	{
		// The star3Op1 value only chooses which of the two branches runs. Both branches map
		// goldenStar1 to the sprites in the same way, so a change to how level 1 is shown must be
		// made in both to apply whatever star3Op1 holds.
		if(PlayerPrefs.GetInt("star3Op1")==0){
						// GetInt is called again in each else-if rather than stored, so each test
						// reads the saved value. For goldenStar1 = 2, the test against 3 fails and
						// the next one turns A1 and B1 on and C1 off.
						if(PlayerPrefs.GetInt("goldenStar1")==3){
								starA1.enabled = true;
								starB1.enabled = true;
								starC1.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar1")==2){
								starA1.enabled = true;
								starB1.enabled = true;
								// C1 is switched off explicitly rather than left alone, so a
								// sprite that starts enabled in the scene is hidden when the saved
								// score is only 2.
								starC1.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar1")==1){
								starA1.enabled = true;
								starB1.enabled = false;
								// With goldenStar1 = 1 only A1 stays on; B1 and C1 are cleared for
								// the same reason.
								starC1.enabled = false;
						} else{
								// Reached for 0, a missing key, a negative number or any value
								// above 3. A value of 4, for example, shows no stars rather than
								// three.
								starA1.enabled = false;
								starB1.enabled = false;
								starC1.enabled = false;
						}
				} else {
						// Used when star3Op1 holds any value other than 0, including negatives.
						// The tests below repeat the zero branch step for step.
						if (PlayerPrefs.GetInt ("goldenStar1") == 3) {
								starA1.enabled = true;
								starB1.enabled = true;
								starC1.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar1") == 2) {
								starA1.enabled = true;
								starB1.enabled = true;
								starC1.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar1") == 1) {
								starA1.enabled = true;
								starB1.enabled = false;
								starC1.enabled = false;
						} else {
								starA1.enabled = false;
								starB1.enabled = false;
								starC1.enabled = false;
						}
						
				}

		
		//level2

					if(PlayerPrefs.GetInt("star3Op2")==0){
						// Level 2. With goldenStar2 = 3 all three sprites are enabled. The branch
						// after the else below handles a nonzero star3Op2 with the same result.
						if(PlayerPrefs.GetInt("goldenStar2")==3){
							starA2.enabled = true;
							starB2.enabled = true;
							starC2.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar2")==2){
							starA2.enabled = true;
							starB2.enabled = true;
							starC2.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar2")==1){
							starA2.enabled = true;
							starB2.enabled = false;
							starC2.enabled = false;
						} else{
							// An unset goldenStar2 reads as 0 and lands here, hiding all of level
							// 2's stars.
							starA2.enabled = false;
							starB2.enabled = false;
							starC2.enabled = false;
						}
					} else {
						// Nonzero star3Op2 path. A goldenStar2 value of 1 enables only A2 here,
						// just as in the branch above.
						if (PlayerPrefs.GetInt ("goldenStar2") == 3) {
								starA2.enabled = true;
								starB2.enabled = true;
								starC2.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar2") == 2) {
								starA2.enabled = true;
								starB2.enabled = true;
								starC2.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar2") == 1) {
								starA2.enabled = true;
								starB2.enabled = false;
								starC2.enabled = false;
						} else {
								starA2.enabled = false;
								starB2.enabled = false;
								starC2.enabled = false;
						}
						
				}
		
		
		
		//level3

					if(PlayerPrefs.GetInt("star3Op3")==0){
						// Level 3 follows the same pattern. goldenStar3 = 1 fails the tests for 3
						// and 2, then enables only A3.
						if(PlayerPrefs.GetInt("goldenStar3")==3){
							starA3.enabled = true;
							starB3.enabled = true;
							starC3.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar3")==2){
							starA3.enabled = true;
							starB3.enabled = true;
							starC3.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar3")==1){
							starA3.enabled = true;
							starB3.enabled = false;
							starC3.enabled = false;
						} else{
							starA3.enabled = false;
							starB3.enabled = false;
							starC3.enabled = false;
						}
					}else{
						// For level 3 with a nonzero star3Op3, the outcome is decided by
						// goldenStar3 alone, exactly as in the zero case.
						if (PlayerPrefs.GetInt ("goldenStar3") == 3) {
								starA3.enabled = true;
								starB3.enabled = true;
								starC3.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar3") == 2) {
								starA3.enabled = true;
								starB3.enabled = true;
								starC3.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar3") == 1) {
								starA3.enabled = true;
								starB3.enabled = false;
								starC3.enabled = false;
						} else {
								starA3.enabled = false;
								starB3.enabled = false;
								starC3.enabled = false;
						}
						
				}
		
		//level4

					if(PlayerPrefs.GetInt("star3Op4")==0){
						// Level 4. Each level block reads only its own two keys, so the result for
						// level 4 does not depend on any earlier level's saved values.
						if(PlayerPrefs.GetInt("goldenStar4")==3){
							starA4.enabled = true;
							starB4.enabled = true;
							starC4.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar4")==2){
							starA4.enabled = true;
							starB4.enabled = true;
							starC4.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar4")==1){
							starA4.enabled = true;
							starB4.enabled = false;
							starC4.enabled = false;
						} else{
							starA4.enabled = false;
							starB4.enabled = false;
							starC4.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar4") == 3) {
								starA4.enabled = true;
								starB4.enabled = true;
								starC4.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar4") == 2) {
								starA4.enabled = true;
								starB4.enabled = true;
								starC4.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar4") == 1) {
								starA4.enabled = true;
								starB4.enabled = false;
								starC4.enabled = false;
						} else {
								starA4.enabled = false;
								starB4.enabled = false;
								starC4.enabled = false;
						}
						
				}
		
		
				//level5

					if(PlayerPrefs.GetInt("star3Op5")==0){
						// Level 5. A goldenStar5 value of 5 matches none of 3, 2 or 1 and falls
						// through to the else that clears all three sprites.
						if(PlayerPrefs.GetInt("goldenStar5")==3){
							starA5.enabled = true;
							starB5.enabled = true;
							starC5.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar5")==2){
							starA5.enabled = true;
							starB5.enabled = true;
							starC5.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar5")==1){
							starA5.enabled = true;
							starB5.enabled = false;
							starC5.enabled = false;
						} else{
							starA5.enabled = false;
							starB5.enabled = false;
							starC5.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar5") == 3) {
								starA5.enabled = true;
								starB5.enabled = true;
								starC5.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar5") == 2) {
								starA5.enabled = true;
								starB5.enabled = true;
								starC5.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar5") == 1) {
								starA5.enabled = true;
								starB5.enabled = false;
								starC5.enabled = false;
						} else {
								starA5.enabled = false;
								starB5.enabled = false;
								starC5.enabled = false;
						}
						
				}
		
		
				//level6

					if(PlayerPrefs.GetInt("star3Op6")==0){
						// Level 6. If starA6 is unassigned, setting its enabled flag throws in
						// whichever branch runs, because every branch touches it first. The
						// coroutine then stops, and level 6 and every level after it keep whatever
						// state the scene gave them.
						if(PlayerPrefs.GetInt("goldenStar6")==3){
							starA6.enabled = true;
							starB6.enabled = true;
							starC6.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar6")==2){
							starA6.enabled = true;
							starB6.enabled = true;
							starC6.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar6")==1){
							starA6.enabled = true;
							starB6.enabled = false;
							starC6.enabled = false;
						} else{
							starA6.enabled = false;
							starB6.enabled = false;
							starC6.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar6") == 3) {
								starA6.enabled = true;
								starB6.enabled = true;
								starC6.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar6") == 2) {
								starA6.enabled = true;
								starB6.enabled = true;
								starC6.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar6") == 1) {
								starA6.enabled = true;
								starB6.enabled = false;
								starC6.enabled = false;
						} else {
								starA6.enabled = false;
								starB6.enabled = false;
								starC6.enabled = false;
						}
						
				}
		
				//level7

					if(PlayerPrefs.GetInt("star3Op7")==0){
						// Level 7 uses the keys star3Op7 and goldenStar7. A typo in either key
						// string would read a different key, which returns 0 if it was never
						// saved, and the sprites would then follow that 0.
						if(PlayerPrefs.GetInt("goldenStar7")==3){
							starA7.enabled = true;
							starB7.enabled = true;
							starC7.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar7")==2){
							starA7.enabled = true;
							starB7.enabled = true;
							starC7.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar7")==1){
							starA7.enabled = true;
							starB7.enabled = false;
							starC7.enabled = false;
						} else{
							starA7.enabled = false;
							starB7.enabled = false;
							starC7.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar7") == 3) {
								starA7.enabled = true;
								starB7.enabled = true;
								starC7.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar7") == 2) {
								starA7.enabled = true;
								starB7.enabled = true;
								starC7.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar7") == 1) {
								starA7.enabled = true;
								starB7.enabled = false;
								starC7.enabled = false;
						} else {
								starA7.enabled = false;
								starB7.enabled = false;
								starC7.enabled = false;
						}
						
				}
		
				//level8

					if(PlayerPrefs.GetInt("star3Op8")==0){
						// Level 8. goldenStar8 = 2 enables A8 and B8 and disables C8, in either
						// branch.
						if(PlayerPrefs.GetInt("goldenStar8")==3){
							starA8.enabled = true;
							starB8.enabled = true;
							starC8.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar8")==2){
							starA8.enabled = true;
							starB8.enabled = true;
							starC8.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar8")==1){
							starA8.enabled = true;
							starB8.enabled = false;
							starC8.enabled = false;
						} else{
							starA8.enabled = false;
							starB8.enabled = false;
							starC8.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar8") == 3) {
								starA8.enabled = true;
								starB8.enabled = true;
								starC8.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar8") == 2) {
								starA8.enabled = true;
								starB8.enabled = true;
								starC8.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar8") == 1) {
								starA8.enabled = true;
								starB8.enabled = false;
								starC8.enabled = false;
						} else {
								starA8.enabled = false;
								starB8.enabled = false;
								starC8.enabled = false;
						}
						
				}
		
		
				//level9

					if(PlayerPrefs.GetInt("star3Op9")==0){
						// Level 9 works the same way. A negative value such as -1 counts as no
						// stars.
						if(PlayerPrefs.GetInt("goldenStar9")==3){
							starA9.enabled = true;
							starB9.enabled = true;
							starC9.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar9")==2){
							starA9.enabled = true;
							starB9.enabled = true;
							starC9.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar9")==1){
							starA9.enabled = true;
							starB9.enabled = false;
							starC9.enabled = false;
						} else{
							starA9.enabled = false;
							starB9.enabled = false;
							starC9.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar9") == 3) {
								starA9.enabled = true;
								starB9.enabled = true;
								starC9.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar9") == 2) {
								starA9.enabled = true;
								starB9.enabled = true;
								starC9.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar9") == 1) {
								starA9.enabled = true;
								starB9.enabled = false;
								starC9.enabled = false;
						} else {
								starA9.enabled = false;
								starB9.enabled = false;
								starC9.enabled = false;
						}
						
				}
		
				//level10

					if(PlayerPrefs.GetInt("star3Op10")==0){
						// Level 10. The number in the key strings and the field suffix must agree;
						// here both are 10.
						if(PlayerPrefs.GetInt("goldenStar10")==3){
							starA10.enabled = true;
							starB10.enabled = true;
							starC10.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar10")==2){
							starA10.enabled = true;
							starB10.enabled = true;
							starC10.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar10")==1){
							starA10.enabled = true;
							starB10.enabled = false;
							starC10.enabled = false;
						} else{
							starA10.enabled = false;
							starB10.enabled = false;
							starC10.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar10") == 3) {
								starA10.enabled = true;
								starB10.enabled = true;
								starC10.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar10") == 2) {
								starA10.enabled = true;
								starB10.enabled = true;
								starC10.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar10") == 1) {
								starA10.enabled = true;
								starB10.enabled = false;
								starC10.enabled = false;
						} else {
								// Level 10 with a nonzero star3Op10 and a value outside 1 to 3
								// ends here with all three sprites off.
								starA10.enabled = false;
								starB10.enabled = false;
								starC10.enabled = false;
						}
						
				}
		
		//level11

					if(PlayerPrefs.GetInt("star3Op11")==0){
						// Level 11 starts the second group of ten fields and uses the same mapping
						// from 3, 2 and 1 to three, two and one lit sprites.
						if(PlayerPrefs.GetInt("goldenStar11")==3){
							starA11.enabled = true;
							starB11.enabled = true;
							starC11.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar11")==2){
							starA11.enabled = true;
							starB11.enabled = true;
							starC11.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar11")==1){
							starA11.enabled = true;
							starB11.enabled = false;
							starC11.enabled = false;
						} else{
							starA11.enabled = false;
							starB11.enabled = false;
							starC11.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar11") == 3) {
								starA11.enabled = true;
								starB11.enabled = true;
								starC11.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar11") == 2) {
								starA11.enabled = true;
								starB11.enabled = true;
								starC11.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar11") == 1) {
								starA11.enabled = true;
								starB11.enabled = false;
								starC11.enabled = false;
						} else {
								starA11.enabled = false;
								starB11.enabled = false;
								starC11.enabled = false;
						}
						
				}
		
		//level12

					if(PlayerPrefs.GetInt("star3Op12")==0){
						// Level 12. goldenStar12 = 3 lights A12, B12 and C12.
						if(PlayerPrefs.GetInt("goldenStar12")==3){
							starA12.enabled = true;
							starB12.enabled = true;
							starC12.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar12")==2){
							starA12.enabled = true;
							starB12.enabled = true;
							starC12.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar12")==1){
							starA12.enabled = true;
							starB12.enabled = false;
							starC12.enabled = false;
						} else{
							starA12.enabled = false;
							starB12.enabled = false;
							starC12.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar12") == 3) {
								starA12.enabled = true;
								starB12.enabled = true;
								starC12.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar12") == 2) {
								starA12.enabled = true;
								starB12.enabled = true;
								starC12.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar12") == 1) {
								starA12.enabled = true;
								starB12.enabled = false;
								starC12.enabled = false;
						} else {
								starA12.enabled = false;
								starB12.enabled = false;
								starC12.enabled = false;
						}
						
				}
		
		//level13

					if(PlayerPrefs.GetInt("star3Op13")==0){
						// Level 13. Only the exact values 1, 2 and 3 light anything; every other
						// integer hides all three sprites.
						if(PlayerPrefs.GetInt("goldenStar13")==3){
							starA13.enabled = true;
							starB13.enabled = true;
							starC13.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar13")==2){
							starA13.enabled = true;
							starB13.enabled = true;
							starC13.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar13")==1){
							starA13.enabled = true;
							starB13.enabled = false;
							starC13.enabled = false;
						} else{
							starA13.enabled = false;
							starB13.enabled = false;
							starC13.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar13") == 3) {
								starA13.enabled = true;
								starB13.enabled = true;
								starC13.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar13") == 2) {
								starA13.enabled = true;
								starB13.enabled = true;
								starC13.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar13") == 1) {
								starA13.enabled = true;
								starB13.enabled = false;
								starC13.enabled = false;
						} else {
								starA13.enabled = false;
								starB13.enabled = false;
								starC13.enabled = false;
						}
						
				}
		
		//level14

					if(PlayerPrefs.GetInt("star3Op14")==0){
						// Level 14. goldenStar14 is read up to three times here, once for each
						// comparison, until one matches or the else is reached.
						if(PlayerPrefs.GetInt("goldenStar14")==3){
							starA14.enabled = true;
							starB14.enabled = true;
							starC14.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar14")==2){
							starA14.enabled = true;
							starB14.enabled = true;
							starC14.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar14")==1){
							starA14.enabled = true;
							starB14.enabled = false;
							starC14.enabled = false;
						} else{
							starA14.enabled = false;
							starB14.enabled = false;
							starC14.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar14") == 3) {
								starA14.enabled = true;
								starB14.enabled = true;
								starC14.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar14") == 2) {
								starA14.enabled = true;
								starB14.enabled = true;
								starC14.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar14") == 1) {
								starA14.enabled = true;
								starB14.enabled = false;
								starC14.enabled = false;
						} else {
								starA14.enabled = false;
								starB14.enabled = false;
								starC14.enabled = false;
						}
						
				}
		
		//level15

					if(PlayerPrefs.GetInt("star3Op15")==0){
						// Level 15. Setting a sprite's enabled flag only switches that component,
						// so the GameObject holding it stays active either way.
						if(PlayerPrefs.GetInt("goldenStar15")==3){
							starA15.enabled = true;
							starB15.enabled = true;
							starC15.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar15")==2){
							starA15.enabled = true;
							starB15.enabled = true;
							starC15.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar15")==1){
							starA15.enabled = true;
							starB15.enabled = false;
							starC15.enabled = false;
						} else{
							starA15.enabled = false;
							starB15.enabled = false;
							starC15.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar15") == 3) {
								starA15.enabled = true;
								starB15.enabled = true;
								starC15.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar15") == 2) {
								starA15.enabled = true;
								starB15.enabled = true;
								starC15.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar15") == 1) {
								starA15.enabled = true;
								starB15.enabled = false;
								starC15.enabled = false;
						} else {
								starA15.enabled = false;
								starB15.enabled = false;
								starC15.enabled = false;
						}
						
				}
		
		//level16

					if(PlayerPrefs.GetInt("star3Op16")==0){
						// Level 16. With goldenStar16 = 1, A16 is enabled and B16 and C16 are
						// disabled.
						if(PlayerPrefs.GetInt("goldenStar16")==3){
							starA16.enabled = true;
							starB16.enabled = true;
							starC16.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar16")==2){
							starA16.enabled = true;
							starB16.enabled = true;
							starC16.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar16")==1){
							starA16.enabled = true;
							starB16.enabled = false;
							starC16.enabled = false;
						} else{
							starA16.enabled = false;
							starB16.enabled = false;
							starC16.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar16") == 3) {
								starA16.enabled = true;
								starB16.enabled = true;
								starC16.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar16") == 2) {
								starA16.enabled = true;
								starB16.enabled = true;
								starC16.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar16") == 1) {
								starA16.enabled = true;
								starB16.enabled = false;
								starC16.enabled = false;
						} else {
								starA16.enabled = false;
								starB16.enabled = false;
								starC16.enabled = false;
						}
						
				}
		
		//level17

					if(PlayerPrefs.GetInt("star3Op17")==0){
						// Level 17 reads star3Op17 first and then goldenStar17 inside whichever
						// branch that value selects.
						if(PlayerPrefs.GetInt("goldenStar17")==3){
							starA17.enabled = true;
							starB17.enabled = true;
							starC17.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar17")==2){
							starA17.enabled = true;
							starB17.enabled = true;
							starC17.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar17")==1){
							starA17.enabled = true;
							starB17.enabled = false;
							starC17.enabled = false;
						} else{
							starA17.enabled = false;
							starB17.enabled = false;
							starC17.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar17") == 3) {
								starA17.enabled = true;
								starB17.enabled = true;
								starC17.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar17") == 2) {
								starA17.enabled = true;
								starB17.enabled = true;
								starC17.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar17") == 1) {
								starA17.enabled = true;
								starB17.enabled = false;
								starC17.enabled = false;
						} else {
								starA17.enabled = false;
								starB17.enabled = false;
								starC17.enabled = false;
						}
						
				}
		
		//level18

					if(PlayerPrefs.GetInt("star3Op18")==0){
						// Level 18. A missing goldenStar18 reads as 0, so the else below hides all
						// three level 18 sprites.
						if(PlayerPrefs.GetInt("goldenStar18")==3){
							starA18.enabled = true;
							starB18.enabled = true;
							starC18.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar18")==2){
							starA18.enabled = true;
							starB18.enabled = true;
							starC18.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar18")==1){
							starA18.enabled = true;
							starB18.enabled = false;
							starC18.enabled = false;
						} else{
							starA18.enabled = false;
							starB18.enabled = false;
							starC18.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar18") == 3) {
								starA18.enabled = true;
								starB18.enabled = true;
								starC18.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar18") == 2) {
								starA18.enabled = true;
								starB18.enabled = true;
								starC18.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar18") == 1) {
								starA18.enabled = true;
								starB18.enabled = false;
								starC18.enabled = false;
						} else {
								starA18.enabled = false;
								starB18.enabled = false;
								starC18.enabled = false;
						}
						
				}
		
		
				//level19

					if(PlayerPrefs.GetInt("star3Op19")==0){
						// Level 19. goldenStar19 = 2 enables A19 and B19 and disables C19.
						if(PlayerPrefs.GetInt("goldenStar19")==3){
							starA19.enabled = true;
							starB19.enabled = true;
							starC19.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar19")==2){
							starA19.enabled = true;
							starB19.enabled = true;
							starC19.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar19")==1){
							starA19.enabled = true;
							starB19.enabled = false;
							starC19.enabled = false;
						} else{
							starA19.enabled = false;
							starB19.enabled = false;
							starC19.enabled = false;
						}
					} else {
						if (PlayerPrefs.GetInt ("goldenStar19") == 3) {
								starA19.enabled = true;
								starB19.enabled = true;
								starC19.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar19") == 2) {
								starA19.enabled = true;
								starB19.enabled = true;
								starC19.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar19") == 1) {
								starA19.enabled = true;
								starB19.enabled = false;
								starC19.enabled = false;
						} else {
								starA19.enabled = false;
								starB19.enabled = false;
								starC19.enabled = false;
						}
						
				}
		
				//level20

					if(PlayerPrefs.GetInt("star3Op20")==0){
						// Level 20 is the last block. A value of 3 lights all three sprites, and
						// anything outside 1 to 3 clears them.
						if(PlayerPrefs.GetInt("goldenStar20")==3){
							starA20.enabled = true;
							starB20.enabled = true;
							starC20.enabled = true;
						}else if(PlayerPrefs.GetInt("goldenStar20")==2){
							starA20.enabled = true;
							starB20.enabled = true;
							starC20.enabled = false;
						}else if(PlayerPrefs.GetInt("goldenStar20")==1){
							starA20.enabled = true;
							starB20.enabled = false;
							starC20.enabled = false;
						} else{
							starA20.enabled = false;
							starB20.enabled = false;
							starC20.enabled = false;
						}
					} else {
						// Nonzero star3Op20 path for the final level, with the same mapping as the
						// zero path above.
						if (PlayerPrefs.GetInt ("goldenStar20") == 3) {
								starA20.enabled = true;
								starB20.enabled = true;
								starC20.enabled = true;
						} else if (PlayerPrefs.GetInt ("goldenStar20") == 2) {
								starA20.enabled = true;
								starB20.enabled = true;
								starC20.enabled = false;
						} else if (PlayerPrefs.GetInt ("goldenStar20") == 1) {
								starA20.enabled = true;
								starB20.enabled = false;
								starC20.enabled = false;
						} else {
								starA20.enabled = false;
								starB20.enabled = false;
								starC20.enabled = false;
						}
						
				}

		// Waits one frame before the coroutine ends. Every sprite has already been set above, so
		// this only delays the moment Start completes by one frame.
		yield return null;

	}
}
