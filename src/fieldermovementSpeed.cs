using UnityEngine;

public class fieldermovementSpeed : MonoBehaviour
{
	
	string profile_id_mov=string.Empty;
	

	/* note for additional movement speed of player for tournaments attempt */
	public float addAditionalSpeed ()
	{
		
		profile_id_mov = PlayerPrefs.GetString ("Profile_id");
		
		float additionalSpeed = 0.0f;
		// The key is the profile id followed by "currentTurnament"; a missing key gives an empty
		// string and so 0.
		string getCurrentTourney = PlayerPrefs.GetString (profile_id_mov + "currentTurnament");

		// Any name not listed, including unknown tournaments, falls through with 0.
		switch (getCurrentTourney) {

			/* ipl intl fielding speed */
				case "ipl" :
						        additionalSpeed = 1.6f;
								break;
		
			/* aus big bash intl fielding speed */
				case "aus_league" :
						        additionalSpeed = 1.6f;
								break;
				
				
			/*Sandbox*/
				case "training" :
						        additionalSpeed = 0f;
								break;
				
			/* division3 speed */
				 case "Div3Tur1":
				 case "Div3nockout":
				 case "Div3grouptour":
				 case "under19div3":
				 case "Div3grouptour2tm":
								additionalSpeed = 0f;
								break;
						
						
				/* div3 u19 wt20 and wt50 */
				 case "div3u19wct20":
				 case "div3u19wct50":
				 		        additionalSpeed = 1.2f;
								break;
						
						
			/* div2 speed */
				 case "Div2Tur1":
				 case "Div2nockout":
				 case "Div2grouptour":
				 case "Div2grouptour2tm":
						        additionalSpeed = 0.6f;
								break;
						
						
				/* div2 u19 wt20 and wt50 */
				 case "div2u19wct20":
				 case "div2u19wct50":
						        additionalSpeed = 1.2f;
								break;
						
			/* div1 speed */
				 case "Div1Tur1":
				 case "Div1nockout":
				 case "Div1grouptour":
				 case "Div1grouptour2tm":
						        additionalSpeed = 1f;
								break;
						
						
				/* div1 u19 wt20 and wt50 */
				 case "div1u19wct20":
				 case "div1u19wct50":
						        additionalSpeed = 1.2f;
								break;

		/* league and national match fielding speed more*/
		
			/* leagaue tournamnet speed*/
					case "leaguematch":
				 case "leaugematch":
						
						        additionalSpeed = 1.2f;
								break;
						
						
			/* stateManagameent speed*/
					case "stateknock":
							case "stateoneandone":
							case "state2Group":
							case "statetriserius":

						       additionalSpeed = 1.2f;
								break;
						
				/* t20 wt20 and ODI worlcup speed*/
							case "stateworldcupt20":
							case "stateworldcupt50":
								additionalSpeed = 1.2f;
								break;
			
			/* National management speed*/
			case "nationlevelknock":
			
					case "nationleaugematch":
					
					case "nationoneandone" :
					case "nationoneandone1" :
					case "nationoneandone2" :
					case "nationoneandone3" :
					case "nationoneandone4" :
					case "nationoneandone5" :
					case "nationoneandone6" :
					case "nationoneandone7" :
					
					case "nationtriserius" :
					
					/* t20 wt20 and ODI worlcup speed*/
					 case "nationworldcupt20" :
					 case "nationworldcupt50" :
					
					additionalSpeed = 1.3f;
					break;
		
		}
		
		
		return additionalSpeed;
	}
	
	
}
