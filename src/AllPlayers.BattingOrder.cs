/*
 * Builds the batting order and the matching bowling arrays for a team, and puts the user's profile
 * player into his own team's lineup. getBatsmanList rotates the order once and then applies the
 * user's slot, and getBatsmanHand applies the same slot test to the hand array. The other getters
 * lower-case and map their arrays in place and return the shared arrays themselves, so callers see
 * each other's changes.
 */
using UnityEngine;
using System;

public partial class AllPlayers : AllTeam{

	/// <summary>
	/// Role label per lineup slot, "Batsman" or "All-Rounder" for the user's slot, kept
	/// index-aligned with batsmanNames.
	/// </summary>
	private string[] allrounderList;
	/// <summary>
	/// Display text per slot, built for the user as hand, "  arm  ", then style.
	/// </summary>
	private string[] bowlerStyle_selection;
	private string current_team_name;

	private string[] ipl_captons =  new string[]{"MS Dhoni","Virat Kohli","Gautam Gambhir","Suresh Raina","Zaheer Khan","David Warner","RG Sharma","Ravindra Jadeja","AB de Villiers","Kumar Sangakkara","Brendon McCullum"};
	
	private string[] ipl_wk = new string[]{"Dhinesh Karthik","Naman Ojha","Wridhiman Saha","Manish Pandey","Parthiv Patel","Tillakaratne Dilshan","Robin Uthappa"};

	private string profile_id_allPlayer;

	/// <summary>
	/// The rotation runs once per instance, but the user-slot replacement below runs on every call.
	/// All six arrays need at least 11 entries.
	/// </summary>
	public string[] getBatsmanList()
	{
		if(!isArrange_batsman)
			{
				isArrange_batsman = true;


			
				// The int overload excludes the upper bound, so rand is always 5.
				int rand = UnityEngine.Random.Range(5, 6);
				
				//rotation
				string tempBat = batsmanNames[10];
				string tempBatHand = batsmanHand[10];
				string tempBowStyle = BowlerStyle[10];
				string tempBowHand = BowlerHand[10];
				string temp_allrounderList = allrounderList[10];
				string temp_bowlerstyleselection = bowlerStyle_selection[10]; 
				// Moves slot 10 into slot 5 and shifts 5..9 down one: names A,B,C,D,E,F at 5..10
				// become F,A,B,C,D,E, and wk_pos becomes 5.
				for (int i =10; i>rand; i--)
				{
					
					batsmanNames[i] = batsmanNames[i-1];
					batsmanHand[i] = batsmanHand[i-1];
					BowlerStyle[i] = BowlerStyle[i-1];
					BowlerHand[i] = BowlerHand[i-1];
					allrounderList[i] = allrounderList[i-1];
					bowlerStyle_selection[i] = bowlerStyle_selection[i-1];
				}
				

				batsmanNames[rand] = tempBat;
				batsmanHand[rand] = tempBatHand;
				BowlerStyle[rand] = tempBowStyle;
				BowlerHand[rand] = tempBowHand;
				allrounderList[rand] = temp_allrounderList;
				bowlerStyle_selection[rand] = temp_bowlerstyleselection; 
				
				wk_pos = rand;

			}


		// The challenge branch sets only the name. Otherwise the user needs a playing place under
		// 10, no drop count for the current "mid", and a slot under 8, so slot+1 stays within the
		// array.
		if(current_team_name == PlayerPrefs.GetString("myTeam"))
		{
			if(PlayerPrefs.GetString(profile_id_allPlayer+"currentresultsetprefab") == "sachinchallenge")
			{
				batsmanNames[PlayerPrefs.GetInt("user_bat_id_challange")] = "Sachin";
			
			}
			else
			{
				if(PlayerPrefs.GetInt(profile_id_allPlayer+"myplayingplace") < 10 && PlayerPrefs.GetInt(profile_id_allPlayer+"dropcount"+PlayerPrefs.GetInt("mid")) <= 0 && PlayerPrefs.GetInt("user_bat_id") < (8))
				{
					string temp_name_save = batsmanNames[PlayerPrefs.GetInt("user_bat_id")];

					string temp_batting_save = batsmanHand[PlayerPrefs.GetInt("user_bat_id")];
					string temp_bowlingstyle_save = BowlerStyle[PlayerPrefs.GetInt("user_bat_id")];
					string temp_bowlinghand_save = BowlerHand[PlayerPrefs.GetInt("user_bat_id")];
					string temp_allround_save = allrounderList[PlayerPrefs.GetInt("user_bat_id")];
					string temp_bowlingstyle_selection_save = bowlerStyle_selection[PlayerPrefs.GetInt("user_bat_id")];
					//name
					batsmanNames[PlayerPrefs.GetInt("user_bat_id")] = PlayerPrefs.GetString(profile_id_allPlayer+"player_Name");

					//bowling style
					if(PlayerPrefs.GetString(profile_id_allPlayer+"myBowlingStyle")==string.Empty){
						BowlerStyle[PlayerPrefs.GetInt("user_bat_id")] = "no";
					}else{
						BowlerStyle[PlayerPrefs.GetInt("user_bat_id")] = PlayerPrefs.GetString(profile_id_allPlayer+"myBowlingStyle");}

					// Records the user's slot as his bowling slot as well.
					PlayerPrefs.SetInt("user_bowl_id",PlayerPrefs.GetInt("user_bat_id"));

					//hand
					BowlerHand[PlayerPrefs.GetInt("user_bat_id")] = PlayerPrefs.GetString(profile_id_allPlayer+"myBowlingHand");
					
					if(PlayerPrefs.GetString(profile_id_allPlayer+"myBowlingStyle")==string.Empty || PlayerPrefs.GetString(profile_id_allPlayer+"myBowlingStyle") =="no"){
						allrounderList[PlayerPrefs.GetInt("user_bat_id")] = "Batsman";
					}else{
						allrounderList[PlayerPrefs.GetInt("user_bat_id")] = "All-Rounder";
					}
					bowlerStyle_selection[PlayerPrefs.GetInt("user_bat_id")] = PlayerPrefs.GetString(profile_id_allPlayer+"myBowlingHand")+"  arm  "+PlayerPrefs.GetString(profile_id_allPlayer+"myBowlingStyle");


				
					// Loops over the 7 keeper names, so only the first 7 captain names are checked
					// too. A displaced keeper or captain overwrites the next slot, and any other
					// displaced player leaves the lineup.
					for (int i =0; i< ipl_wk.Length; i++)
					{
						if(temp_name_save == ipl_wk[i] || temp_name_save == ipl_captons[i])
						{
							batsmanNames[PlayerPrefs.GetInt("user_bat_id")+1] = temp_name_save;
							batsmanHand[PlayerPrefs.GetInt("user_bat_id")+1] = temp_batting_save;
							BowlerStyle[PlayerPrefs.GetInt("user_bat_id")+1] = temp_bowlingstyle_save;
							BowlerHand[PlayerPrefs.GetInt("user_bat_id")+1] = temp_bowlinghand_save;
							allrounderList[PlayerPrefs.GetInt("user_bat_id")+1] = temp_allround_save;
							bowlerStyle_selection[PlayerPrefs.GetInt("user_bat_id")+1] = temp_bowlingstyle_selection_save;

							break;
						}

					}

				}

			}

		}

		return batsmanNames;
	}
	public int getwkpos()
	{
		
		
		return wk_pos;

	}

	/// <summary>
	/// Call after getBatsmanList: the test below must match its choice of slot.
	/// </summary>
	public string[] getBatsmanHand()
	{

		if(current_team_name == PlayerPrefs.GetString("myTeam"))
			{
					if(PlayerPrefs.GetString(profile_id_allPlayer+"currentresultsetprefab") == "sachinchallenge")
					{
						batsmanHand[PlayerPrefs.GetInt("user_bat_id_challange")] = "right";
					
					}else{
						// The user's batting style goes to the slot getBatsmanList put his name in.
						if(PlayerPrefs.GetInt(profile_id_allPlayer+"myplayingplace") < 10 && PlayerPrefs.GetInt(profile_id_allPlayer+"dropcount"+PlayerPrefs.GetInt("mid")) <= 0 && PlayerPrefs.GetInt("user_bat_id") < (8))
						{
							batsmanHand[PlayerPrefs.GetInt("user_bat_id")] = PlayerPrefs.GetString(profile_id_allPlayer+"player_batting_style");
						}
					}
			}

		// Any value other than "right", including an empty one, becomes "left". Since the array
		// changes in place, later calls give the same result.
		for(int i =0; i<batsmanHand.Length; i++)
		{
			batsmanHand[i] = batsmanHand[i].ToLower();
			if(batsmanHand[i] != "right"){
				batsmanHand[i] = "left";}
		}
		return batsmanHand;
	}

	public string[] getBowlerList()
	{
		// Returns the batting array itself, so the bowling list follows every change to the
		// batting order.
		return batsmanNames;
	}

	public string[] getAllrounderList()
	{
		return allrounderList;
	}

	public string[] getBowlingStyle_selectionList()
	{
		return bowlerStyle_selection;
	}

	public string[] getBowlerStyle()
	{
		// Lower-cases in place and maps "wk" to "no" and "fast" to "medium", so later callers see
		// only the mapped values.
		for(int i =0; i<BowlerStyle.Length; i++)
		{
			BowlerStyle[i] = BowlerStyle[i].ToLower();
			if(BowlerStyle[i] == "wk"){
				BowlerStyle[i] = "no";}
			if(BowlerStyle[i] == "fast")
			{
				BowlerStyle[i] = "medium";
			}
		}
		return BowlerStyle;

	}

	public string[] getBowlerHand()
	{
		// Applies the same right-or-left normalisation as getBatsmanHand.
		for(int i =0; i<BowlerHand.Length; i++)
		{
			BowlerHand[i] = BowlerHand[i].ToLower();
			if(BowlerHand[i] != "right"){
				BowlerHand[i] = "left";}
		}
		return BowlerHand;

	}

	public string[] getBowlerColor()
	{

		return BowlerColor;

	}


}
