/*
 * Drives one fielder, or the bowler when the object is named "Bowl", through a delivery's
 * fielding: chasing the ball, collecting or catching it, throwing it back and celebrating. Start
 * caches child hand-ball objects and scene objects. FixedUpdate then reads the Animator's current
 * state every physics step and, together with the string fields fielder_State and escapeWord,
 * moves and turns the fielder and releases the ball. Other scripts drive it through
 * SetFielderActive, CatchOrNot and triggertochangeanim, and through OnTriggerEnter, which hands
 * off to checkFielderState. Coroutines are started by name through SendMessage, which Unity runs
 * as coroutines.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


public class FielderControlScript : fieldermovementSpeed
{
	/// <summary>
	/// True while this fielder is chasing or handling the ball. It is set by SetFielderActive and
	/// by a successful catch in triggertochangeanim, and gates OnTriggerEnter and the main chase
	/// block in FixedUpdate.
	/// </summary>
	public bool fielderStatus;
	private bool catchStatus;
	private string playerName=string.Empty;
	private string playerFieldPos=string.Empty;
	/// <summary>
	/// String state read by FixedUpdate. Values seen here include "none", "run", "idle", "comein",
	/// "Action", "catch_normal", "collect_ball" and "movetoChear". Several are locked against
	/// SetFielderActive overwriting them.
	/// </summary>
	public string fielder_State="none";
	private bool noballyes;
	private GameObject ball;
	private Animator Anim;
	private float lookxpos;
	private float lookzpos;
	private float ballxpos;
	private float ballzpos;
	private float distDeff;
	/// <summary>
	/// When non-empty, this overrides fielder_State on every step of the chase block, and it is
	/// pushed into the Animator from the run, idle_field or catch_normal states. The throw release
	/// clears it.
	/// </summary>
	public string escapeWord=string.Empty;
	private GameObject Fielder_Ball;
	private GameObject Fielder_BallL;
	private GameObject FielderTime_Ball;
	private GameObject Fielderthrowtime_Ballpos;
	/// <summary>
	/// Position names that getFielderType and moveToCatch compare against an incoming value to set
	/// the Animator's "slip" float to 1 or 2.
	/// </summary>
	private string[] slipArray=new string[]{"Fast_LegSlip",
		"Fast_slip1st_Option1_A",
		"Fast_slip2nd",
		"Fast_slip3rd",
		"Fast_slip4th",
		"Fast_slip5th",
		"Fast_slip6th",
		"Fast_slip7th",
		"Fast_slip8th",
		"Fast_slip9th",
		"spin_legSlip1",
		"spin_legSlip2",
		"spin_slip1st",
		"spin_slip2nd",
		"spin_slip3nd"};
	/// <summary>
	/// Zone name from the latest triggertochangeanim call that got past its no-ball check. The
	/// long-dive zones raise the miss chance in OnTriggerEnter and pick dive direction and blend
	/// values.
	/// </summary>
	private string current_col_point=string.Empty;
	/// <summary>
	/// Remaining sideways dive budget, spent at 0.2 per step in FixedUpdate. Any step with
	/// dive_Option at 0 resets it to 2.2, so a dive usually lasts about 11 steps of 0.05 units
	/// each.
	/// </summary>
	private float dive_dist=5.2f;
	/// <summary>
	/// Stays true unless the saved ground type matches an entry in groundnames. When it is false,
	/// the bowler can hand the ball run over to bowlertoWK.
	/// </summary>
	private bool divground=true;
	private string[] groundnames=new string[]{
		"perth",
		"adelaide",
		"sydney",
		"brisbane",
		"sydney city",
		"melbourne",
		"melbourne city",
		"hobart",
		"chennai",
		"delhi",
		"punjab",
		"kolkata",
		"mumbai",
		"rajasthan",
		"bangalore",
		"hyderabad",
		"old_trafford_stadium",
		"lordsground",
		"trentbridge_stadium",
		"general"
	};
	private string profile_id = string.Empty;
	void Start () {
		// Key prefix for per-profile preferences such as "typeofground".
		profile_id = PlayerPrefs.GetString ("Profile_id");
		// animationArray, ydiff and ydiff_min form parallel height bands for checkFielderState,
		// with exclusive bounds. A ball at y=1.2 gives catch_normal (0.65288 to 3.97258), y=0.3
		// gives collect_ball (-1.65288 to 0.65288), and exactly 0.65288 matches neither.
		animationArray=new string[]{"catch_normal",
			"collect_ball"};
		
		ydiff=new float[]{3.97258f,
			0.65288f};
		ydiff_min=new float[]{0.65288f,
			-1.65288f};
		// Looks up the hand-held and timing balls and the throw hand bone by exact child name. A
		// child named "Fielder_ball" must exist, because later lines use Fielder_Ball
		// unconditionally.
		Transform[] trs=gameObject.GetComponentsInChildren<Transform>();
		for(int i=0;i<trs.Length;i++)
		{
			if(trs[i].gameObject.name=="Fielder_ball")
			{
				trs[i].gameObject.GetComponent<Renderer>().enabled=false;
				Fielder_Ball=trs[i].gameObject;
			}
			if(trs[i].gameObject.name=="fieldtimeball")
			{
				FielderTime_Ball=trs[i].gameObject;
			}
			if(trs[i].gameObject.name=="Fielder_ball_l")
			{
				trs[i].gameObject.GetComponent<Renderer>().enabled=false;
				Fielder_BallL=trs[i].gameObject;
			}
			if(trs[i].gameObject.name=="mixamorig:RightHandMiddle4")
			{
				Fielderthrowtime_Ballpos=trs[i].gameObject;
			}
		}
		Fielder_Ball.GetComponent<Renderer>().enabled=false;
		gameObject.transform.GetComponent<Collider> ().enabled = true;
		// Random.Range(int,int) excludes 300, and the division is integer division, so the random
		// part is 0, 1 or 2. For example, a draw of 250 gives 8.2+2=10.2 before the extra from
		// addAditionalSpeed.
		move_Speed=8.2f+((UnityEngine.Random.Range(0,300))/100)+addAditionalSpeed ();
		if(!isStopLookOther)
		{
			gameObject.transform.LookAt(new Vector3(0,0,0));
		}
		// Starts the GobacktoStump coroutine, which sets backtoStump after one second.
		gameObject.SendMessage ("GobacktoStump");
		// Makes the body's BoxCollider a trigger so contact with the ball arrives through
		// OnTriggerEnter rather than as a physical collision.
		gameObject.GetComponent<Rigidbody> ().GetComponent<BoxCollider> ().isTrigger=true;
		if(GameObject.Find("Wicket Keeper"))
			Keeper=GameObject.Find("Wicket Keeper");
		
		// Control is the object named by the "currentControl" preference. Most match-flow messages
		// in this class are sent to it.
		Control=GameObject.Find (PlayerPrefs.GetString ("currentControl"));
		Sound_Obj=GameObject.Find ("Sound_Obj");
		// Runs the bowler handoff decision two seconds after start.
		gameObject.SendMessage ("trytoChangeWK");
		// For the bowler only, bowlerside is switched off and back on, and the keeper is told to
		// move.
		if(gameObject.name=="Bowl")
		{
			if(GameObject.Find("bowlerside"))
			{
				GameObject bowlerSide=GameObject.Find("bowlerside");
				bowlerSide.SetActive(false);
				bowlerSide.SetActive(true);
			}
			Keeper.GetComponent<keeperanim>().MoveKeeper(true);
		}
		Anim=GetComponent<Animator>();
		
		
	}
	/// <summary>
	/// After two seconds, a bowler who is not yet fielding either replaces this component with
	/// bowlertoWK to take the ball to the keeper, or is left to walk back to the stumps. The ball
	/// counts as in the bowler's box when x is between -10.0 and 10.80 and z is between -4.5 and
	/// 4.5. A ball there makes the bowler active instead.
	/// </summary>
	IEnumerator trytoChangeWK()
	{
		yield return new WaitForSeconds(2.0f);
		if(gameObject.name=="Bowl" && !(fielderStatus))
		{
			changeAnim("bowler_idle");
			for(int i=0;i<groundnames.Length;i++)
			{
				if(groundnames[i]==PlayerPrefs.GetString(profile_id+"typeofground"))
				{
					divground=false;
				}
			}
			if(!ball)
				ball=GameObject.Find ("Spheres(Clone)");
			if(ball)
			if((ball.transform.position.x<10.80f && ball.transform.position.x>-10.0f) && (ball.transform.position.z<4.5f && ball.transform.position.z>-4.5f) && !ballinbowlerplace)
			{
				ballinbowlerplace=true;
				SetFielderActive(true);
			}
			if(!divground && !bowlerStopWk_act && fielder_State!="collect_ball" && escapeWord!="collect_ball" && !ballinbowlerplace)
			{
				Fielder_Ball.GetComponent<Renderer>().enabled=true;
				gameObject.AddComponent<bowlertoWK>();
				gameObject.GetComponent<bowlertoWK>().Start_movement(ball);
				// Removing this component ends all of its FixedUpdate and trigger handling on this
				// object; bowlertoWK takes over.
				Destroy(gameObject.GetComponent<FielderControlScript>());
			}
			else
			{
				backtoStump=true;
				fielderStatus=false;
			}
		}
	}
	/// <summary>
	/// Stores the display name used in FielderNames_collectBall messages. It also marks slip
	/// positions, which enables the second catch branch of triggertochangeanim until
	/// changeAnim("run") clears the flag.
	/// </summary>
	public void setFielderName(string val=null)
	{
		playerName=val;
		string[] slipPositions=new string[]{
			"spin_slip1st",
			"spin_legSlip1",
			"spin_legSlip2",
			"spin_slip1st",
			"spin_slip2nd",
			"spin_slip3nd",
			"Fast_LegSlip",
			"Fast_slip1st_Option1_A",
			"Fast_slip2nd",
			"Fast_slip3rd",
			"Fast_slip4th",
			"Fast_slip5th",
			"Fast_slip6th",
			"Fast_slip7th",
			"Fast_slip8th",
			"Fast_slip9th"
		};
		for(int i=0;i<slipPositions.Length;i++)
		{
			if(gameObject.name==slipPositions[i])
			{
				isSlipChk=true;
				break;
			}
		}
	}
	public void setFielderPos(string val)
	{
		playerFieldPos=val;
	}
	/// <summary>
	/// Sets a slower speed and steps backwards at 20 units per second for this frame only.
	/// </summary>
	public void moveSlow()
	{
		move_Speed=5.0f;
		transform.Translate(Vector3.back*20.0f*Time.deltaTime);
	}
	IEnumerator GobacktoStump()
	{
		yield return new WaitForSeconds(1.0f);
		backtoStump=true;
	}
	private string[] animationArray;
	private float[] ydiff;
	private float[] ydiff_min;
	/// <summary>
	/// Step countdown between re-aims at the predicted point while running; it is reloaded to 4.
	/// </summary>
	private int lookdelay;
	private bool backtoStump;
	private bool onetimeballgetpos;
	/// <summary>
	/// When true, most LookAt calls are skipped, so the fielder keeps facing the keeper or the
	/// throw target chosen earlier.
	/// </summary>
	private bool isStopLookOther;
	public void change_idle_Animation(int val)
	{
		if(!Anim)
			Anim=gameObject.GetComponent<Animator>();
		
		// The integer Range excludes the upper bound, so idl is 1 to 4, or 3 to 4 when val is
		// positive. The bowler always gets blend 0.
		int idl=UnityEngine.Random.Range(1, 5);
		if(val>0)
			idl=UnityEngine.Random.Range(3, 5);
		if(gameObject.name!="Bowl")
			Anim.SetFloat("idle_blend", idl);
		else
			Anim.SetFloat("idle_blend", 0.0f);
		
	}
	
	public void playerMoveAnim(string val)
	{
		fielder_State="comein";
		changeAnim(val);
	}
	public void startWalk()
	{
		isWalkState=true;
	}
	bool isstopall;
	public void fielderstopallactivity()
	{
		isstopall=true;
	}
	void FixedUpdate()
	{
		// After fielderstopallactivity, the fielder only turns to the ball and drops to idle once.
		// The NullReferenceException path returns while no ball object has been found yet.
		if(isstopall)
		{
			if(!ball)
				ball=GameObject.Find ("Spheres(Clone)");
			try
			{
				gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
			}
			catch(NullReferenceException)
			{
				return;
			}
			if(!isIdleChange)
			{
			changeAnim("idle");
				isIdleChange=true;
			}
			return;
		}
		isIdleChange=false;
		// A ball inside the bowler's box is remembered in ballinbowlerplace. If it is visible, the
		// bowler becomes active to field it.
		if(ball)
		if((ball.transform.position.x<10.80f && ball.transform.position.x>-10.0f) && (ball.transform.position.z<4.5f && ball.transform.position.z>-4.5f))
		{
			ballinbowlerplace=true;
			if(gameObject.name=="Bowl" && ball.GetComponent<Renderer>().enabled)
				SetFielderActive(true);
		}
		// For everyone except the bowler, a ball within the narrower pitch strip (|z| below 2.5)
		// stops the whole update for this step.
		if(ball && gameObject.name!="Bowl")
		if((ball.transform.position.x<10.80f && ball.transform.position.x>-10.0f) && (ball.transform.position.z<2.5f && ball.transform.position.z>-2.5f))
			return;
		
		// The dive slide only runs in the three dive-capable states and only after 10% of the
		// clip, moving sideways in the dive_Option direction.
		if(dive_Option!=0)
		{
			if(Anim.GetCurrentAnimatorStateInfo(0).IsName("slip catch1")
			   || Anim.GetCurrentAnimatorStateInfo(0).IsName("collect_ball")
			   || Anim.GetCurrentAnimatorStateInfo(0).IsName("missfield"))
			{
				if(Anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.1f)
				{
					gameObject.transform.Translate(new Vector3(dive_Option*0.05f, 0, 0));
					dive_dist-=0.2f;
					if(dive_dist<=0.0f)
						dive_Option=0;
				}
			}
		}
		else
			dive_dist=2.2f;
		// Inactive or idle fielders keep turning towards the visible ball, flattened to ground
		// height.
		if(ball!=null)
		if(!fielderStatus || Anim.GetCurrentAnimatorStateInfo(0).IsName("idle_field"))
		if(ball.GetComponent<Renderer>().enabled)
			gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
		// Once the celebration ball is shown, it rises 0.2 units every physics step.
		if(chearball)
		{
			chearball.transform.position=new Vector3(chearball.transform.position.x, chearball.transform.position.y+0.2f, chearball.transform.position.z);
		}
		if(Anim.GetCurrentAnimatorStateInfo(0).IsName("throwend_field"))
		{
			// bowlerStopWk_act blocks the bowler's later handoff to bowlertoWK in trytoChangeWK.
			bowlerStopWk_act=true;
			Anim.SetBool("collect_ball", false);
		}
		if(Anim.GetCurrentAnimatorStateInfo(0).IsName("missfield"))
		{
			// During a misfield, facing is frozen until 90% of the clip, and then running resumes.
			if(Anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.9f)
			{
				isStopLookOther=false;
				changeAnim("run");
			}
			else
			{
				isStopLookOther=true;
			}
		}
		if(!isstopall)
		{
			if(!Anim.GetCurrentAnimatorStateInfo(0).IsName("run"))
			if(ball)
			if(!isStopLookOther)
			{
				if(gameObject.name=="Bowl" && fielderStatus)
					gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
				else if(gameObject.name!="Bowl")
				{
					
					gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
				}
			}
			// Renames the object to the position given to setFielderPos every step. The "Bowl" and
			// slip name checks that follow compare against that stored value.
			gameObject.name=playerFieldPos;
			// Slide-and-throw release: the hand ball is shown before 29% of the clip. Past 40%,
			// once per slide, the real ball is put 1 unit below the hand ball with gravity off,
			// made visible and passed on with FielderCatchUp.
			if(Anim.GetCurrentAnimatorStateInfo(0).IsName("slideandthrow"))
			{
				if(Anim.GetCurrentAnimatorStateInfo(0).normalizedTime<0.29f && !slideCollect_throw)
				{
					Fielder_Ball.GetComponent<Renderer>().enabled=true;
				}
				if(Anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.4f && !slideCollect_throw)
				{
					slideCollect_throw=true;
					scriptCallChk=true;
					escapeWord=string.Empty;
					Fielder_Ball.GetComponent<Renderer>().enabled=false;
					ball.GetComponent<Rigidbody>().useGravity=false;
					ball.GetComponent<Renderer>().enabled=true;
					ball.transform.position=Fielder_Ball.transform.position+new Vector3(0.0f, -1.0f, 0.0f);
					ball.SendMessage("FielderCatchUp", gameObject);
					ball.SendMessage("Force_Ball_Down");
					
					Keeper.SendMessage("through_show", true);
				}
			}
			if(Anim.GetCurrentAnimatorStateInfo(0).IsName("collect_throw"))
			{
				changeThrowType();
			}
			// Returning to "fielder idle" re-arms the one-time ball placement used by the
			// celebration state. Position spin_slip1st is also squared up to a fixed -95 degree
			// yaw.
			if(Anim.GetCurrentAnimatorStateInfo(0).IsName("fielder idle"))
			{
				onetimeballgetpos=false;
				if(gameObject.name=="spin_slip1st")
				{
					transform.eulerAngles=new Vector3(0.0f, -95.0f, 0.0f);
				}
			}
			if(Anim.GetCurrentAnimatorStateInfo(0).IsName("collect_stand"))
			{
				changeThrowType();
				// Past 20% of collect_stand, the timing ball is swapped for the hand ball.
				if(Anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.2f)
				{
					FielderTime_Ball.GetComponent<Renderer>().enabled=false;
					Fielder_Ball.GetComponent<Renderer>().enabled=true;
				}
			}
			// Come-in walk: the fielder heads towards the origin at 1.55 units per second until
			// 90% of the clip. It then settles to idle with slip blend 2 and turns to the ball.
			if(Anim.GetCurrentAnimatorStateInfo(0).IsName("fielder comein"))
			{
				if(!isStopLookOther)
				{
					gameObject.transform.LookAt(new Vector3(0,0,0));
				}
				if(Anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.9f)
				{
					Anim.SetFloat("slip", 2.0f);
					changeAnim("idle");
					fielder_State="idle";
					
					if(ball!=null && !isStopLookOther)
					{
						if(gameObject.name=="Bowl" && fielderStatus)
							gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
						else if(gameObject.name!="Bowl")
						{
							gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
						}
					}
				}
				else
				{
					if(gameObject.name=="spin_slip1st")
						gameObject.transform.Translate(Vector3.forward*Time.deltaTime*1.55F);
					else
						gameObject.transform.Translate(Vector3.forward*Time.deltaTime*1.55F);
				}
			}
			else if(Anim.GetCurrentAnimatorStateInfo(0).IsName("catchandchear_normal"))
			{
				if(ball!=null)
				{
					if(!isStopLookOther)
					{
						transform.LookAt(Keeper.transform);
						isStopLookOther=true;
					}
					
					
					if(!ischarballshown && Anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.35f)
					{
						ischarballshown=true;
						chearball=GameObject.Find("chearball");
						chearball.transform.position=new Vector3(Fielder_Ball.transform.position.x, Fielder_Ball.transform.position.y+1.0f, Fielder_Ball.transform.position.z);
						Fielder_Ball.GetComponent<Renderer>().enabled=false;
					}
					// scriptCallChk is cleared by every changeAnim call, so each new animation
					// state allows one pass through these one-shot steps.
					if(!scriptCallChk && Anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.5f)
					{
						
						scriptCallChk=true;
						if(!onetimeballgetpos)
						{
							
							if(GameObject.Find("Spheres(Clone)") && Fielderthrowtime_Ballpos)
							{
								ball.transform.position=Fielderthrowtime_Ballpos.transform.position;
								ball.GetComponent<Rigidbody>().useGravity=true;
							}
							Control.SendMessage("LoadCutScene", "logoanim");
							onetimeballgetpos=true;
						}
						fielder_State="movetoChear";
						Control.SendMessage("ResetAll");
					}
					
				}
			}
			// Main chase block. It runs while active or while an escapeWord is pending, but not
			// while coming in or after a slip catch set catchChk.
			if((fielderStatus || escapeWord!=string.Empty) && fielder_State!="comein" && !catchChk)
			{
					if(escapeWord!=string.Empty)
					{
						fielder_State=escapeWord;
					}
					
					// Must run before the checks below, because it updates lookxpos and lookzpos
					// and stores the current ball x and z in ballxpos and ballzpos.
					setLookPossition();
					if(fielder_State!="none")
					{
						
						Vector3 dir;
						// The step is only nonzero in the run state, at move_Speed units per
						// second.
						if(Anim.GetCurrentAnimatorStateInfo(0).IsName("run"))
						{
							dir=Vector3.forward*Time.deltaTime*move_Speed;
						}
						else
						{
							dir=new Vector3(0,0,0);
						}
						if(!ball)
							ball=GameObject.Find ("Spheres(Clone)");
						if(!GameObject.Find ("Spheres(Clone)"))
						{
							return;
						}
						// If the ball closes or opens more this step than the fielder's own step
						// (for example 9.2*0.02=0.184) and is below 3 units, the target becomes
						// the ball's present spot just stored in ballxpos and ballzpos.
						float dist=Vector3.Distance(new Vector3(0, 0, 0), dir);
						if(distDeff<dist)
						{
							if(ball.transform.position.y<3.0f)
							{
								lookxpos=ballxpos;
								lookzpos=ballzpos;
							}
						}
						lookdelay--;
						// Inside a 1x1 box around the target while running, the fielder faces the
						// ball itself instead of the target.
						if(lookxpos<gameObject.transform.position.x+0.5f && lookxpos>gameObject.transform.position.x-0.5f &&
						   lookzpos<gameObject.transform.position.z+0.5f && lookzpos>gameObject.transform.position.z-0.5f &&
						   fielder_State=="run")
						{
							lookdelay=4;
							if(ball!=null && !isStopLookOther)
							{
								if(gameObject.name=="Bowl" && fielderStatus)
									gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
								else if(gameObject.name!="Bowl")
								{
									gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
								}
							}
							
						}
						// Re-aims at the predicted target every 4 steps while running.
						if(lookdelay<=0 && !catchChk && fielder_State=="run" && !isStopLookOther)
						{
							lookdelay=4;
							if(gameObject.name=="Bowl" && fielderStatus)
								gameObject.transform.LookAt(new Vector3(lookxpos, 0.0f, lookzpos));
							else if(gameObject.name!="Bowl")
							{
								gameObject.transform.LookAt(new Vector3(lookxpos, 0.0f, lookzpos));
							}
						}
						if(ball && Vector3.Distance(gameObject.transform.position, ball.transform.position)<0.1f && !isStopLookOther)
						{
							if(gameObject.name=="Bowl" && fielderStatus)
								gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
							else if(gameObject.name!="Bowl")
							{
								gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
							}
						}
						if(fielder_State=="run")
						{
							if(!(ball))
							{
								ball=GameObject.Find ("Spheres(Clone)");
							}
							
							// Control receives ActiveField on every running step.
							Control.SendMessage("ActiveField");
							if(gameObject.name=="Bowl" && fielderStatus)
							{
								changeAnim("run");
								gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
								gameObject.transform.Translate(dir*0.8f);
							}
							else if(gameObject.name!="Bowl")
							{
								// Non-bowlers stop, face the origin and idle in two cases. The
								// first is when the ball is airborne and the target is nearer than
								// one step. The second is when the fielder is over 84.5 and the
								// target over 85.5 from the origin. Otherwise they keep running.
								if((ball.transform.position.y>1.0f
									&& Vector3.Distance(gameObject.transform.position+dir, new Vector3(lookxpos, 0, lookzpos))<
									Vector3.Distance(dir, new Vector3(0, 0, 0))) ||
								   (Vector3.Distance(gameObject.transform.position, new Vector3(0, 0, 0))>84.5f &&
									Vector3.Distance(new Vector3(lookxpos, 0, lookzpos), new Vector3(0, 0, 0)) > 85.5f))
								{
									dir=new Vector3(0,0,0);
									gameObject.transform.LookAt(new Vector3(0, 0, 0));
									changeAnim("idle");
								}
								else
								{
									changeAnim("run");
								}
								gameObject.transform.Translate(dir);
							}
						}
						
						// Throw release: DeactivateField is sent once, the camera, umpire and ball
						// sound are locked, and the fielder faces the keeper once. At 70% of the
						// clip, the ball is released as in slide-and-throw.
						if(Anim.GetCurrentAnimatorStateInfo(0).IsName("collect_throw"))
						{
							if(!isDeactivatesend)
							{
								Control.SendMessage("DeactivateField", gameObject.name);
								isDeactivatesend=true;
							}
							
							GameObject.Find("gamezoomcam").SendMessage("fn_fovlock");
							GameObject.Find("Main Umpire").SendMessage("fieldersoundmode");
							ball.SendMessage("locksoundupdate");
							if(!isStopLookOther)
							{
								transform.LookAt(Keeper.transform);
								isStopLookOther=true;
							}
							
							
							changeThrowType();
							if(ball!=null)
							{
								if(Anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.7f && !scriptCallChk)
								{
									scriptCallChk=true;
									escapeWord=string.Empty;
									Fielder_Ball.GetComponent<Renderer>().enabled=false;
									ball.GetComponent<Rigidbody>().useGravity=false;
									ball.GetComponent<Renderer>().enabled=true;
									ball.transform.position=Fielder_Ball.transform.position+new Vector3(0.0f, -1.0f, 0.0f);
									ball.SendMessage("FielderCatchUp", gameObject);
									ball.SendMessage("Force_Ball_Down");
									
									Keeper.SendMessage("through_show", true);
								}
							}
						}
						if(Anim.GetCurrentAnimatorStateInfo(0).IsName("throwend_field"))
						{
							bowlerStopWk_act=true;
							changeAnim("idle");
						}
						
						// For a normal catch, the fielder faces the keeper once. At 10% of the
						// clip, the ball is asked once to check the catch against this fielder.
						if(fielder_State=="catch_normal")
						{
							if(!isStopLookOther)
							{
								transform.LookAt(Keeper.transform);
								isStopLookOther=true;
							}
							if(Anim.GetCurrentAnimatorStateInfo(0).IsName("catch_normal"))
							{
								if(Anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.1f && !scriptCallChk)
								{
									changeThrowType();
									scriptCallChk=true;
									ball.SendMessage("catchCheck_forfielder", gameObject);
									
								}
							}
						}
						
					}
					if(fielder_State=="movetoChear")
					{
						// Moves 5 units towards the keeper every physics step, independent of
						// deltaTime.
						transform.LookAt(Keeper.transform);
						gameObject.transform.Translate(Vector3.forward*5.0f);
					}
					if(escapeWord!=string.Empty)
					{
						if(Anim.GetCurrentAnimatorStateInfo(0).IsName("run") || Anim.GetCurrentAnimatorStateInfo(0).IsName("idle_field") || Anim.GetCurrentAnimatorStateInfo(0).IsName("catch_normal"))
						{
							changeAnim(escapeWord);
						}
					}
			}
			else
			{
				// After a slip catch, the ball is held still every step and receives
				// BoldDelayCall.
				if(catchChk)
				if(ball!=null)
				{
					ball.SendMessage("BoldDelayCall");
					ball.GetComponent<Rigidbody>().angularVelocity=new Vector3(0.0f, 0.0f, 0.0f);
					ball.GetComponent<Rigidbody>().velocity=new Vector3(0.0f, 0.0f, 0.0f);
				}
			}
			if(gameObject.name=="Bowl" && backtoStump && !fielderStatus)
			{
				
				
				bool iswalkable=false;
				// When the bowler is outside the |z| below 3.5 band, bowler_idle is forced.
				if(gameObject.transform.position.z<3.5f && gameObject.transform.position.z>-3.5f)
				{
					
				}
				else if(!fielderStatus)
				{
					changeAnim("bowler_idle");
				}
				if(!ball)
					ball=GameObject.Find ("Spheres(Clone)");
				if(gameObject.transform.position.x>-10.96778f && !fielderStatus  && iswalkable && !isStopLookOther)
				{
					gameObject.transform.LookAt(new Vector3(-10.96778f, 0.0f, gameObject.transform.position.z));
					if(isWalkState)
					{
						if(!Anim.GetCurrentAnimatorStateInfo(0).IsName("walk"))
							changeAnim("walk");
						gameObject.transform.position=new Vector3(gameObject.transform.position.x-0.06f, 0.0f, gameObject.transform.position.z);
					}
					else
					{
						if(!Anim.GetCurrentAnimatorStateInfo(0).IsName("bowler_run"))
							changeAnim("bowler_run");
						gameObject.transform.position=new Vector3(gameObject.transform.position.x-0.15f, 0.0f, gameObject.transform.position.z);
					}
				}
				else if(!fielderStatus)
				{
					// Near the pitch (|z| below 2), the bowler faces a visible ball and settles
					// into bowler_idle from the idle, run or walk states. A walk also turns him
					// back to the origin.
					if(gameObject.transform.position.z>-2.0f && gameObject.transform.position.z<2.0f)
					{
						if(ball!=null && ball.GetComponent<Renderer>().enabled)
						{
							gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
						}
						if(Anim.GetCurrentAnimatorStateInfo(0).IsName("fielder idle") || Anim.GetCurrentAnimatorStateInfo(0).IsName("idle_field") || Anim.GetCurrentAnimatorStateInfo(0).IsName("bowler_run"))
						{
							changeAnim("bowler_idle");
						}
						else
						{
							if(Anim.GetCurrentAnimatorStateInfo(0).IsName("walk"))
							{
								changeAnim("bowler_idle");
								gameObject.transform.LookAt(new Vector3(0.0f, 0.0f, 0.0f));
							}
						}
					}
					else
					{
						changeAnim("bowler_idle");
					}
				}
			}
		}
		else
		{
			if(ball!=null && !isStopLookOther)
			{
				gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
			}
			
			if(gameObject.name=="Bowl")
			{
				changeAnim("bowler_idle");
				// Same ground check and bowlertoWK handoff as trytoChangeWK, without the
				// bowlerStopWk_act condition.
				for(int i=0;i<groundnames.Length;i++)
				{
					if(groundnames[i]==PlayerPrefs.GetString(profile_id+"typeofground"))
					{
						divground=false;
					}
				}
				if(!divground && fielder_State!="collect_ball" && escapeWord!="collect_ball" && !ballinbowlerplace)
				{
					Fielder_Ball.GetComponent<Renderer>().enabled=true;
					gameObject.AddComponent<bowlertoWK>();
					gameObject.GetComponent<bowlertoWK>().Start_movement(ball);
					Destroy(gameObject.GetComponent<FielderControlScript>());
				}
				else
				{
					backtoStump=true;
					fielderStatus=false;
				}
			}
			else
			{
				changeAnim("idle");
			}
		}
	}
	/// <summary>
	/// Called when the ball reaches the fielder. It picks the first height band from Start's tables
	/// that holds the ball's y, sets fielder_State and escapeWord, and chooses the collect blend.
	/// With no matching band, nothing changes here.
	/// </summary>
	private void checkFielderState()
	{
		for(int i=0;i<animationArray.Length;i++)
		{
			if(ydiff[i]>ball.transform.position.y)
			{
				if(ydiff_min[i]<ball.transform.position.y)
				{
					fielder_State=animationArray[i];
					escapeWord=fielder_State;
					if(fielder_State=="collect_ball")
					{
						bowlerStopWk_act=true;
						Keeper.SendMessage("MoveKeeper", false);
						changeThrowType();
						Control.SendMessage("stopCollectBall");
						if(!isDeactivatesend)
						{
							Control.SendMessage("fielderStopAllActivity", gameObject.name);
							isDeactivatesend=true;
						}
					}
					Anim.SetFloat("slip", 0.0f);
					// Long dives to the left or right set the dive direction and blends 3 and 2.
					// Any other zone uses the plain collect blend 1.
					if(current_col_point=="slip_left_long")
					{
						dive_Option=-1;
						Anim.SetFloat("collect_anim", 3.0f);
						add_throwblend=2;
					}
					else if(current_col_point=="slip_right_long")
					{
						dive_Option=1;
						Anim.SetFloat("collect_anim", 2.0f);
						Fielder_Ball.GetComponent<Renderer>().enabled=true;
						add_throwblend=1;
					}
					else
					{
						Anim.SetFloat("collect_anim", 1.0f);
						add_throwblend=0;
					}
					// Throws go to whichever is nearer, the keeper or the object found as "Bowl".
					// A ball 45 to 78 units from the keeper (or 45 to 75 from the bowler), and not
					// closer than the fielder, selects the slide blend 4 and faces the ball.
					if(Vector3.Distance(gameObject.transform.position, Keeper.transform.position)<=
					   Vector3.Distance(gameObject.transform.position, GameObject.Find("Bowl").transform.position))
					{
						transform.LookAt(Keeper.transform);
						isStopLookOther=true;
						if(Vector3.Distance(ball.transform.position, Keeper.transform.position)>45.0f &&
						   Vector3.Distance(ball.transform.position, Keeper.transform.position)<78.0f &&
						   Vector3.Distance(ball.transform.position, Keeper.transform.position) >
						   Vector3.Distance(gameObject.transform.position, Keeper.transform.position)-0.2f                             )
						{
							transform.LookAt(new Vector3(ball.transform.position.x, transform.position.y, ball.transform.position.z));
							add_throwblend=4;
							Anim.SetFloat("collect_anim", 4.0f);
						}
					}
					else
					{
						transform.LookAt(GameObject.Find("Bowl").transform.position);
						isStopLookOther=true;
						if(Vector3.Distance(ball.transform.position, GameObject.Find("Bowl").transform.position)>45.0f &&
						   Vector3.Distance(ball.transform.position, GameObject.Find("Bowl").transform.position)<75.0f &&
						   Vector3.Distance(ball.transform.position, GameObject.Find("Bowl").transform.position) >
						   Vector3.Distance(gameObject.transform.position, GameObject.Find("Bowl").transform.position)-0.2f                             )
						{
							transform.LookAt(new Vector3(ball.transform.position.x, transform.position.y, ball.transform.position.z));
							add_throwblend=4;
							Anim.SetFloat("collect_anim", 4.0f);
						}
					}
					// A ball nearer the origin than the fielder sets blend 3, overriding both the
					// side choice and the slide value.
					if(Vector3.Distance(ball.transform.position, new Vector3(0,0,0))<Vector3.Distance(gameObject.transform.position, new Vector3(0,0,0)))
					{
						add_throwblend=3;
					}
					if(add_throwblend>3)
					{
						add_throwblend=0;
					}
					if(add_throwblend<4)
						changeAnim("collect_ball");
					else
					{
						escapeWord="slide_collect";
						changeAnim("slide_collect");
					}
					
					break;
				}
			}
		}
	}
	private int add_throwblend=0;
	private bool missField;
	private bool slideCollect_throw;
	private GameObject Keeper;
	private GameObject Control;
	private GameObject Sound_Obj;
	private int dive_Option=0;
	private bool bowlerStopWk_act;
	private bool isSlipChk;
	private bool ballinbowlerplace;
	private bool isIdleChange;
	private bool nextstart;
	/// <summary>
	/// Chooses the throw by ball-to-keeper distance: over 32 is long (curve 1.4, throwdist 1), over
	/// 18 is mid (curve 1.2, static, throwdist 3) and otherwise short (throwdist 2). For example,
	/// 25 units gives 3. It is called on every step of the collect states, so these messages
	/// repeat.
	/// </summary>
	public void changeThrowType()
	{
		/* Collect Stand ball animation Functionality */
		if(PlayerPrefs.GetString("currentControl")=="autosimulator")
			GameObject.Find(PlayerPrefs.GetString("currentControl")).GetComponent<Batsmancontrol_opp>().changeFielderthrowstate(true);
		
		// Unity's object-to-bool conversion makes this return while no ball object exists in the
		// scene.
		if(GameObject.Find("Spheres(Clone)")==false)
		{
			return;
		}
		// Also blocks catches in triggertochangeanim until catchanimReset clears the flag.
		isCatchAnimPlayed=true;
		ball.SendMessage("desableCatch");
		float type=0;
		if(Vector3.Distance(ball.transform.position, Keeper.transform.position)>32.0f)
		{
			ball.SendMessage("curveValue", 1.4f);
			ball.SendMessage("staticthrowState", false);
			Anim.SetFloat("throwdist", 1.0f);
			type=1.0f;
		}
		else if(Vector3.Distance(ball.transform.position, Keeper.transform.position)>18.0f)
		{
			ball.SendMessage("curveValue", 1.2f);
			ball.SendMessage("staticthrowState", true);
			Anim.SetFloat("throwdist", 3.0f);
			type=3.0f;
		}
		else
		{
			ball.SendMessage("curveValue", 1.2f);
			ball.SendMessage("staticthrowState", false);
			Anim.SetFloat("throwdist", 2.0f);
			type=2.0f;
		}
		// throw_start_blend takes the distance type only when a collect blend was set; otherwise
		// it is 0.
		if(add_throwblend!=0)
		{
			Anim.SetFloat("throw_start_blend", type);
		}
		else
			Anim.SetFloat("throw_start_blend", (float)add_throwblend);
		
		ball.SendMessage("ThrowEnabled", true);
		GameObject.Find("CameraMover").SendMessage("camStartLook");
	}
	public void getFielderType(string val)
	{
		if(!Anim)
			Anim=gameObject.GetComponent<Animator>();
		for(int i=0;i<slipArray.Length;i++)
		{
			if(slipArray[i]==val)
			{
				Anim.SetFloat("slip", 1.0f);
			}
		}
	}
	/// <summary>
	/// Needs Anim to have been fetched already; the other methods look it up lazily.
	/// </summary>
	public void moveToCatch(string val)
	{
		for(int i=0;i<slipArray.Length;i++)
		{
			if(slipArray[i]==val)
			{
				Anim.SetFloat("slip", 2.0f);
			}
		}
	}
	/// <summary>
	/// A caught ball starts the catch celebration, with the field voice only on the first stop-all.
	/// A missed catch sets escapeWord to collect_ball, which FixedUpdate copies into fielder_State
	/// and the Animator.
	/// </summary>
	public void CatchOrNot(bool val)
	{
		catchStatus=val;
		if(catchStatus)
		{
			Control.SendMessage("canvas_active_state", false);
			escapeWord="continueChear";
			if(!isDeactivatesend)
			{
				Control.SendMessage("fielderStopAllActivity", gameObject.name);
				isDeactivatesend=true;
				Sound_Obj.SendMessage("krishVoice", "field");
			}
			gameObject.SendMessage("seleberation");
			Sound_Obj.SendMessage("krishVoice", "catch");
		}
		else
		{
			escapeWord="collect_ball";
			ball.SendMessage("lockheadinjury");
			Sound_Obj.SendMessage("krishVoice", "field");
		}
	}
	public void SetBallObject(GameObject val)
	{
		ball=val;
	}
	public void SetFielderActive(bool val)
	{
		if(!Anim)
			Anim=GetComponent<Animator>();
		
		// A bowler with the visible ball in his own box ignores deactivation.
		if(ball && gameObject.name=="Bowl" && ball.GetComponent<Renderer>().enabled && ballinbowlerplace && !val)
		{
			return;
		}
		fielderStatus=val;
		if(!Keeper)
			Keeper=GameObject.Find("Wicket Keeper");
		if(gameObject.name=="Bowl" && !val)
		{
			changeAnim("idle");
		}
		// After a successful catch, or while catching, collecting or celebrating, fielder_State is
		// kept. Otherwise activation starts a run and deactivation returns to idle, facing the
		// ball.
		if(!iscatchSuccess && fielder_State!="catch_normal" && fielder_State!="collect_ball"  && fielder_State!="continueChear" && fielder_State!="slipcatch")
		{
			
			if(val)
			{
				fielder_State="run";
			}
			else
			{
				fielder_State="idle";
				Anim.SetFloat("slip", 0.0f);
				changeAnim("idle");
				if(ball!=null && !isStopLookOther)
				{
					if(gameObject.name=="Bowl")
						gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
					else if(gameObject.name!="Bowl")
					{
						
						gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0.0f, ball.transform.position.z));
					}
				}
			}
		}
		
		
		
	}
	private bool catchChk;
	/// <summary>
	/// Acts only when the active fielder touches an object named like the ball and has not
	/// misfielded. Long dive zones draw 0 to 9, so 7 of 10 contacts are taken and 3 are misses.
	/// Other zones always take the ball.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(ball!=null && fielderStatus && !isstopall)
		{
			{
				if(other.gameObject.name==ball.name && !missField)
				{
					int fielder_Missval=0;
					if(current_col_point=="slip_left_long" || current_col_point=="slip_right_long")
					{
						fielder_Missval=UnityEngine.Random.Range(0, 10);
					}
					if(fielder_Missval<7)
					{
						ball.GetComponent<Rigidbody>().angularVelocity=new Vector3(0.0f, 0.0f, 0.0f);
						ball.GetComponent<Rigidbody>().velocity=new Vector3(0.0f, 0.0f, 0.0f);
						if(other.gameObject.name==ball.name && fielder_State!="collect_ball" && fielder_State!="catch_normal" && !catchChk)
						{
							Keeper.SendMessage("MoveKeeper", false);
							// "Action" stays in place if checkFielderState finds no height band
							// for the ball.
							fielder_State="Action";
							ball.GetComponent<Renderer>().enabled=false;
							Fielder_Ball.GetComponent<Renderer>().enabled=true;
							checkFielderState();
							ball.SendMessage("ThrowEnabled", true);
							GameObject.Find("CameraMover").SendMessage("camStopLook");
							Control.SendMessage("FielderNames_collectBall", playerName);
						}
						else
						{
							// Contact during an existing catch or collect is reported to Control
							// instead.
							Control.SendMessage("fielderCollictionChk", gameObject);
						}
					}
					else
					{
						callmissfield();
					}
				}
			}
		}
	}
	/// <summary>
	/// missField is never cleared in this class, so later contacts and catches are ignored.
	/// current_anim is set directly, which makes a following changeAnim("missfield") do nothing.
	/// </summary>
	private void callmissfield()
	{
		missField=true;
		if(current_col_point=="slip_left_long")
		{
			Anim.SetFloat("missAnimval", 0.0f);
			dive_Option=1;
		}
		else if(current_col_point=="slip_right_long")
		{
			Anim.SetFloat("missAnimval", 1.0f);
			dive_Option=-1;
		}
		current_anim="missfield";
		Anim.SetBool("missfield", true);
	}
	/// <summary>
	/// Sets the running target. On the first call (both stored coordinates 0) it only records the
	/// ball and leaves the target at the origin.
	/// </summary>
	void setLookPossition()
	{
		if(ball!=null)
		{
			lookxpos=0f;
			lookzpos=0f;
			if(ballxpos!=0f || ballzpos!=0f)
			{
				float lastBallDist=Vector3.Distance(gameObject.transform.position, new Vector3(ballxpos, 0, ballzpos));
				float ballDist=Vector3.Distance(gameObject.transform.position, new Vector3(ball.transform.position.x, 0, ball.transform.position.z));
				distDeff=lastBallDist-ballDist;
				if(distDeff<0f)
					distDeff=distDeff*-1;
				
				// Predicts where the ball will be: distDeff is how far the ball moved this step
				// toward or away from the fielder, so diff scales the ball's last step into a
				// lead. Example: ballDist=20 and distDeff=0.5 give diff=1.0085*20/0.5=40.34 steps ahead.
				// A distDeff of zero yields an infinite diff; the fallback below replaces it.
				float diff=(1.0085f*ballDist)/distDeff;
				// The lead multiplier grows with the fielder's distance from the origin. Airborne
				// balls use 1.0585, 1.0285 or 1.0085. Ground balls use 1.0285 or 1.0088, or 0
				// beyond 70 units, which makes the target the ball's current spot.
				if(ball.transform.position.y>1.0f)
				{
					if(Vector3.Distance(gameObject.transform.position, new Vector3(0, 0, 0))>50.0f)
					{
						diff=(1.0585f*ballDist)/distDeff;
					}
					else if(Vector3.Distance(gameObject.transform.position, new Vector3(0, 0, 0))>35.0f)
					{
						diff=(1.0285f*ballDist)/distDeff;
					}
					else
					diff=(1.0085f*ballDist)/distDeff;
				}
				else
				{
					if(Vector3.Distance(gameObject.transform.position, new Vector3(0, 0, 0))>70.0f)
					{
						diff=0.0f;
					}
					else
					if(Vector3.Distance(gameObject.transform.position, new Vector3(0, 0, 0))>50.0f)
					{
						diff=(1.0285f*ballDist)/distDeff;
					}
					else
					diff=(1.0088f*ballDist)/distDeff;
				}
				// High balls get 20% more lead for fielders within 75 units of the origin.
				if(ball.transform.position.y>3.0f && Vector3.Distance(gameObject.transform.position, new Vector3(0, 0, 0))<75.0f)
				{
					diff*=1.2f;
				}
				// Extrapolates the ball's last x/z step. For example, a move from (10, 20) to
				// (10.5, 20.2) with diff 4 gives a target of (12.5, 21.0).
				lookxpos=ball.transform.position.x+diff*(ball.transform.position.x-ballxpos);
				lookzpos=ball.transform.position.z+diff*(ball.transform.position.z-ballzpos);
				// When the ball barely moves relative to the fielder, any ball, and a low ball more
				// than 75 units from the keeper, is chased at its current spot rather than a
				// predicted one.
				if(distDeff<0.2f || Vector3.Distance(ball.transform.position, Keeper.transform.position)>75.0f)
				{
					if(ball.transform.position.y<1.0f || distDeff<0.2f)
					{
						lookxpos=ball.transform.position.x;
						lookzpos=ball.transform.position.z;
					}
				}
				
			}
			ballxpos=ball.transform.position.x;
			ballzpos=ball.transform.position.z;
		}
	}
	private float move_Speed;
	private bool scriptCallChk=false;
	private bool isWalkState=false;
	private bool isDeactivatesend;
	private string current_anim=string.Empty;
	/// <summary>
	/// Ignores a repeat of the current name. Otherwise it clears the listed Animator bools and sets
	/// only val, keeping "comein" when switching to starttofield, and clears scriptCallChk for the
	/// new state's one-shot steps. isDeactivatesend is never cleared in this class, so the stop-all
	/// message is sent at most once per component.
	/// </summary>
	public void changeAnim(string val)
	{
		
		if(current_anim!=val)
		{
			if(!Anim)
				Anim=gameObject.GetComponent<Animator>();
			current_anim=val;
			
			scriptCallChk=false;
			Anim.SetBool("run", false);
			Anim.SetBool("idle", false);
			Anim.SetBool("catch_normal", false);
			Anim.SetBool("collect_ball", false);
			Anim.SetBool("slide_collect", false);
			Anim.SetBool("missfield", false);
			
			Anim.SetBool("continueChear", false);
			Anim.SetBool("slipcatch", false);
			Anim.SetBool("bowler_idle", false);
			Anim.SetBool("walk", false);
			Anim.SetBool("bowler_run", false);
			if(val!="starttofield")
				Anim.SetBool("comein", false);
			Anim.SetBool("starttofield", false);
			Anim.SetBool(val, true);
			if(val=="run")
			{
				isSlipChk=false;
			}
			
			if(val=="catch_normal" || val=="slipcatch" || val=="collect_ball")
			{
				if(!isDeactivatesend)
				{
					Control.SendMessage("fielderStopAllActivity", gameObject.name);
					isDeactivatesend=true;
				}
			}
		}
	}
	/// <summary>
	/// On a fair ball, it plays the catch effect, records a catch wicket, zooms the main camera to
	/// 8.5 degrees and swaps the striker after 0.4 s. On a no-ball, it plays the crowd audio, shows
	/// the umpire's no-ball signal after 1.4 s and resets 3 s later.
	/// </summary>
	IEnumerator seleberation()
	{
		if(!noballyes)
		{
			
			Sound_Obj.SendMessage("PlayEffect", "catch");
			
			Keeper.SendMessage("stopChear");
			
			Control.SendMessage("setWicketType", "catch");
			GameObject.Find("CameraMover").SendMessage("camStopLook");
			GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView=
				8.50f;
			yield return new WaitForSeconds(0.4F);
			Control.SendMessage("ChangeBatsman", "striker");
		}
		if(noballyes)
		{
			GameObject.Find("Player celebration").GetComponent<AudioSource>().Play();
			GameObject.Find("CameraMover").SendMessage("camStopLook");
			GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView=
				8.50f;
			yield return new WaitForSeconds(1.4F);
			
			Control.SendMessage("storeUmpireAnim", "noball");
			Control.SendMessage("callumpireAnim");
			yield return new WaitForSeconds(3.0f);
			Control.SendMessage("ResetAll");
		}
		
		
	}
	private bool iscatchSuccess;
	public void BallcatchStatus(bool val)
	{
		catchStatus=val;
	}
	private bool ischarballshown;
	private GameObject chearball;
	private bool isCatchAnimPlayed=false;
	/// <summary>
	/// Clears nextstart after 0.02 s, so a fresh triggertochangeanim call can again be considered.
	/// </summary>
	IEnumerator readytonextcollect()
	{
		yield return new WaitForSeconds(0.02f);
		nextstart=false;
	}
	public void readytocollectBall()
	{
		changeAnim("idle");
		
	}
	/// <summary>
	/// Maps a catch-zone name to a "slip" blend value and plays a slip catch, or a misfield for 3
	/// of 10 long dives. The first branch runs when catchStatus is set and the second when this is
	/// a slip position. For example, "slip_right_long" gives blend 9 and dive direction -1.
	/// </summary>
	public void triggertochangeanim(string val)
	{
		int animval=1;
		int fielder_Missval=0;
		if(val=="slip_left_long" || val=="slip_right_long")
		{
			fielder_Missval=UnityEngine.Random.Range(0, 10);
		}
		// With a no-ball or free hit active, nothing happens, and current_col_point is not updated
		// either.
		if(PlayerPrefs.GetString("noballcontrol")=="true" || PlayerPrefs.GetString("freehit")=="true")
		{
			return;
		}
		if(catchStatus && !nextstart && !isstopall && !isCatchAnimPlayed && !missField)
		{
			dive_Option=0;
			isSlipChk=false;
			switch(val)
			{
			case "slip_down":
				animval=6;
				break;
			case "slip_middle":
				animval=8;
				break;
			case "slip_up":
				animval=2;
				break;
			case "slip_left_down":
				animval=1;
				break;
			case "slip_left_middle":
				animval=4;
				break;
			case "slip_right_middle":
				animval=8;
				break;
			case "slip_right_down":
				animval=1;
				break;
			case "slip_right_up":
				animval=3;
				break;
			case "slip_left_up":
				animval=7;
				break;
			case "slip_left_long":
				animval=5;
				dive_Option=1;
				break;
			case "slip_right_long":
				animval=9;
				dive_Option=-1;
				break;
			case "jump_up":
				animval=11;
				break;
			default:
				animval=8;
				break;				
			}
			if(fielder_Missval<7)
			{
				isCatchAnimPlayed=true;
				nextstart=true;
				iscatchSuccess=true;
				fielderStatus=true;
				gameObject.SendMessage("readytonextcollect");
				Control.SendMessage("fielderStopAllActivity", gameObject.name);
				Control.SendMessage("canvas_active_state", false);
				if(!ball)
					ball=GameObject.Find ("Spheres(Clone)");
				if(ball)
				{
					ball.SendMessage("TrainrendOn_off", false);
					
					ball.GetComponent<Renderer>().enabled=false;
					Fielder_Ball.GetComponent<Renderer>().enabled=true;
					ball.GetComponent<Rigidbody>().isKinematic=true;
				}
				Anim.SetFloat("slip", (float)animval);
				Anim.SetBool("isOut", true);
				changeAnim("slipcatch");
				
				
				catchChk=true;
				Control.SendMessage("FielderNames_collectBall", playerName);
				gameObject.SendMessage("seleberation");
				transform.LookAt(Keeper.transform);
				isStopLookOther=true;
				gameObject.SendMessage("catchanimReset");
				
				
				if(val=="slip_left_long" || val=="slip_right_long")
				{
					Sound_Obj.GetComponent<Sound_Play>().CaughtToughFn();
				}
				else
				{
					Sound_Obj.GetComponent<Sound_Play>().CaughtEasyFn();
				}
			}
			else
			{
				callmissfield();
			}
		}
		
		else if(isSlipChk && !nextstart && !isstopall && !isCatchAnimPlayed & !missField)
		{
			dive_Option=0;
			switch(val)
			{
			case "slip_down":
				animval=6;
				break;
			case "slip_middle":
				animval=8;
				break;
			case "slip_up":
				animval=2;
				break;
			case "slip_left_down":
				animval=1;
				break;
			case "slip_left_middle":
				animval=4;
				break;
			case "slip_right_middle":
				animval=8;
				break;
			case "slip_right_down":
				animval=1;
				break;
			case "slip_right_up":
				animval=3;
				break;
			case "slip_left_up":
				animval=7;
				break;
			case "slip_left_long":
				animval=5;
				dive_Option=1;
				break;
			case "slip_right_long":
				animval=9;
				dive_Option=-1;
				break;
			case "jump_up":
				animval=11;
				break;	
			default:
				animval=8;
				break;				
			}
			// The slip-position branch sends an empty fielder name, leaves the ball non-kinematic,
			// stops the camera directly and resets the scene after 0.5 s.
			if(fielder_Missval<7)
			{
				isCatchAnimPlayed=true;
				nextstart=true;
				iscatchSuccess=true;
				fielderStatus=true;
				gameObject.SendMessage("readytonextcollect");
				Control.SendMessage("fielderStopAllActivity", string.Empty);
				Control.SendMessage("canvas_active_state", false);
				if(ball)
				{
					ball.SendMessage("TrainrendOn_off", false);
					ball.GetComponent<Renderer>().enabled=false;
					Fielder_Ball.GetComponent<Renderer>().enabled=true;
				}
				else if(GameObject.Find ("Spheres(Clone)"))
				{
					ball=GameObject.Find ("Spheres(Clone)");
					ball.SendMessage("TrainrendOn_off", false);
					ball.GetComponent<Renderer>().enabled=false;
					Fielder_Ball.GetComponent<Renderer>().enabled=true;
				}
				Anim.SetFloat("slip", (float)animval);
				Anim.SetBool("isSlipCollect", true);
				changeAnim("slipcatch");
				GameObject.Find("CameraMover").GetComponent<camtransing>().camStopLook();
				isStopLookOther=true;
				gameObject.SendMessage("resetAllScene");
			}
			else
			{
				callmissfield();
			}
			
		}
		
		// Recorded after the decision, so OnTriggerEnter and checkFielderState see this zone on
		// later contacts.
		current_col_point=val;
	}
	IEnumerator resetAllScene()
	{
		yield return new WaitForSeconds(0.5f);
		Control.SendMessage("ResetAll");
	}
	IEnumerator catchanimReset()
	{
		yield return new WaitForSeconds(1.5f);
		
		isCatchAnimPlayed=false;
	}
	/// <summary>
	/// Moves the fielder to the origin, swaps in the appeal Animator controller loaded from
	/// Resources, points CameraMover at him and resets the scene after three seconds.
	/// </summary>
	public void callappleAnimation()
	{
		gameObject.transform.position=new Vector3(0, 0, 0);
		RuntimeAnimatorController runctrl=Resources.Load("Controllers/cutscene/appleControl") as RuntimeAnimatorController;
		gameObject.GetComponent<Animator>().runtimeAnimatorController=runctrl;
		GameObject.Find("CameraMover").transform.LookAt(gameObject.transform);
		gameObject.SendMessage("waitforappeal");
	}
	IEnumerator waitforappeal()
	{
		yield return new WaitForSeconds(3);
		Control.SendMessage("ResetAll");
	}
	/// <summary>
	/// Private, so it is reachable only through SendMessage. The stored flag selects the no-ball
	/// path in seleberation.
	/// </summary>
	private void fielderNoballreceiver(bool isNoball)
	{
		noballyes=isNoball;
	}
}
