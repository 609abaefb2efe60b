/*
 * Runs a two-player duel as a four-phase cycle held in swichInt: blue fires (0), blue's shots
 * replay at yellow (1), yellow fires (2), yellow's shots replay at blue (3). In a firing phase,
 * Update turns button flags set by the attack methods into bullets and records each shot's delay
 * in shotTime and its side in shotRL; the next phase replays those records with the same timing. A
 * phase starts when the last step of a roundani chain sets its start flag, and ends through
 * EndFinish, which resets shot and advances swichInt, and after phase 3 also roundInt. Update also
 * redraws the power and heart icons and shows the winner.
 */
using UnityEngine;

public class WizardShotScripts : MonoBehaviour
{
	/// <summary>
	/// Seconds a firing phase accepts shots, measured from lastTime, which Update holds at the
	/// current time until the start flag is set; with 10 and a start at t=20, presses count until
	/// t=30.
	/// </summary>
	public float spawTime = 10f;
	/// <summary>
	/// Shared bullet scripts whose speed Start sets to 1 and EndFinish raises by 0.5 per new round,
	/// giving 1.5 in round 2 and 2.0 in round 3 unless speedBool lowers them.
	/// </summary>
	public BulletMoveScripts bulletMoveScripts;
	public BulletAttackScripts bulletAttackScripts;
	public BulletMoveScripts bulletMoveScriptsR;
	public BulletAttackScripts bulletAttackScriptsR;
	public bool speedBool;

	/// <summary>
	/// Maximum shots per firing phase; EndFinish restores it to 10 after each replay phase, and
	/// shotTime and shotRL need at least this many entries.
	/// </summary>
	public int shotFight = 10;

	/// <summary>
	/// Every match starts from speed 1, so the per-round increases in EndFinish build on a known
	/// base.
	/// </summary>
	private void Start ()
	{
		bulletMoveScripts.speed = 1f;
		bulletAttackScripts.speed = 1f;
		bulletMoveScriptsR.speed = 1f;
		bulletAttackScriptsR.speed = 1f;
	}

	public GameObject bullet;
	public GameObject bullet1;
	public GameObject bulletR;
	public GameObject bulletR1;

	public GameObject shootB;
	public GameObject shootR;

	public GameObject[] power;
	public GameObject[] power1;

	public GameObject[] Heart;
	public GameObject[] Heart1;

	public Transform blueBulletLTransform;
	public Transform blueBulletRTransform;
	public Transform yellowBulletLTransform;
	public Transform yellowBulletRTransform;

	/// <summary>
	/// Start flags for phases 0 to 3, set by roundaniFinish4 or roundaniFinish41 according to
	/// swichInt and cleared by Update when the phase ends or the next phase runs.
	/// </summary>
	public bool blueStart;		
	public bool blueEnd;
	public bool yellowStart;	
	public bool yellowEnd;

	/// <summary>
	/// In firing phases lastTime marks the start of the shot window; in replay phases it marks the
	/// last replayed bullet.
	/// </summary>
	public float curreTime;
	public float lastTime;
	/// <summary>
	/// lastShotTime is when the previous recorded shot was fired and startShotTime is when the
	/// intro chain finished; their gaps from the current time become the entries of shotTime.
	/// </summary>
	public float lastShotTime;
	public float startShotTime;

	/// <summary>
	/// shotTime[i] is the wait before shot i, measured from the phase start for i = 0, and
	/// shotRL[i] is -1 for the left spawn point and 1 for the right; the replay phases read both.
	/// </summary>
	public float[] shotTime;
	public int[] shotRL;

	/// <summary>
	/// Set by the attack methods and cleared in every Update branch, so a press is used in at most
	/// one frame and never carries over.
	/// </summary>
	public bool bRBtn;
	public bool bLBtn;
	public bool yRBtn;
	public bool yLBtn;

	public GameObject bPower;
	public GameObject bHeart;
	public GameObject yPower;
	public GameObject yHeart;
	public GameObject bbg;
	public GameObject ybg;
	public GameObject[] bbtn;
	public GameObject[] ybtn;
	/// <summary>
	/// Shots fired or replayed in the current phase; EndFinish resets it to 0, and it indexes
	/// shotTime and shotRL.
	/// </summary>
	public int shot;
	public int swichInt;

	public GameObject play1Win;
	public GameObject play2Win;
	public int bLive = 10;
	public int yLive = 10;
	/// <summary>
	/// Number of shots the firing phase recorded, copied from shot once no Bullet-tagged objects
	/// remain; the replay phase stops after this many.
	/// </summary>
	public int shottt;


	/// <summary>
	/// EndFinish raises it after each phase 3; once above 3, Update picks the winner by comparing
	/// lives.
	/// </summary>
	public int roundInt = 1;
	/// <summary>
	/// Keeps RandomInst to one run per phase; EndFinish clears it.
	/// </summary>
	public bool radomInstBool;
	public Transform dfTransformBL;
	public Transform dfTransformBR;
	public Transform dfTransformYL;
	public Transform dfTransformYR;

	public GameObject dfGameObjectB;
	public GameObject dfGameObjectY;

	public GameObject round1;
	public GameObject round2;
	public GameObject round3;

	public GameObject battack;
	public GameObject bDeff;
	public GameObject yattack;
	public GameObject yDeff;

	public GameObject end;
	public GameObject end1;
	public GameObject end2;
	public GameObject end3;
	public GameObject roundAll;

	public bool endFinishBool;

	/// <summary>
	/// Five-step intro chains; each chain array needs at least five entries.
	/// </summary>
	public GameObject[] roundani;
	public GameObject[] roundani1;
	public GameObject[] win;
	public GameObject again;

	public Transform skillTransform;
	public GameObject bloodUI;
	public GameObject speedUI;
	public GameObject ddFFUI;
	public GameObject powerUI;

	public GameObject bloodUIk;
	public GameObject speedUIk;
	public GameObject powerUIk;
	public GameObject dfUIk;
	

	/// <summary>
	/// Records a press only while blue is firing (blueStart) or facing yellow's replay (yellowEnd),
	/// but spawns the dfGameObjectB effect under the left anchor on every call, at zero local
	/// offset and unit scale.
	/// </summary>
	public void BlueLAttack()
	{
		if (blueStart || yellowEnd) {
			bLBtn = true;
		}

		GameObject obj = Instantiate (dfGameObjectB, dfTransformBL.position, dfTransformBL.rotation) as GameObject;
		obj.transform.SetParent (dfTransformBL);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);

	}

	/// <summary>
	/// Same as BlueLAttack for the right anchor and bRBtn.
	/// </summary>
	public void BlueRAttack()
	{
		if (blueStart || yellowEnd) {
			bRBtn = true;
		}

		GameObject obj = Instantiate (dfGameObjectB, dfTransformBR.position, dfTransformBR.rotation) as GameObject;
		obj.transform.SetParent (dfTransformBR);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
	}

	/// <summary>
	/// Records a press only during blue's replay (blueEnd) or yellow's firing (yellowStart); the
	/// effect spawns on every call.
	/// </summary>
	public void YellowLAttack()
	{
		if (blueEnd || yellowStart) {
			yLBtn = true;
		}

		GameObject obj = Instantiate (dfGameObjectY, dfTransformYL.position, dfTransformYL.rotation) as GameObject;
		obj.transform.SetParent (dfTransformYL);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
	}

	/// <summary>
	/// Same as YellowLAttack for the right anchor and yRBtn.
	/// </summary>
	public void YellowRAttack()
	{
		if (blueEnd || yellowStart) {
			yRBtn = true;
		}
		
		GameObject obj = Instantiate (dfGameObjectY, dfTransformYR.position, dfTransformYR.rotation) as GameObject;
		obj.transform.SetParent (dfTransformYR);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
	}

	/// <summary>
	/// Hides a round banner and shows battack; the three variants differ only in which banner they
	/// hide.
	/// </summary>
	public void round1Finish()
	{
		battack.SetActive (true);
		round1.SetActive (false);
	}

	public void round2Finish()
	{
		battack.SetActive (true);
		round2.SetActive (false);
	}

	public void round3Finish()
	{
		battack.SetActive (true);
		round3.SetActive (false);
	}

	/// <summary>
	/// Each block clears endFinishBool after advancing swichInt, so only one block runs per call;
	/// without that, the increased swichInt would let the next block match too and phases would be
	/// skipped.
	/// </summary>
	public void EndFinish()
	{
		endFinishBool = true;
		if (swichInt == 0 && endFinishBool) {
			yDeff.SetActive (true);
			end.SetActive (false);
			end1.SetActive (false);
			end2.SetActive (false);
			end3.SetActive (false);
			shot = 0;
			radomInstBool = false;
			swichInt++;
			endFinishBool = false;
		}
		if (swichInt == 1 && endFinishBool) {
			yattack.SetActive (true);
			end.SetActive (false);
			end1.SetActive (false);
			end2.SetActive (false);
			end3.SetActive (false);
			shot = 0;
			radomInstBool = false;
			// When speedBool is set, all four speeds drop by 0.5 and the flag clears before the
			// next firing phase.
			if(speedBool){
				bulletMoveScripts.speed -= 0.5f;
				bulletAttackScripts.speed -= 0.5f;
				bulletMoveScriptsR.speed -= 0.5f;
				bulletAttackScriptsR.speed -= 0.5f;
				speedBool = false;
			}
			// Restores the shot limit before yellow's firing phase.
			shotFight = 10;
			swichInt++;
			endFinishBool = false;
		}
		if (swichInt == 2 && endFinishBool) {
			bDeff.SetActive (true);
			end.SetActive (false);
			end1.SetActive (false);
			end2.SetActive (false);
			end3.SetActive (false);
			shot = 0;
			radomInstBool = false;
			swichInt++;
			endFinishBool = false;
		}
		if (swichInt == 3 && endFinishBool) {
			// Example: after round 1's phase 3, roundInt becomes 2, the round 2 banner shows and
			// speeds go from 1 to 1.5; when it becomes 4 no banner shows and Update's roundInt > 3
			// check picks the winner.
			roundInt++;
			if(roundInt == 2){
				round2.SetActive (true);
				end.SetActive (false);
				end1.SetActive (false);
				end2.SetActive (false);
				end3.SetActive (false);
				bulletMoveScripts.speed += 0.5f;
				bulletAttackScripts.speed += 0.5f;
				bulletMoveScriptsR.speed += 0.5f;
				bulletAttackScriptsR.speed += 0.5f;
			}
			if(roundInt == 3){
				round3.SetActive (true);
				end.SetActive (false);
				end1.SetActive (false);
				end2.SetActive (false);
				end3.SetActive (false);
				bulletMoveScripts.speed += 0.5f;
				bulletAttackScripts.speed += 0.5f;
				bulletMoveScriptsR.speed += 0.5f;
				bulletAttackScriptsR.speed += 0.5f;
			}
			shot = 0;
			radomInstBool = false;
			if(speedBool){
				bulletMoveScripts.speed -= 0.5f;
				bulletAttackScripts.speed -= 0.5f;
				bulletMoveScriptsR.speed -= 0.5f;
				bulletAttackScriptsR.speed -= 0.5f;
				speedBool = false;
			}
			shotFight = 10;
			// Back to blue firing for the next round.
			swichInt = 0;
			endFinishBool = false;
		}
	}

	/// <summary>
	/// Each step hides one entry and shows the next in the chain.
	/// </summary>
	public void roundaniFinish()
	{
		roundani [0].SetActive (false);
		roundani [1].SetActive (true);
	}

	public void roundaniFinish1()
	{
		roundani [1].SetActive (false);
		roundani [2].SetActive (true);
	}

	public void roundaniFinish2()
	{
		roundani [2].SetActive (false);
		roundani [3].SetActive (true);
	}

	public void roundaniFinish3()
	{
		roundani [3].SetActive (false);
		roundani [4].SetActive (true);
	}

	/// <summary>
	/// Ends the chain: startShotTime is the base for shotTime[0], and the flag chosen by swichInt
	/// lets Update begin the phase; any value other than 0, 1 or 2 sets yellowEnd.
	/// </summary>
	public void roundaniFinish4()
	{
		roundani [4].SetActive (false);
		startShotTime = curreTime;
		if (swichInt == 0) {
			blueStart = true;
		} else if (swichInt == 1) {
			blueEnd = true;
		} else if (swichInt == 2) {
			yellowStart = true;
		} else {
			yellowEnd = true;
		}
	}

	/// <summary>
	/// A parallel chain over roundani1 with the same steps and the same final effect.
	/// </summary>
	public void roundaniFinish01()
	{
		roundani1 [0].SetActive (false);
		roundani1 [1].SetActive (true);
	}
	
	public void roundaniFinish11()
	{
		roundani1 [1].SetActive (false);
		roundani1 [2].SetActive (true);
	}
	
	public void roundaniFinish21()
	{
		roundani1 [2].SetActive (false);
		roundani1 [3].SetActive (true);
	}
	
	public void roundaniFinish31()
	{
		roundani1 [3].SetActive (false);
		roundani1 [4].SetActive (true);
	}
	
	public void roundaniFinish41()
	{
		roundani1 [4].SetActive (false);
		startShotTime = curreTime;
		if (swichInt == 0) {
			blueStart = true;
		} else if (swichInt == 1) {
			blueEnd = true;
		} else if (swichInt == 2) {
			yellowStart = true;
		} else {
			yellowEnd = true;
		}
	}

	public void PlayAgainF()
	{
		win [0].SetActive (false);
		win [1].SetActive (false);
		again.SetActive (true);
	}

	/// <summary>
	/// Loads by scene name, so scenes named game and main must be in the build.
	/// </summary>
	public void PlayAgainYes()
	{
		Application.LoadLevel("game");
	}

	public void PlayAgainNo()
	{
		Application.LoadLevel("main");
	}

	/// <summary>
	/// Each frame runs the win checks, icon refresh and RandomInst trigger first, then the branch
	/// for the current phase.
	/// </summary>
	private void Update ()
	{
		// If both lives reach 0 in one frame, the second check runs last and leaves play1Win
		// shown.
		if (bLive == 0) {
			play2Win.SetActive(true);
			play1Win.SetActive(false);
			roundAll.SetActive(false);
		}
		if (yLive == 0) {
			play1Win.SetActive(true);
			play2Win.SetActive(false);
			roundAll.SetActive(false);
		}
		// After round 3, more blue lives shows play1Win; equal counts show play2Win.
		if (roundInt > 3) {
			if (bLive > yLive) {
				play1Win.SetActive(true);
				play2Win.SetActive(false);
				roundAll.SetActive(false);
			} else if (bLive <= yLive) {
				play1Win.SetActive(false);
				play2Win.SetActive(true);
				roundAll.SetActive(false);
			}
		}
		curreTime = Time.time;

		// Power icon a stays visible while a <= shotFight - 1 - shot, so with shotFight 10 and
		// shot 3 the first seven show; a heart shows while a is below its life count. All four
		// arrays need ten entries.
		for (int a=0; a<10; a++) {
			if (a > shotFight - 1 - shot)
			{
				power [a].SetActive (false);
				power1 [a].SetActive (false);
			} else {
				power [a].SetActive (true);
				power1 [a].SetActive (true);
			}

			if(a >= bLive){
				Heart[a].SetActive(false);
			} else {
				Heart[a].SetActive(true);
			}

			if(a >= yLive){
				Heart1[a].SetActive(false);
			} else {
				Heart1[a].SetActive(true);
			}
		}

		// After five shots in a phase, RandomInst runs once; radomInstBool blocks repeats until
		// EndFinish.
		if (shot >= 5 && !radomInstBool) {
			RandomInst();
			radomInstBool = true;
		}

		// Each case first sets which side's panels and buttons are visible, then runs its phase.
		switch (swichInt) {
		case 0: 
			bPower.SetActive(true);
			bHeart.SetActive(false);
			yPower.SetActive(false);
			yHeart.SetActive(false);
			bbg.SetActive(true);
			ybg.SetActive(false);
			bbtn[0].SetActive(true);
			bbtn[1].SetActive(true);
			ybtn[0].SetActive(false);
			ybtn[1].SetActive(false);
			// Clears the previous phase's flag; every case does the same for the phase before it.
			yellowEnd = false;
			if(blueStart){
				// All shots used: the phase ends only once no Bullet-tagged objects remain.
				if (shot > shotFight - 1){
					GameObject[] objs = GameObject.FindGameObjectsWithTag ("Bullet");
					if (objs.Length == 0){  
						bLBtn = false;
						bRBtn = false;
						shottt = shot;
						end.SetActive(true);
						blueStart =false;
					}
				}
				
				if(curreTime - lastTime <= spawTime){

					if(bLBtn){
						if(shot != shotFight && shot < shotFight)
						{
							Instantiate(bulletR, blueBulletLTransform.position, blueBulletLTransform.rotation);
							Instantiate(shootR, blueBulletLTransform.position, blueBulletLTransform.rotation);
							// Example: phase start at t=20 and shots at 21.5 and 22.0 record 1.5
							// and 0.5.
							if (shot == 0){
								shotTime[0] = curreTime - startShotTime;
							} else {
								shotTime[shot] = curreTime - lastShotTime;
							}
							
							shotRL[shot] = -1;
							shot++;
							lastShotTime = curreTime;
							bLBtn = false;
						}
						// Cleared even when the limit blocks the shot, so the press is dropped.
						bLBtn = false;
					}

					// Both flags can fire in one frame; the right shot then records a delay of 0.
					if(bRBtn){

						if(shot != shotFight && shot < shotFight)
						{
							Instantiate(bulletR, blueBulletRTransform.position, blueBulletRTransform.rotation);
							Instantiate(shootR, blueBulletRTransform.position, blueBulletRTransform.rotation);
							if (shot == 0){
								shotTime[0] = curreTime - startShotTime;
							} else {
								shotTime[shot] = curreTime - lastShotTime;
							}
							shotRL[shot] = 1;
							shot++;
							lastShotTime = curreTime;
							bRBtn = false;
						}
						bRBtn = false;
					}
				} else {
					// Window closed: the phase ends once every Bullet-tagged object is gone, and
					// leftover presses are dropped.
					lastShotTime = curreTime;

					GameObject[] objs = GameObject.FindGameObjectsWithTag ("Bullet");
					if (objs.Length == 0){  
						shottt = shot;
						end.SetActive(true);
						blueStart =false;
					}
					bRBtn = false;
					bLBtn = false;
				}
			} else {
				// Before the start flag, lastTime follows the clock so the window opens when the
				// flag is set.
				GameObject[] objs = GameObject.FindGameObjectsWithTag ("Bullet");
				if (objs.Length == 0){  
					shottt = shot;
				}
				lastTime = curreTime;
				bRBtn = false;
				bLBtn = false;
			}
			break;
		case 1:
			bPower.SetActive(false);
			bHeart.SetActive(false);
			yPower.SetActive(false);
			yHeart.SetActive(true);
			bbg.SetActive(false);
			ybg.SetActive(true);
			bbtn[0].SetActive(false);
			bbtn[1].SetActive(false);
			ybtn[0].SetActive(true);
			ybtn[1].SetActive(true);
			// Blue presses do nothing while yellow faces the replay.
			bLBtn = false;
			bRBtn = false;
			blueStart = false;
			if(blueEnd){
				// All recorded shots replayed: lastTime stays current and end2 shows once no
				// Bullet-tagged objects remain.
				if(shot >= shottt){
					lastTime = curreTime;

					GameObject[] objs = GameObject.FindGameObjectsWithTag ("Bullet");
					if (objs.Length == 0){  
						end2.SetActive(true);
					}
					yRBtn = false;
					yLBtn = false;
				}
				// A shot replays once its recorded delay has passed since lastTime; with shotTime
				// {1.5, 0.5}, bullets appear 1.5 s after the start and 0.5 s later. shot !=
				// shotFight keeps the index in range.
				if(shot != shotFight && curreTime - lastTime >= shotTime[shot]){
					if(shottt > shot)
					{
						if(shotRL[shot] == -1)
						{
							Instantiate(bulletR1, blueBulletLTransform.position, blueBulletLTransform.rotation);
							
						}else
						{
							Instantiate(bulletR1, blueBulletRTransform.position, blueBulletRTransform.rotation);
						}
						shot++;
					}	
					lastTime = curreTime;
				}
			} else {
				lastTime = curreTime;
				yRBtn = false;
				yLBtn = false;
			}
			break;
		// Mirrors case 0 for yellow, using bullet and shootB at the yellow anchors and end1.
		case 2:
			blueEnd = false;
			bPower.SetActive(false);
			bHeart.SetActive(false);
			yPower.SetActive(true);
			yHeart.SetActive(false);
			bbg.SetActive(false);
			ybg.SetActive(true);
			bbtn[0].SetActive(false);
			bbtn[1].SetActive(false);
			ybtn[0].SetActive(true);
			ybtn[1].SetActive(true);
			if(yellowStart){
				if (shot > shotFight - 1){
					GameObject[] objs = GameObject.FindGameObjectsWithTag ("Bullet");
					if (objs.Length == 0){  
						shottt = shot;
						end1.SetActive(true);
						yLBtn = false;
						yRBtn = false;
						yellowStart =false;
						
					}
				}

				if(curreTime - lastTime <= spawTime){
					if(yLBtn){

						if(shot != shotFight && shot < shotFight)
						{
							Instantiate(bullet, yellowBulletLTransform.position, yellowBulletLTransform.rotation);
							Instantiate(shootB, yellowBulletLTransform.position, yellowBulletLTransform.rotation);
							if (shot == 0){
								shotTime[0] = curreTime - startShotTime;
							} else {
								shotTime[shot] = curreTime - lastShotTime;
							}
							shotRL[shot] = -1;
							shot++;
							lastShotTime = curreTime;
							yLBtn = false;
						}
						yLBtn = false;
					}
					
					if(yRBtn){

						if(shot != shotFight && shot < shotFight)
						{
							Instantiate(bullet, yellowBulletRTransform.position, yellowBulletRTransform.rotation);
							Instantiate(shootB, yellowBulletRTransform.position, yellowBulletRTransform.rotation);
							if (shot == 0){
								shotTime[0] = curreTime - startShotTime;
							} else {
								shotTime[shot] = curreTime - lastShotTime;
							}
							shotRL[shot] = 1;
							shot++;
							lastShotTime = curreTime;
							yRBtn = false;
						}
						yRBtn = false;
					}
				} else {

					lastShotTime = curreTime;
					
					GameObject[] objs = GameObject.FindGameObjectsWithTag ("Bullet");
					if (objs.Length == 0){  
						shottt = shot;
						end1.SetActive(true);
						yellowStart =false;
					}
					yLBtn = false;
					yRBtn = false;
				}
			} else {
				
				GameObject[] objs = GameObject.FindGameObjectsWithTag ("Bullet");
				if (objs.Length == 0){  
					shottt = shot;
				}
				lastTime = curreTime;
				yLBtn = false;
				yRBtn = false;
			}
			break;
		// Mirrors case 1: replays yellow's record with bullet1 at the yellow anchors while blue
		// defends, then shows end3.
		case 3:
			bPower.SetActive(false);
			bHeart.SetActive(true);
			yPower.SetActive(false);
			yHeart.SetActive(false);
			bbg.SetActive(true);
			ybg.SetActive(false);
			bbtn[0].SetActive(true);
			bbtn[1].SetActive(true);
			ybtn[0].SetActive(false);
			ybtn[1].SetActive(false);
			yellowStart = false;
			if(yellowEnd){
				if(shot >= shottt){
					lastTime = curreTime;
					
					GameObject[] objs = GameObject.FindGameObjectsWithTag ("Bullet");
					if (objs.Length == 0){  
						end3.SetActive(true);
					}
					bLBtn = false;
					bRBtn = false;
				}
				// Here shottt > shot is part of the condition, so lastTime resets only when a
				// bullet spawns.
				if(shot != shotFight && shottt>shot && curreTime - lastTime >= shotTime[shot]){
					if(shotRL[shot] == -1)
					{
						Instantiate(bullet1, yellowBulletLTransform.position, yellowBulletLTransform.rotation);
						
					}else
					{
						Instantiate(bullet1, yellowBulletRTransform.position, yellowBulletRTransform.rotation);
					}
					shot++;	
					lastTime = curreTime;
				}
			} else {
				lastTime = curreTime;
				bLBtn = false;
				bRBtn = false;
			}
			break;
		}
	}



	/// <summary>
	/// Random.Range with ints excludes 4, so it picks 0 to 3. Blood and ddFF items appear only in
	/// phases 1 and 3, speed and power only in phases 0 and 2, so in any phase two of the four
	/// picks spawn nothing. A spawned item gets a reference to this script and sits under
	/// skillTransform at zero local offset and unit scale.
	/// </summary>
	private void RandomInst()
	{
		int random = Random.Range (0, 4);
		switch (random) {
		case 0:
			if (swichInt == 1 || swichInt == 3) {
				GameObject obj = Instantiate (bloodUI, skillTransform.position, skillTransform.rotation) as GameObject;
				BloodUpScripts bloodUpScripts = obj.GetComponent<BloodUpScripts> ();
				bloodUpScripts.wizardShotScripts = this;
				obj.transform.SetParent (skillTransform);
				obj.transform.localPosition = new Vector3 (0, 0, 0);
				obj.transform.localScale = new Vector3 (1, 1, 1);
			}
			break;
		case 1:
			if(swichInt == 0 ||swichInt == 2){
				GameObject obj = Instantiate (speedUI, skillTransform.position, skillTransform.rotation) as GameObject;
				MoveSpeedScripts moveSpeedScripts = obj.GetComponent<MoveSpeedScripts> ();
				moveSpeedScripts.wizardShotScripts = this;
				obj.transform.SetParent (skillTransform);
				obj.transform.localPosition = new Vector3 (0, 0, 0);
				obj.transform.localScale = new Vector3 (1, 1, 1);
			}
			break;
		case 2:
			if(swichInt == 1 ||swichInt == 3){
				GameObject obj = Instantiate (ddFFUI, skillTransform.position, skillTransform.rotation) as GameObject;
				DDFFscripts ddFFScripts = obj.GetComponent<DDFFscripts> ();
				ddFFScripts.wizardShotScripts = this;
				obj.transform.SetParent (skillTransform);
				obj.transform.localPosition = new Vector3 (0, 0, 0);
				obj.transform.localScale = new Vector3 (1, 1, 1);
			}
			break;
		case 3:
			if(swichInt == 0 ||swichInt == 2){
				GameObject obj = Instantiate (powerUI, skillTransform.position, skillTransform.rotation) as GameObject;
				PowerScripts powerScripts = obj.GetComponent<PowerScripts> ();
				powerScripts.wizardShotScripts = this;
				obj.transform.SetParent (skillTransform);
				obj.transform.localPosition = new Vector3 (0, 0, 0);
				obj.transform.localScale = new Vector3 (1, 1, 1);
			}
			break;
		}
	}

	/// <summary>
	/// Each K method spawns a prefab under skillTransform at zero local offset and unit scale.
	/// </summary>
	public void BloodK()
	{
		GameObject obj = Instantiate (bloodUIk, skillTransform.position, skillTransform.rotation) as GameObject;
		obj.transform.SetParent (skillTransform);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
	}

	public void SpeedK()
	{
		GameObject obj = Instantiate (speedUIk, skillTransform.position, skillTransform.rotation) as GameObject;
		obj.transform.SetParent (skillTransform);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
	}

	public void PowerK()
	{
		GameObject obj = Instantiate (powerUIk, skillTransform.position, skillTransform.rotation) as GameObject;
		obj.transform.SetParent (skillTransform);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
	}

	public void dfK()
	{
		// Unlike the other three, leaves the object unparented at skillTransform's world position
		// and rotation.
		Instantiate (dfUIk, skillTransform.position, skillTransform.rotation);
	}
}
