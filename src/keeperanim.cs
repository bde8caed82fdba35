/*
 * Drives the wicket keeper's Animator and position through each delivery: waiting in the ready
 * stance, moving to the ball, catching, collecting, stumping, throwing for a run-out, and the
 * umpire's extra-run and not-out signals. Other objects drive it through public calls and
 * SendMessage (StartMovement hands over the ball, and MoveKeeper, CollectBall,
 * triggertochangeanim, legbye_start, wide_start, noballcall and notoutshow set flags). Update
 * polls the current Animator state each frame to move the keeper, release a thrown ball, knock the
 * stumps or start the catch celebration. Boolean fields latch one-shot events so an action fires
 * once rather than every frame. DelayBallEnd_fn is the hub: once the ball is held, it either
 * starts a run-out or runs each pending extra, and every extra coroutine clears its flag and sends
 * DelayBallEnd_fn again.
 */
using UnityEngine;
using System.Collections;

public class keeperanim : MonoBehaviour {
	
	Animator anim;
	Vector3 start_pos;
	GameObject ballObj;
	/// <summary>
	/// Written to the Animator float "stump_blend". triggertochangeanim sets it to 2 for left-side
	/// catches, 1 for right-side ones and 0 otherwise.
	/// </summary>
	float stumb_blend=0f;
	/// <summary>
	/// islbyceChance starts true and ballhitbat clears it, which stops applylegbyefn from
	/// signalling a leg bye. KeeperAfterEvent, set by MoveKeeper, enables the run-back and
	/// look-at-ball logic in Update.
	/// </summary>
	bool throw_ball, islbyceChance=true, KeeperAfterEvent, isRunOutChance, stopLook, runOutChk, wicketChk;
	/// <summary>
	/// Written to the Animator float "catchblend". 8 is the value used whenever throw_ball is set
	/// and is the default for unknown catch zones.
	/// </summary>
	float catchblend;
	/// <summary>
	/// KeeperAnimation compares each request with last_Anim_name and ignores a repeat of the same
	/// name.
	/// </summary>
	string KeeperName=string.Empty, bowler_type="fast", last_Anim_name=string.Empty;
	/// <summary>
	/// isBallCollected and resetcalled latch, so the collect animation starts once and ResetAll is
	/// sent once.
	/// </summary>
	bool keeperColect_ball, isBallCollected, resetcalled;
	/// <summary>
	/// runoutcallStatus stops DelayBallEnd_fn from sending DelayBallEnd to the ball.
	/// isBallinKeeperhand lets a later RunoutChance rerun DelayBallEnd_fn. throwtoStump switches
	/// Update into its throw branch.
	/// </summary>
	bool runoutcallStatus, isBallinKeeperhand, throwtoStump, keeper_RunOut;
	/// <summary>
	/// These are pending decisions set by legbye_start, wide_start, noballcall and notoutshow.
	/// DelayBallEnd_fn withholds DelayBallEnd while any of legbye, wide, noball or notout is set,
	/// and each is cleared by the coroutine that handles it.
	/// </summary>
	bool legbye, wide, noball, notout, lbrunout, cancelrun, isLateRunOutCall;
	bool notoutcam,isCatchSuccess;
	/// <summary>
	/// keeperstopall is set by the "apple" animation and disables almost all of Update.
	/// keeperstopall_stump latches the stump knock so it happens once.
	/// </summary>
	bool stop_run_look, bathit, keeperstopall, keeperstopall_stump;
	/// <summary>
	/// Blocks triggertochangeanim for 2.5 s after a catch, until reactcatch_blend clears it.
	/// </summary>
	bool catchAct_state;
	bool isFieldCele, isReadytocatch;
	/// <summary>
	/// Holds val-1 from MoveKeepertowardsBall. A value of 1 shifts the keeper and the collider by
	/// -0.4 on z, and any other value shifts them by +0.4.
	/// </summary>
	int kepermove_blend;
	/// <summary>
	/// Stays null until the catch celebration finds it. From then on, Update raises it 0.2 units
	/// every frame.
	/// </summary>
	GameObject chearball;

	/// <summary>
	/// Set while the Animator is in the "catch" state and cleared by MoveKeeper. While it is set,
	/// RunoutCall skips its own runout animation.
	/// </summary>
	bool isCahtch_Anim_run;
	bool iskeeper_move;
	GameObject colliderForCatch;
	GameObject KeeperBall, Controller, Sound_Obj;

	/// <summary>
	/// Once set, by a run branch in Update or by ActivateKeeperToComeForward, it keeps the keeper
	/// running toward runBackX.
	/// </summary>
	bool isRunAct;
	bool isLookBail;
	/// <summary>
	/// Set together with the Animator bool "forcestumping". Update resets both on the next frame,
	/// so the Animator sees a one-frame pulse.
	/// </summary>
	bool isForceStump;
	bool isdelayballend_fn_call;

	/// <summary>
	/// Finds scene objects by name, so the named objects must exist when this runs.
	/// </summary>
	void Start () {
		if(gameObject.GetComponent<swapcollider> ())
		{
			gameObject.SendMessage("showmaincollider");	
		}


		KeeperBall=GameObject.Find("KeeperBall");
		// KeeperBall stays hidden and serves only as a hand position: a thrown ball reappears just
		// above it, and chearball is placed above it.
		KeeperBall.transform.GetComponent<Renderer>().enabled=false;

		anim=gameObject.GetComponent<Animator>();
		// The controller object's name is read from PlayerPrefs under "currentControl".
		// SendMessage calls on Controller fail if no object has that name.
		Controller=GameObject.Find(PlayerPrefs.GetString("currentControl"));
		Sound_Obj=GameObject.Find("Sound_Obj");
		colliderForCatch=GameObject.Find("forAnimation_keeper");
		// The catch collider gets its local offset only when it exists, but Update and
		// MoveKeepertowardsBall use colliderForCatch without this check.
		if(GameObject.Find("forAnimation_keeper"))
		{
			colliderForCatch.transform.localPosition=new Vector3(-0.522f, 0, 1.83f);
		}

	}

	public void SetKeeperName(string val)
	{
		KeeperName=val;
	}

	public string getKeepername()
	{
		return KeeperName;
	}
		
	void Update () {
		// Ends the one-frame "forcestumping" pulse set by RunoutCall or DelayBallEnd_fn.
		if(isForceStump)
		{
			isForceStump=false;
			anim.SetBool("forcestumping",isForceStump);
		}


		if(!isReadytocatch)
		{
		if(anim.GetCurrentAnimatorStateInfo(0).IsName("ready_idle"))
		{
			isReadytocatch=true;
		}
		}
		if(isReadytocatch)
		{
		// Runs on the first frame after the Animator leaves ready_idle. The keeper steps forward
		// by one frame's worth of 20 units/s, about 0.33 units at 60 fps.
		if(!anim.GetCurrentAnimatorStateInfo(0).IsName("ready_idle"))
		{
			isReadytocatch=false;
			gameObject.transform.Translate(Vector3.forward*Time.deltaTime*20f);
		}
		}



		if(!iskeeper_move)
		{
		if(anim.GetCurrentAnimatorStateInfo(0).IsName("keeperMove"))
		{
			iskeeper_move=true;
		}
		}
		if(iskeeper_move)
		{
		// Runs on the first frame after the keeperMove clip ends. It snaps the keeper 0.4 along z
		// in the blend's direction and shifts the collider again by the same amount it was moved
		// when MoveKeepertowardsBall started the move.
		if(!anim.GetCurrentAnimatorStateInfo(0).IsName("keeperMove"))
		{
			iskeeper_move=false;
			Vector3 keeperPos=gameObject.transform.position;
			Vector3 colliderPos=colliderForCatch.transform.position;
				if(kepermove_blend==1)
				{
					gameObject.transform.position=new Vector3(keeperPos.x, keeperPos.y, keeperPos.z-0.4f);
					colliderForCatch.transform.position=new Vector3(colliderPos.x, colliderPos.y, colliderPos.z-0.4f);
				}
				else
				{
					gameObject.transform.position=new Vector3(keeperPos.x, keeperPos.y, keeperPos.z+0.4f);
					colliderForCatch.transform.position=new Vector3(colliderPos.x, colliderPos.y, colliderPos.z+0.4f);
				}
		}
		}

		if(chearball)
		{
			// This rise is per frame, not scaled by Time.deltaTime, so its speed depends on the
			// frame rate.
			chearball.transform.position=new Vector3(chearball.transform.position.x, chearball.transform.position.y+0.20f, chearball.transform.position.z);
		}

		if(!keeperstopall)
		{
		// The object is renamed every frame while not stopped.
		gameObject.name="Wicket Keeper";
		if(!keeperColect_ball && !throwtoStump)
		{
		if(KeeperAfterEvent && !stopLook && ballObj!=null)
		{
			// Passing Vector3 values makes them convert to Vector2, dropping z, so this distance
			// compares only x and y.
			if((Vector2.Distance(gameObject.transform.position, ballObj.transform.position)>0.5f))
			{
				// runBackX is the x line the keeper runs back to. It is 9.45 when the ball is beyond x
				// 9.5 and 10.35 otherwise, and 10.85 overrides both when the ball's z is within
				// (-4, 4).
				float runBackX=0;
				if(ballObj.transform.position.x>9.5f)
				{
					runBackX=9.45f;
				}
				else
				{
					runBackX=10.35f;
				}

				if(ballObj.transform.position.z<4 && ballObj.transform.position.z>-4)
				{
					runBackX=10.85f;
				}
					
				// Example: for a ball at (8, 0, 5), x is not above 9.5, so runBackX is 10.35; z is
				// not inside (-4, 4), so it stays 10.35. A keeper at x 12 runs at 12 units/s
				// toward (10.35, 0, -0.75) until its x is no longer above 10.35, then turns idle
				// to face the ball.
				if(ballObj.transform.position.z>2f)
				{
				if(gameObject.transform.position.x>runBackX && !stop_run_look)
				{
					isRunAct=true;
					KeeperAnimation("keeperrun");
					gameObject.transform.LookAt(new Vector3(runBackX, 0, -0.75f));
					gameObject.transform.Translate(Vector3.forward*Time.deltaTime*12);
				}
				else
				{
					gameObject.transform.LookAt(new Vector3(ballObj.transform.position.x, 0, ballObj.transform.position.z));
					KeeperAnimation("keeperidle");
				}
				}
				else if(ballObj.transform.position.z<-2 && !stop_run_look)
				{
					if(gameObject.transform.position.x>runBackX)
					{
						isRunAct=true;
						KeeperAnimation("keeperrun");
						gameObject.transform.LookAt(new Vector3(runBackX, 0, 0.75f));
						gameObject.transform.Translate(Vector3.forward*Time.deltaTime*12);
					}
					else
					{
						gameObject.transform.LookAt(new Vector3(ballObj.transform.position.x, 0, ballObj.transform.position.z));
						KeeperAnimation("keeperidle");
					}
				}
				else if((ballObj.transform.position.x>gameObject.transform.position.x+3) && !isRunAct)
				{
					isRunAct=true;
					KeeperAnimation("keeperrun");
					gameObject.transform.LookAt(new Vector3(runBackX, 0, 0.01f));
					gameObject.transform.Translate(Vector3.forward*Time.deltaTime*12);
				}
				else if(gameObject.transform.position.x>runBackX && !stop_run_look && isRunAct)
				{
					KeeperAnimation("keeperrun");
					gameObject.transform.LookAt(new Vector3(runBackX, 0, 0.01f));
					gameObject.transform.Translate(Vector3.forward*Time.deltaTime*12);
				}
				else
				{
					gameObject.transform.LookAt(new Vector3(ballObj.transform.position.x, 0, ballObj.transform.position.z));
					KeeperAnimation("keeperidle");
				}
			}
		}
				if(anim.GetCurrentAnimatorStateInfo(0).IsName("appeal"))
				{
					// This rotation is replaced later in the same frame, because the appeal check
					// at the end of Update turns the keeper toward the origin.
					gameObject.transform.LookAt(GameObject.Find("Umpire2").transform);
					GameObject.Find("Second Umpire").transform.eulerAngles=new Vector3(0,0.2f,0);
				}

				if(anim.GetCurrentAnimatorStateInfo(0).IsName("fielder_warmup9"))
				{
					// This condition can hold for several consecutive frames, so the clap message
					// may be sent more than once per clip.
					if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime<0.1f)
					{
						Sound_Obj.SendMessage("keeper_clapsound");
					}
				}


			if(anim.GetCurrentAnimatorStateInfo(0).IsName("catch"))
			{
				isCahtch_Anim_run=true;
				GameObject.Find("gamezoomcam").SendMessage("Throwzoomoff");

			}
				
			if(!isLookBail)
			{
			if(anim.GetCurrentAnimatorStateInfo(0).IsName("stumping"))
			{
				// The first frame past 5% of the stumping clip plays the sound and faces the bail.
				// It also sets lbrunout, which later makes applylegbyefn skip the leg-bye signal.
				if((anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.05f))
				{
					Sound_Obj.SendMessage("changeSound", "Bowled Fast");

					gameObject.transform.LookAt(GameObject.Find("bail_3").transform);
					lbrunout=true;
					isLookBail=true;
				}
			}
			}


			if(anim.GetCurrentAnimatorStateInfo(0).IsName("stumping"))
			{
				// Makes both bails and two stumps physical and pushes them upward with a force of
				// 15, once per keeperstopall_stump latch.
				if((anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.05f) && !keeperstopall_stump)
				{
					GameObject.Find("bail_3").transform.GetComponent<Rigidbody>().isKinematic=false;
					GameObject.Find("bail_4").transform.GetComponent<Rigidbody>().isKinematic=false;
						
					GameObject.Find("stump_4").transform.GetComponent<Rigidbody>().isKinematic=false;
					GameObject.Find("stump_5").transform.GetComponent<Rigidbody>().isKinematic=false;

					GameObject.Find("bail_3").transform.GetComponent<Rigidbody>().useGravity=true;
					GameObject.Find("bail_4").transform.GetComponent<Rigidbody>().useGravity=true;
					
					GameObject.Find("bail_3").GetComponent<Rigidbody>().AddForce(0, 15f, 0);
					GameObject.Find("bail_4").GetComponent<Rigidbody>().AddForce(0, 15f, 0);
						
					GameObject.Find("stump_4").GetComponent<Rigidbody>().AddForce(0, 15f, 0);
					GameObject.Find("stump_5").GetComponent<Rigidbody>().AddForce(0, 15f, 0);
						
					keeperstopall_stump=true;
					gameObject.transform.LookAt(new Vector3(0, 0, 0));
				}
			}



		}
		else if(!throwtoStump && ballObj && !isCatchSuccess)
		{
			if(!isBallCollected)
			{
				if(Vector3.Distance(gameObject.transform.position,ballObj.transform.position)<1.25f)
				{
					isBallCollected=true;
					KeeperAnimation("collectball");
				}

			}
			else
			{
				if(anim.GetCurrentAnimatorStateInfo(0).IsName("collect under"))
				{
					// Near the end of the "collect under" clip, above 90%, ResetAll is sent to the
					// controller once per resetcalled latch.
					if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.9f)
					{
						if(!resetcalled)
						{
						resetcalled=true;
						Controller.SendMessage("ResetAll");
						}
					}
				}
			}	
		}
		else if(ballObj)
		{
			// The ball is hidden while held. Between 20% and 45% of throwend_field it reappears
			// 0.1 above KeeperBall with physics on. The empty animation name then clears the
			// keeper's animation bools.
			if(!ballObj.GetComponent<Renderer>().enabled)
			{
				if(anim.GetCurrentAnimatorStateInfo(0).IsName("throwend_field"))
				{
					if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.2f)
					{
						if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime<0.45f)
						{
							ballObj.GetComponent<Renderer>().enabled=true;
							ballObj.GetComponent<Collider>().enabled=true;
							ballObj.GetComponent<Rigidbody>().useGravity=true;
							ballObj.transform.position=KeeperBall.transform.position+new Vector3(0, 0.1f, 0);
							ballObj.SendMessage("resetballEndChk");
							KeeperAnimation(string.Empty);
						}
					}
				}
			}
			else
			{
				if(ballObj.GetComponent<Renderer>().enabled)
				{
					if(anim.GetCurrentAnimatorStateInfo(0).IsName("throwend_field"))
					{
						// Once the thrown ball is visible past 35% of the clip, keeper_RunOut
						// makes a later "apple" appeal use blend 2.
						if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.35f)
						{
							ballObj.GetComponent<Collider>().enabled=true;
							keeper_RunOut=true;
						}
					}
				}
			}

		}
	
		if(ballObj)
		{
			if(!isFieldCele)
			{
				if(!chearball)
				{
					if(!ballObj.GetComponent<Renderer>().enabled)
					{
						// The celebration fires once: between 30% and 40% of keeper_Catchceleb
						// with the ball hidden. After it, chearball is non-null, and stopChear can
						// block it beforehand through isFieldCele.
						if(anim.GetCurrentAnimatorStateInfo(0).IsName("keeper_Catchceleb"))
						{
							if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.3f)
							{
								if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime<0.4f)
								{
									Controller.SendMessage("DeactivateField", string.Empty);
									Controller.SendMessage("canvas_active_state",false);
									Sound_Obj.SendMessage("changeSound", "Keeper direct catch");
									
								chearball=GameObject.Find("chearball");
								chearball.transform.position=KeeperBall.transform.position+(new Vector3(0, 1.5f, 0));

									Controller.SendMessage("LoadCutScene", "logoanim");
								}
							}
						}
									
				}
			}
		}
		}
		
		}
		// This check sits outside the keeperstopall block, so an appeal still turns the keeper
		// toward the origin after "apple" stops the rest of Update.
		if(anim)
		{
			if(anim.GetCurrentAnimatorStateInfo(0).IsName("appeal"))
			{
				gameObject.transform.LookAt(new Vector3(0,0,0));
			}
		}

	}
	public void ActivateKeeperToComeForward()
	{
		isRunAct=true;
	}
	public void stopChear()
	{
		isFieldCele=true;
	}
	public void bwlertowktnb()
	{
		gameObject.SendMessage("applyoball");
	}

	public void MoveKeeper(bool val)
	{
		isCahtch_Anim_run=false;
		KeeperAfterEvent=val;
		KeeperAnimation("keeperidle");
	}

	public void MoveKeepertowardsBall(int val)
	{
		// Values above 5 request Readytocollect. Otherwise the move is ignored while a throw is
		// expected.
		if(val>5)
		{
			KeeperAnimation("Readytocollect");
		}
		else
		{
		if(!throw_ball)
		{
			// Example: val 2 gives blend 1, which shifts the collider -0.4 on z; val 1 gives blend
			// 0, which shifts it +0.4.
			kepermove_blend=val-1;
			anim.SetFloat("keeper_move_blend",kepermove_blend);
			KeeperAnimation("moveKeper");

				try
				{
					Vector3 colliderPos=colliderForCatch.transform.position;
					if(kepermove_blend==1)
					{
						colliderForCatch.transform.position=new Vector3(colliderPos.x, colliderPos.y, colliderPos.z-0.4f);
					}
					else
					{
						colliderForCatch.transform.position=new Vector3(colliderPos.x, colliderPos.y, colliderPos.z+0.4f);
					}
				}
				catch(System.Exception e){
					Debug.Log(e);
				}
		}
		}
	}
	
	public void KeeperAnimation(string animName)
	{
		// A repeat of the current name returns before any Animator parameter is touched, so a
		// caller must request a different name first to replay one.
		if(last_Anim_name==animName)
		{
			return;
		}

		last_Anim_name=animName;
		anim=GetComponent<Animator>();
			if(animName=="apple")
			{
				Sound_Obj.SendMessage("changeSound", "Run out - Stumping 2");
				Sound_Obj.SendMessage("changeSound", "Lbw appeal 1");

				// The appeal blend is 2 for a run-out (runOutChk, or keeper_RunOut checked
				// afterwards), 0 for a keeper catch wicket, and 1 otherwise.
				if(runOutChk)
				{
					anim.SetFloat("appeal_blend",2f);
				}
				else if(wicketChk)
				{
					anim.SetFloat("appeal_blend",0f);
				}
				else
				{
					anim.SetFloat("appeal_blend",1f);
				}

				if(keeper_RunOut)
				{
					anim.SetFloat("appeal_blend",2f);
				}


				gameObject.transform.LookAt(new Vector3(0, 0, 0));
				// Freezes most of Update from now on.
				keeperstopall=true;
			}
			if(animName=="stump_blend" || animName=="runout")
			{
				anim.SetFloat("appeal_blend",2f);
				Controller.SendMessage("runoutCalled");
			}

		if(throw_ball)
		{
			catchblend=8;
		}

		// Clears the listed bools before setting the requested one. Names outside this list, such
		// as collectball, apple or runout, are not cleared here and stay true once set.
		anim.SetFloat("catchblend",catchblend);
		anim.SetBool("keeperrun",false);
		anim.SetBool("keeperidle",false);
		anim.SetBool("movetoready",false);
		anim.SetBool("runout_throw",false);
		anim.SetBool("moveKeper",false);
		anim.SetBool("Readytocollect",false);
		anim.SetFloat("stump_blend",stumb_blend);
		
		anim.SetFloat("keeper_move_blend",kepermove_blend);
		
		
		anim.SetBool("keeperCatch", false);
		anim.SetBool("Kep_cat_celb", false);
		
		// Kep_cat_celb also sets keeperCatch, so both bools end up true.
		if(animName=="Kep_cat_celb")
		{
			anim.SetBool("keeperCatch", true);
		}
		if(animName=="keeperCatch")
		{
		    GameObject.Find("CameraMover").SendMessage("camStopYlook",false);
			GameObject.Find("CameraMover").SendMessage("camStopLook");
			
		}
		// An empty name only clears the bools, which is how Update ends the throw animation.
		if(animName!=string.Empty)
		anim.SetBool(animName, true);
		
		AdjustmentMove();
	}
	
	/// <summary>
	/// It acts only while a "Spheres(Clone)" object exists. It runs synchronously up to its first
	/// yield, so the run-out check finishes inside the sending call.
	/// </summary>
	IEnumerator DelayBallEnd_fn()
	{
		if(throw_ball)
		{
			catchblend=8;
			KeeperAnimation("keeperCatch");
		}
		

		if(!isdelayballend_fn_call)
		{
		if(GameObject.Find("Spheres(Clone)"))
		{
		isBallinKeeperhand=true;

		// A run-out is possible only when both batsmen are below x 5, unless RunoutChance has
		// just decided it.
		if(!isLateRunOutCall && GameObject.Find("striker") && GameObject.Find("nonstriker"))
		{
			isRunOutChance=false;
			if(GameObject.Find("striker").transform.position.x<5f)
			{
				if(GameObject.Find("nonstriker").transform.position.x<5f)
				{
					isRunOutChance=true;
				}
			}
		}

		// With no run-out, it waits 1.75 s, then ends the ball unless a run-out call or an extra
		// is pending. It waits 1.25 s more, then starts each pending extra. Those coroutines call
		// back here, so the ball ends only once every flag is clear.
		if(!isRunOutChance)
		{
		yield return new WaitForSeconds(1.75f);
		if(!isRunOutChance)
		{
			if(!runoutcallStatus && !legbye && !wide && !noball && !notout && ballObj!=null)
			{
				ballObj.SendMessage("DelayBallEnd");
			}
		}

		yield return new WaitForSeconds(1.25f);
		// A not-out pending with the leg bye gives the leg bye through notoutcall alone.
		if(legbye && !notout)
		{
			gameObject.SendMessage("applylegbyefn");
		}
		if(wide)
		{
			gameObject.SendMessage("applywide");
		}
		if(noball)
		{
			gameObject.SendMessage("applyoball");
		}
		if(notout)
		{
			gameObject.SendMessage("notoutcall");
		}
		}
		else
		{
			runoutcallStatus=true;
			// Beyond x 13.05, the keeper throws at the stumps: throwtoStump moves Update into its
			// throw branch, and the ball is ended 3.2 s later. Nearer the stumps, the keeper
			// stumps directly and RunoutCall starts at once.
			if(gameObject.transform.position.x>13.05f)
			{
				throwtoStump=true;
				
				gameObject.transform.LookAt(new Vector3(9.577545f, 0, 0.1767861f));

				KeeperAnimation("runout_throw");
				Controller.SendMessage("setWicketType","runout");
				yield return new WaitForSeconds(3.2f);

				ballObj.SendMessage("DelayBallEnd");
			}
			else
			{
				
				Controller.SendMessage("setWicketType","runout");
				gameObject.transform.LookAt(new Vector3(9.577545f, 0, 0.1767861f));

				KeeperAnimation("runout");
				isForceStump=true;
				anim.SetBool("forcestumping",isForceStump);
				gameObject.SendMessage("RunoutCall");
			}
		}
		}
		}
	}

	/// <summary>
	/// After a throw to the stumps, a live run-out chance turns into an appeal and RunoutCall.
	/// Otherwise the ball is ended and the controller is told to stop collecting.
	/// </summary>
	public void Fielder_throw_runout()
	{
		throwtoStump=false;
		if(isRunOutChance)
		{
		Controller.SendMessage("setWicketType","runout");
		gameObject.GetComponent<Animator>().SetFloat("appeal_blend",2f);
		KeeperAnimation("apple");

		gameObject.SendMessage("RunoutCall");
		}
		else
		{
		ballObj.SendMessage("DelayBallEnd");
			Controller.SendMessage("stopCollectBall");
		}
	}
	IEnumerator RunoutCall()
	{
		// runOutChk latches, so the timed sequence runs once. It also makes later "apple" appeals
		// use blend 2.
		if(!runOutChk)
		{
		runOutChk=true;
		if(!isCahtch_Anim_run)
		{
		KeeperAnimation("runout");
		isForceStump=true;
			anim.SetBool("forcestumping",isForceStump);
		}
		Controller.SendMessage("setWicketType","runout");
		Sound_Obj.SendMessage("krishVoice", "runout");

		// sounddelay plays runoutFn 2.5 s after this point, alongside the umpire sequence below:
		// 1.5 s, then 0.1 s, then 1.5 s.
		gameObject.SendMessage("sounddelay");
		yield return new WaitForSeconds(1.5f);
		Controller.SendMessage("runoutAnimcall");
		Controller.SendMessage("storeUmpireAnim", "out1");
		yield return new WaitForSeconds(0.1f);
		Controller.SendMessage("callumpireAnim");
		yield return new WaitForSeconds(1.5f);
		Controller.SendMessage("runoutSinario", gameObject);
		}
	}

	void AdjustmentMove()
	{
	
	}

	public void escapeAnim()
	{
		// catchblend is forced to 8 only on the first call, while stopLook is still false.
		if(!stopLook)
		{
		stopLook=true;
			catchblend=8;
		}
		KeeperAnimation("keeperCatch");
	}

	public void stopLookandRun()
	{
		stop_run_look=true;
	}
	
	public void triggertochangeanim(string val)
	{
		GameObject.Find("Position").SendMessage("RendDisable");
		// During the 2.5 s catchAct_state window, further catch triggers are ignored.
		if(!catchAct_state)
		{
		isCatchSuccess=true;
		stopLook=true;
		
		// Maps the catch zone to the blend values. Example: "slip_left_up" gives catchblend 15 and
		// stumb_blend 2. An unknown zone falls to 8 and 0.
		switch(val)
		{
		    case "slip_down":
			catchblend=0;
			stumb_blend=0;
			break;
			
			case "slip_middle":
			catchblend=8;
			stumb_blend=0;
			break;
			
			case "slip_up":
			catchblend=7;
			stumb_blend=0;
			break;
			
			case "slip_left_down":
			catchblend=5;
			stumb_blend=2;
			break;
			
			case "slip_right_down":
			catchblend=6;
			stumb_blend=1;
			break;
			
			case "slip_left_middle":
			catchblend=4;
			stumb_blend=2;
			break;
			case "slip_right_middle":
			catchblend=3;
			stumb_blend=1;
			break;
			
			case "slip_left_up":
			catchblend=15;
			stumb_blend=2;
			break;
			
			case "slip_right_up":
			catchblend=14;
			stumb_blend=1;
			break;
			
			case "slip_left_long":
			catchblend=9;
			stumb_blend=0;
			break;

			case "slip_right_long":
			catchblend=10;
			stumb_blend=0;
			break;
			
			case "slip_left_long_var2":
			catchblend=12;
			stumb_blend=0;
			break;
			
			case "slip_right_long_var2":
			catchblend=13;
			stumb_blend=0;
			break;
			
			case "slip_left_down_var2":
			stumb_blend=2;
			catchblend=5;
			break;

			case "slip_right_down_var2":
			stumb_blend=1;
			catchblend=6;
			break;
			
			case "slip_left_middle_var2":
			stumb_blend=2;
			catchblend=1;
			break;

			case "slip_right_middle_var2":
			stumb_blend=1;
			catchblend=11;
			break;
			
			case "slip_left_up_var2":
			stumb_blend=2;
			catchblend=16;
			break;

			case "slip_right_up_var2":
			stumb_blend=1;
			catchblend=17;
			break;

			default:
			catchblend=8;
			stumb_blend=0;
			break;
		}
		if(val=="slip_left_long")
		{
			catchblend=9;
		}
		if(val=="slip_right_long")
		{
			catchblend=10;
		}

			GameObject.Find(PlayerPrefs.GetString("currentControl")).SendMessage("FielderNames_collectBall", KeeperName);

		KeeperAnimation("keeperCatch");
		// unlockblonddelay gives looking back to the keeper after 2 s when the ball is still
		// visible.
		gameObject.SendMessage("unlockblonddelay");
		catchAct_state=true;
		gameObject.SendMessage("reactcatch_blend");

		// Needed because KeeperAnimation returns early when keeperCatch is already the last name,
		// leaving the new catchblend unset.
		gameObject.GetComponent<Animator>().SetFloat("catchblend",catchblend);
		}
	}
	IEnumerator reactcatch_blend()
	{
		yield return new WaitForSeconds(2.5f);
		catchAct_state=false;
	}
	IEnumerator unlockblonddelay()
	{
		yield return new WaitForSeconds(2f);
		if(GameObject.Find("Spheres(Clone)") && ballObj.GetComponent<Renderer>().enabled)
		{
			stopLook=false;
		}
	}

	
	/// <summary>
	/// Only these three fields are reset. The extra, catch and run-out flags keep their values.
	/// </summary>
	public void Resetall() {
	
		bathit=false;
		lbrunout=false;
		ballObj=null;
		gameObject.transform.LookAt(new Vector3(0, 0, 0));
	}
	
	void KeeperActive(bool act)
	{
		// throw_ball is cleared whatever act is.
		throw_ball=false;
	}
	void through_show(bool act)
	{
		KeeperAnimation("keeperidle");
		// Needs ballObj to be set by StartMovement first.
		gameObject.transform.LookAt(new Vector3(ballObj.transform.position.x, 0, ballObj.transform.position.z));
		throw_ball=act;
		gameObject.SendMessage("showFieldcollider");
		
		if(act)
		{
		// movetoready is requested only from the idle or Ready states.
		if(anim.GetCurrentAnimatorStateInfo(0).IsName("fielder idle") || anim.GetCurrentAnimatorStateInfo(0).IsName("Ready"))
		{
			KeeperAnimation("movetoready");
		}
		}
	}

	public void StartMovement(GameObject ball)
	{
		ballObj=ball;
	}
	public void bowling_type(string bowl_name)
	{
		bowler_type=bowl_name;
	}
	public void RunoutChance(bool val)
	{
		isRunOutChance=val;
		if(isBallinKeeperhand)
		{
			// isLateRunOutCall is set only around the call, so DelayBallEnd_fn skips its
			// batsman-position check and keeps the value passed in here.
			isLateRunOutCall=true;
			gameObject.SendMessage("DelayBallEnd_fn");
			isLateRunOutCall=false;
		}
		if(GameObject.Find("Bowl").GetComponent<bowlertoWK>())
		{
			GameObject.Find("Bowl").GetComponent<bowlertoWK>().runOutChance(isRunOutChance);
		}
		
	}
	public void isKeeperCatch()
	{
		wicketChk=true;
	}

	public void CollectBall(bool val)
	{
		keeperColect_ball=val;
		// While a throw is expected, collection stays off whatever val is.
		if(throw_ball)
		{
			keeperColect_ball=false;
		}
	}

	public void ballhitbat()
	{
		islbyceChance=false;
	}


	IEnumerator applylegbyefn()
	{
		// No leg bye is signalled after a stumping started (lbrunout) or after the bat was hit
		// (islbyceChance false). cancelrun skips only the umpire signal. Every path clears legbye
		// and returns to DelayBallEnd_fn.
		if(!lbrunout)
		{
			if(islbyceChance)
			{
			if(!cancelrun)
			{
				if(Controller)
				{
					Controller.SendMessage("ExtraCall", "lb");
					Controller.SendMessage("storeUmpireAnim", "legbyes");
					Controller.SendMessage("callumpireAnim");
				}
				GameObject.Find("gamezoomcam").GetComponent<Camera>().enabled=false;
				GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=true;
				
				yield return new WaitForSeconds(3.8f);
				
				GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=false;
			}

			legbye=false;
			cancelrun=false;
			gameObject.SendMessage("DelayBallEnd_fn");
			}
			else
			{
				legbye=false;
				gameObject.SendMessage("DelayBallEnd_fn");
			}
		}
		else
		{
			legbye=false;
			gameObject.SendMessage("DelayBallEnd_fn");
		}
	}

	IEnumerator applywide()
	{
		Controller.SendMessage("ExtraCall","wd");
		GameObject.Find("gamezoomcam").GetComponent<Camera>().enabled=false;
		GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=true;
		
		// The free-hit variant plays for 4.8 s instead of 2.8 s.
		if(PlayerPrefs.GetString("freehit")=="true")
		{
			Controller.SendMessage("storeUmpireAnim", "widefreehit");
			Controller.SendMessage("callumpireAnim");
			yield return new WaitForSeconds(4.8f);
		}
		else
		{
			Controller.SendMessage("storeUmpireAnim", "wide2");
			Controller.SendMessage("callumpireAnim");
			yield return new WaitForSeconds(2.8f);
		}
		GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=false;
		wide=false;
		gameObject.SendMessage("DelayBallEnd_fn");
	}

	
	IEnumerator applyoball()
	{
		// Controller is looked up again when it is not yet set, since bwlertowktnb can send
		// applyoball without Start having assigned it.
		if(!Controller)
		{
			Controller=GameObject.Find(PlayerPrefs.GetString("currentControl"));
		}
		Controller.SendMessage("ExtraCall","nb");
		Controller.SendMessage("blockReset_noball", true);
		GameObject.Find("gamezoomcam").GetComponent<Camera>().enabled=false;
		GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=true;
		
		Controller.SendMessage("storeUmpireAnim", "noballfreehit");
		Controller.SendMessage("callumpireAnim");
		yield return new WaitForSeconds(5f);
		GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=false;
		noball=false;
		gameObject.SendMessage("DelayBallEnd_fn");
	}


	IEnumerator notoutcall()
	{
		// Does nothing unless a leg bye is pending, which notoutshow guarantees when it sets
		// notout. It shows not out, then 2 s later the leg byes. When the bat was hit, no legbyes
		// animation is stored before the second umpire call.
		if(legbye)
		{
		GameObject.Find("gamezoomcam").GetComponent<Camera>().enabled=false;
		GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=true;
		
		Controller.SendMessage("storeUmpireAnim", "notout");
		Controller.SendMessage("callumpireAnim");
		
		yield return new WaitForSeconds(2f);
		
		if(!bathit)
		{
			Controller.SendMessage("storeUmpireAnim", "legbyes");
		}
		Controller.SendMessage("ExtraCall", "lb");
		Controller.SendMessage("callumpireAnim");

		GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=false;
		notout=false;
		legbye=false;
		
		gameObject.SendMessage("DelayBallEnd_fn");
			}
	}

	void legbye_start()
	{
		legbye=true;
	}
	void wide_start()
	{
		wide=true;
		if(GameObject.Find("Spheres(Clone)"))
		{
			GameObject.Find("Spheres(Clone)").SendMessage("Widefour_enablefn");
		}
	}
	void noballcall()
	{
		noball=true;
		if(GameObject.Find("Spheres(Clone)"))
		{
			GameObject.Find("Spheres(Clone)").SendMessage("Noballfour_enablefn");
		}
	}

	void notoutshow()
	{
		
		// With a leg bye pending, the not-out waits in DelayBallEnd_fn for notoutcall. Otherwise
		// it is shown at once.
		if(legbye)
		{
			notout=true;
		}
	
		if(!legbye)
		gameObject.SendMessage("notouttrue");

	}

	void Cancelruncheck()
	{
		cancelrun=true;
	}

	/// <summary>
	/// Holds the walkout, switches to the umpire camera and signals not out. About 2.05 s later it
	/// releases the walkout and sends EndOfNotOut, without returning to DelayBallEnd_fn.
	/// </summary>
	IEnumerator notouttrue()
	{
		Controller.SendMessage("stopsimlatewalkout",true);
		
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=true;
		GameObject.Find("Main Camera").GetComponent<Camera>().enabled=false;
		GameObject.Find("gamezoomcam").GetComponent<Camera>().enabled=false;
		
		yield return new WaitForSeconds(0.01f);
		
		Controller.SendMessage("storeUmpireAnim", "notout");
		Controller.SendMessage("callumpireAnim");
		
		yield return new WaitForSeconds(1.3f);
		
		yield return new WaitForSeconds(0.75f);
		
		Controller.SendMessage("stopsimlatewalkout",false);
		notout=false;
		legbye=false;
		
		Controller.SendMessage("EndOfNotOut");
	}
	void bathitted()
	{
		bathit=true;
	}

	IEnumerator sounddelay()
	{
		yield return new WaitForSeconds(2.5f);
		Sound_Obj.SendMessage("runoutFn");
	}

	void Manualkeeperapeal()
	{
		gameObject.SendMessage("manap");
	}
	
	/// <summary>
	/// Follows the same timed not-out sequence as notouttrue, with 0.1 s and 3.05 s waits, and ends
	/// without sending EndOfNotOut.
	/// </summary>
	IEnumerator manap()
	{
		Controller.SendMessage("stopsimlatewalkout",true);
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("umpireCamera").GetComponent<Camera>().enabled=true;
		GameObject.Find("Main Camera").GetComponent<Camera>().enabled=false;
		GameObject.Find("gamezoomcam").GetComponent<Camera>().enabled=false;
		
		yield return new WaitForSeconds(0.1f);
		
		Controller.SendMessage("storeUmpireAnim", "notout");
		Controller.SendMessage("callumpireAnim");
		
		yield return new WaitForSeconds(1.3f);
		yield return new WaitForSeconds(1.75f);
		Controller.SendMessage("stopsimlatewalkout",false);
		notout=false;
		legbye=false;
		
	}
}
