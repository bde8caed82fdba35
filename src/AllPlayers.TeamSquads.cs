/*
 * Points the seven shared squad fields, from batsmanNames to bowlerStyle_selection, at the
 * prebuilt arrays for the team called name, so code that reads those fields afterwards sees that
 * squad. The competition string stored under "playerCurrendStand_for_team" picks one branch, a
 * helper such as iplteam_id or stateTeamId_for_getplayer turns the name into an index, and a
 * switch on that index chooses the arrays. Most branches then replace BowlerColor with a fixed
 * eleven-entry array chosen through getPlayerColor_id. Two checks run last on every call: a team
 * named "Kenya" gets one fixed squad, and tutorial, sample-match or practice play resets colours
 * and can substitute one of two named squads.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class AllPlayers : AllTeam
{
    /// <summary>
    /// Returns nothing; its whole result is the set of fields it reassigns. Which arrays those
    /// fields end up pointing at depends on name and on several PlayerPrefs keys read here, so the
    /// same name can yield different squads under different competitions, user teams or profiles. A
    /// name that no helper maps to a handled index leaves some or all of the fields holding
    /// whatever an earlier call, or the class's own setup, put there, so callers should not assume
    /// every field changed.
    /// </summary>
    public void PlayerCurrendTeam_id(string name)
    {
        // The name is recorded before any lookup, so current_team_name changes on every call, even
        // when no branch below recognises the team and the squad fields keep an older team's
        // arrays.
        current_team_name = name;
        // The active profile id is read once and used as a prefix for the per-profile keys below.
        // With a stored id of "2", for example, the country is read from the key
        // "2player_Country". Unity's GetString returns an empty string for a missing key, so
        // without a stored id the keys are read unprefixed, as plain "player_Country".
        profile_id_allPlayer = PlayerPrefs.GetString("Profile_id");
        // Declared for the whole method but only given a value inside the ipl branch; no other
        // branch reads it, so it needs no initial value there.
        int squad_set;
        // The competition key carries no profile prefix, so one stored value serves every profile.
        // Each else-if test compares it exactly and case-sensitively; a value such as "IPL", an
        // unknown competition or an empty string matches no branch, and the squad fields stay as
        // they were apart from the Kenya and tutorial overrides near the end.
        if ((PlayerPrefs.GetString("playerCurrendStand_for_team") == "aus_league"))
        {
            int team_index;
            // aus_league_team_id maps the name to a slot that the switch handles from 0 to 8; each
            // slot loads one family of arrays whose members share a prefix, such as Perthscorchers
            // for slot 0.
            team_index = aus_league_team_id(name);
            // There is no default case, so an index outside 0 to 8 leaves all seven fields
            // unchanged. Every case here assigns BowlerColor from the team's own colour array, and
            // unlike the div, state, u19, country and nat_t20 branches no colour switch follows,
            // so these colours survive unless the Kenya or tutorial checks replace them.
            switch (team_index)
            {
                // Each field is set to an existing array, not a copy: C# array assignment shares
                // the reference, so writing into an element of batsmanNames later would also
                // change Perthscorchers_playernames and every other field or team that points at
                // the same array.
                case 0:
                    batsmanNames = Perthscorchers_playernames;
                    batsmanHand = Perthscorchers_playerHand;
                    // BowlerStyle is filled from the array suffixed _playerRes, while the
                    // separately named bowlStyle_selection array goes to bowlerStyle_selection two
                    // lines below; the two fields are kept apart in every branch of this method.
                    BowlerStyle = Perthscorchers_playerRes;
                    BowlerHand = Perthscorchers_playerBowl_hand;
                    BowlerColor = Perthscorchers_player_color;
                    // All seven fields are reassigned together in each case so that they describe
                    // the same team; leaving one out would let that field keep the previous team's
                    // array while the others switch.
                    allrounderList = Perthscorchers_allrounder;
                    bowlerStyle_selection = Perthscorchers_bowlStyle_selection;
                    break;
                case 1:
                    batsmanNames = Adelaidestrikers_playernames;
                    batsmanHand = Adelaidestrikers_playerHand;
                    BowlerStyle = Adelaidestrikers_playerRes;
                    BowlerHand = Adelaidestrikers_playerBowl_hand;
                    BowlerColor = Adelaidestrikers_player_color;
                    allrounderList = Adelaidestrikers_allrounder;
                    bowlerStyle_selection = Adelaidestrikers_bowlStyle_selection;
                    break;
                case 2:
                    batsmanNames = SydneyThunder_playernames;
                    batsmanHand = SydneyThunder_playerHand;
                    BowlerStyle = SydneyThunder_playerRes;
                    BowlerHand = SydneyThunder_playerBowl_hand;
                    BowlerColor = SydneyThunder_player_color;
                    allrounderList = SydneyThunder_allrounder;
                    bowlerStyle_selection = SydneyThunder_bowlStyle_selection;
                    break;
                case 3:
                    batsmanNames = BrisbaneHeat_playernames;
                    batsmanHand = BrisbaneHeat_playerHand;
                    BowlerStyle = BrisbaneHeat_playerRes;
                    BowlerHand = BrisbaneHeat_playerBowl_hand;
                    BowlerColor = BrisbaneHeat_player_color;
                    allrounderList = BrisbaneHeat_allrounder;
                    bowlerStyle_selection = BrisbaneHeat_bowlStyle_selection;
                    break;
                case 4:
                    batsmanNames = sydneysixers_playernames;
                    batsmanHand = sydneysixers_playerHand;
                    BowlerStyle = sydneysixers_playerRes;
                    BowlerHand = sydneysixers_playerBowl_hand;
                    BowlerColor = sydneysixers_player_color;
                    allrounderList = sydneysixers_allrounder;
                    bowlerStyle_selection = sydneysixers_bowlStyle_selection;
                    break;
                case 5:
                    batsmanNames = Melbournestars_playernames;
                    batsmanHand = Melbournestars_playerHand;
                    BowlerStyle = Melbournestars_playerRes;
                    BowlerHand = Melbournestars_playerBowl_hand;
                    BowlerColor = Melbournestars_player_color;
                    allrounderList = Melbournestars_allrounder;
                    bowlerStyle_selection = Melbournestars_bowlStyle_selection;
                    break;
                case 6:
                    batsmanNames = melbournerenegades_playernames;
                    batsmanHand = melbournerenegades_playerHand;
                    BowlerStyle = melbournerenegades_playerRes;
                    BowlerHand = melbournerenegades_playerBowl_hand;
                    BowlerColor = melbournerenegades_player_color;
                    allrounderList = melbournerenegades_allrounder;
                    bowlerStyle_selection = melbournerenegades_bowlStyle_selection;
                    break;
                case 7:
                    batsmanNames = hobarthurricanes_playernames;
                    batsmanHand = hobarthurricanes_playerHand;
                    BowlerStyle = hobarthurricanes_playerRes;
                    BowlerHand = hobarthurricanes_playerBowl_hand;
                    BowlerColor = hobarthurricanes_player_color;
                    allrounderList = hobarthurricanes_allrounder;
                    bowlerStyle_selection = hobarthurricanes_bowlStyle_selection;
                    break;
                // Slot 8 takes names, hands, styles, bowling hands and allrounders from the divt9
                // arrays, which the non-India div branch also loads for its index 8, and colours
                // and style labels from the chennai arrays, which the ipl branch also loads.
                // Editing any of those arrays therefore changes this team as well.
                case 8:
                    batsmanNames = divt9_playerNames;
                    batsmanHand = divt9_playerHand;
                    BowlerStyle = divt9_playerRes;
                    BowlerHand = divt9_playerBowl_hand;
                    BowlerColor = chennai_player_color;
                    allrounderList = divt9_allrounder;
                    bowlerStyle_selection = chennai_bowlStyle_selection;
                    break;
            }
        }
        else if ((PlayerPrefs.GetString("playerCurrendStand_for_team") == "ipl"))
        {
            // squad_set picks between the two IPL squad sets: 1 for the plain arrays, 2 for the "_F"
            // arrays.
            squad_set = 1;

            // The user's own team is read from "myTeam" and lowercased before comparing, so
            // "Pune", "PUNE" and "pune" all select the second set. Any other value, including an
            // empty one when the key is unset, keeps squad_set at 1. The choice depends on the
            // user's team, not on name: looking up a Delhi side gives the delhi_F arrays whenever
            // the user's team is gujarat or pune.
            if (PlayerPrefs.GetString("myTeam").ToLower() == "gujarat" || PlayerPrefs.GetString("myTeam").ToLower() == "pune")
            {
                // Setting 2 here is the only route to the _F arrays of the delhi, punjap,
                // kolkatha, mumbai, banglore and hyderabad slots below; the gujarat_F and pune_F
                // arrays are loaded whatever squad_set holds.
                squad_set = 2;
            }

            int team_index;
            // iplteam_id turns the name into a slot handled from 0 to 10; as in the aus_league
            // branch there is no default case, so any other value leaves the seven fields as they
            // were.
            team_index = iplteam_id(name);

            // Slots 0 to 7 test squad_set, slots 8 and 9 load a single set directly, and slot 10
            // borrows arrays shared with other competitions; within slots 0 to 7, squad_set holds
            // only 1 or 2, so one of the two inner branches always runs.
            switch (team_index)
            {
                case 0: // Chennai
                    // Both branches of this case assign the same chennai arrays, so squad_set makes no
                    // difference for this team.
                    if (squad_set == 1)
                    {
                        batsmanNames = chennai_playerNames;
                        batsmanHand = chennai_playerHand;
                        BowlerStyle = chennai_playerRes;
                        BowlerHand = chennai_playerBowl_hand;
                        BowlerColor = chennai_player_color;
                        bowlerStyle_selection = chennai_bowlStyle_selection;
                        allrounderList = chennai_allrounder;
                    }
                    else if (squad_set == 2)
                    {
                        batsmanNames = chennai_playerNames;
                        batsmanHand = chennai_playerHand;
                        BowlerStyle = chennai_playerRes;
                        BowlerHand = chennai_playerBowl_hand;
                        BowlerColor = chennai_player_color;
                        bowlerStyle_selection = chennai_bowlStyle_selection;
                        allrounderList = chennai_allrounder;
                    }
                    break;
                case 1: // Delhi
                    // Worked case: with myTeam "Gujarat", squad_set is 2 and a name mapping to
                    // slot 1 gets the delhi_F arrays; with myTeam "Mumbai" it stays 1 and the same
                    // name gets the plain delhi arrays.
                    if (squad_set == 1)
                    {
                        batsmanNames = delhi_playerNames;
                        batsmanHand = delhi_playerHand;
                        BowlerStyle = delhi_playerRes;
                        BowlerHand = delhi_playerBowl_hand;
                        BowlerColor = delhi_player_color;
                        allrounderList = delhi_allrounder;

                        bowlerStyle_selection = delhi_bowlStyle_selection;
                    }
                    else if (squad_set == 2)
                    {
                        batsmanNames = delhi_F_playerNames;
                        batsmanHand = delhi_F_playerHand;
                        BowlerStyle = delhi_F_playerRes;
                        BowlerHand = delhi_F_playerBowl_hand;
                        BowlerColor = delhi_F_player_color;
                        allrounderList = delhi_F_allrounder;
                        bowlerStyle_selection = delhi_F_bowlStyle_selection;
                    }
                    break;
                // The arrays for this slot are spelled punjap, and the _F style-label array has a
                // double underscore, punjap_F__bowlStyle_selection, while its other _F arrays use
                // a single one; both spellings have to match their declarations exactly.
                case 2: // Punjab
                    if (squad_set == 1)
                    {
                        batsmanNames = punjap_playerNames;
                        batsmanHand = punjap_playerHand;
                        BowlerStyle = punjap_playerRes;
                        BowlerHand = punjap_playerBowl_hand;
                        BowlerColor = punjap_player_color;
                        allrounderList = punjap_allrounder;
                        bowlerStyle_selection = punjap_bowlStyle_selection;
                    }
                    else if (squad_set == 2)
                    {
                        batsmanNames = punjap_F_playerNames;
                        batsmanHand = punjap_F_playerHand;
                        BowlerStyle = punjap_F_playerRes;
                        BowlerHand = punjap_F_playerBowl_hand;
                        BowlerColor = punjap_F_player_color;
                        allrounderList = punjap_F_allrounder;
                        bowlerStyle_selection = punjap_F__bowlStyle_selection;
                    }
                    break;
                case 3: //Kolkatha Knight Riders       

                    // Same two-way choice on squad_set as the Delhi slot, between the kolkatha and
                    // kolkatha_F families.
                    if (squad_set == 1)
                    {
                        batsmanNames = kolkatha_playerNames;
                        batsmanHand = kolkatha_playerHand;
                        BowlerStyle = kolkatha_playerRes;
                        BowlerHand = kolkatha_playerBowl_hand;
                        BowlerColor = kolkatha_player_color;
                        allrounderList = kolkatha_allrounder;
                        bowlerStyle_selection = kolkatha_bowlStyle_selection;

                    }
                    else if (squad_set == 2)
                    {
                        batsmanNames = kolkatha_F_playerNames;
                        batsmanHand = kolkatha_F_playerHand;
                        BowlerStyle = kolkatha_F_playerRes;
                        BowlerHand = kolkatha_F_playerBowl_hand;
                        BowlerColor = kolkatha_F_player_color;
                        allrounderList = kolkatha_F_allrounder;
                        bowlerStyle_selection = kolkatha_F_bowlStyle_selection;
                    }
                    break;

                case 4: // Mumbai Indians
                    // Same two-way choice on squad_set as the Delhi slot, between the mumbai and
                    // mumbai_F families.
                    if (squad_set == 1)
                    {
                        batsmanNames = mumbai_playerNames;
                        batsmanHand = mumbai_playerHand;
                        BowlerStyle = mumbai_playerRes;
                        BowlerHand = mumbai_playerBowl_hand;
                        BowlerColor = mumbai_player_color;
                        allrounderList = mumbai_allrounder;
                        bowlerStyle_selection = mumbai_bowlStyle_selection;
                    }
                    else if (squad_set == 2)
                    {
                        batsmanNames = mumbai_F_playerNames;
                        batsmanHand = mumbai_F_playerHand;
                        BowlerStyle = mumbai_F_playerRes;
                        BowlerHand = mumbai_F_playerBowl_hand;
                        BowlerColor = mumbai_F_player_color;
                        allrounderList = mumbai_F_allrounder;
                        bowlerStyle_selection = mumbai_F_bowlStyle_selection;
                    }
                    break;

                case 5: // Rajasthan Royals
                    // Both branches of this case assign the same rajastan arrays, so squad_set makes no
                    // difference for this team.
                    if (squad_set == 1)
                    {
                        batsmanNames = rajastan_playerNames;
                        batsmanHand = rajastan_playerHand;
                        BowlerStyle = rajastan_playerRes;
                        BowlerHand = rajastan_playerBowl_hand;
                        BowlerColor = rajastan_player_color;
                        allrounderList = rajastan_allrounder;
                        bowlerStyle_selection = rajastan_bowlStyle_selection;
                    }
                    else if (squad_set == 2)
                    {
                        batsmanNames = rajastan_playerNames;
                        batsmanHand = rajastan_playerHand;
                        BowlerStyle = rajastan_playerRes;
                        BowlerHand = rajastan_playerBowl_hand;
                        BowlerColor = rajastan_player_color;
                        allrounderList = rajastan_allrounder;
                        bowlerStyle_selection = rajastan_bowlStyle_selection;
                    }
                    break;
                case 6: // Royal Challengers Bangalore
                    // Same two-way choice on squad_set as the Delhi slot, between the banglore and
                    // banglore_F families.
                    if (squad_set == 1)
                    {
                        batsmanNames = banglore_playerNames;
                        batsmanHand = banglore_playerHand;
                        BowlerStyle = banglore_playerRes;
                        BowlerHand = banglore_playerBowl_hand;
                        BowlerColor = banglore_player_color;
                        allrounderList = banglore_allrounder;
                        bowlerStyle_selection = banglore_bowlStyle_selection;
                    }
                    else if (squad_set == 2)
                    {
                        batsmanNames = banglore_F_playerNames;
                        batsmanHand = banglore_F_playerHand;
                        BowlerStyle = banglore_F_playerRes;
                        BowlerHand = banglore_F_playerBowl_hand;
                        BowlerColor = banglore_F_player_color;
                        allrounderList = banglore_F_allrounder;
                        bowlerStyle_selection = banglore_F_bowlStyle_selection;
                    }
                    break;
                case 7: // Sunrisers Hyderabad
                    // Same two-way choice on squad_set as the Delhi slot, between the hyderabad
                    // and hyderabad_F families.
                    if (squad_set == 1)
                    {
                        batsmanNames = hyderabad_playerNames;
                        batsmanHand = hyderabad_playerHand;
                        BowlerStyle = hyderabad_playerRes;
                        BowlerHand = hyderabad_playerBowl_hand;
                        BowlerColor = hyderabad_player_color;
                        allrounderList = hyderabad_allrounder;
                        bowlerStyle_selection = hyderabad_bowlStyle_selection;
                    }
                    else if (squad_set == 2)
                    {
                        batsmanNames = hyderabad_F_playerNames;
                        batsmanHand = hyderabad_F_playerHand;
                        BowlerStyle = hyderabad_F_playerRes;
                        BowlerHand = hyderabad_F_playerBowl_hand;
                        BowlerColor = hyderabad_F_player_color;
                        allrounderList = hyderabad_F_allrounder;
                        bowlerStyle_selection = hyderabad_F_bowlStyle_selection;
                    }
                    break;
                // Gujarat and Pune have only "_F" arrays, and these cases ignore squad_set.
                case 8: // Gujarat Lions
                    // Because this case never tests squad_set, the gujarat_F arrays load even when
                    // myTeam is neither gujarat nor pune and squad_set is 1.
                    batsmanNames = gujarat_F_playerNames;
                    batsmanHand = gujarat_F_playerHand;
                    BowlerStyle = gujarat_F_playerRes;
                    BowlerHand = gujarat_F_playerBowl_hand;
                    BowlerColor = gujarat_F_player_color;
                    allrounderList = gujarat_F_allrounder;
                    bowlerStyle_selection = gujarat_F_bowlStyle_selection;

                    break;
                case 9: // Rising Pune Supergiants
                    batsmanNames = pune_F_playerNames;
                    batsmanHand = pune_F_playerHand;
                    BowlerStyle = pune_F_playerRes;
                    BowlerHand = pune_F_playerBowl_hand;
                    BowlerColor = pune_F_player_color;
                    allrounderList = pune_F_allrounder;
                    bowlerStyle_selection = pune_F_bowlStyle_selection;

                    break;

                // Slot 10 loads the same arrays as aus_league slot 8: divt9 for names, hands,
                // styles, bowling hands and allrounders, and chennai for colours and style labels.
                case 10:
                    batsmanNames = divt9_playerNames;
                    batsmanHand = divt9_playerHand;
                    BowlerStyle = divt9_playerRes;
                    BowlerHand = divt9_playerBowl_hand;
                    BowlerColor = chennai_player_color;
                    allrounderList = divt9_allrounder;
                    bowlerStyle_selection = chennai_bowlStyle_selection;

                    break;
            }
        }
        else if ((PlayerPrefs.GetString("playerCurrendStand_for_team") == "div"))
        {
            // The div branch picks between two parallel tables of thirty teams: the Idivt arrays
            // when the profile's stored country is exactly "India", and the divt arrays otherwise,
            // including when no country is stored and GetString returns an empty string.
            if ((PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == "India"))
            {
                int team_index;
                // Both halves use the same divTeamId index, so index n loads Idivt(n+1) or
                // divt(n+1); for example index 14 gives Idivt15 for an India profile and divt15
                // for any other.
                team_index = divTeamId(name);
                // No case in either table assigns BowlerColor; the colour switch after both tables
                // always replaces it. There is no default, so an index outside 0 to 29 keeps the
                // previous names, hands, styles, bowling hands, allrounders and style labels.
                switch (team_index)
                {
                    // Each India case sets six fields in the same order; index 0 is the first
                    // team, Idivt1, and the numbering runs one ahead of the index up to Idivt30 at
                    // index 29.
                    case 0:
                        batsmanNames = Idivt1_playerNames;
                        batsmanHand = Idivt1_playerHand;
                        BowlerStyle = Idivt1_playerRes;
                        BowlerHand = Idivt1_playerBowl_hand;

                        allrounderList = Idivt1_allrounder;
                        bowlerStyle_selection = Idivt1_bowlStyle_selection;
                        break;
                    case 1:
                        batsmanNames = Idivt2_playerNames;
                        batsmanHand = Idivt2_playerHand;
                        BowlerStyle = Idivt2_playerRes;
                        BowlerHand = Idivt2_playerBowl_hand;

                        allrounderList = Idivt2_allrounder;
                        bowlerStyle_selection = Idivt2_bowlStyle_selection;
                        break;
                    case 2:
                        batsmanNames = Idivt3_playerNames;
                        batsmanHand = Idivt3_playerHand;
                        BowlerStyle = Idivt3_playerRes;
                        BowlerHand = Idivt3_playerBowl_hand;

                        allrounderList = Idivt3_allrounder;
                        bowlerStyle_selection = Idivt3_bowlStyle_selection;
                        break;
                    case 3:
                        batsmanNames = Idivt4_playerNames;
                        batsmanHand = Idivt4_playerHand;
                        BowlerStyle = Idivt4_playerRes;
                        BowlerHand = Idivt4_playerBowl_hand;

                        allrounderList = Idivt4_allrounder;
                        bowlerStyle_selection = Idivt4_bowlStyle_selection;
                        break;
                    case 4:
                        batsmanNames = Idivt5_playerNames;
                        batsmanHand = Idivt5_playerHand;
                        BowlerStyle = Idivt5_playerRes;
                        BowlerHand = Idivt5_playerBowl_hand;

                        allrounderList = Idivt5_allrounder;
                        bowlerStyle_selection = Idivt5_bowlStyle_selection;
                        break;
                    case 5:
                        batsmanNames = Idivt6_playerNames;
                        batsmanHand = Idivt6_playerHand;
                        BowlerStyle = Idivt6_playerRes;
                        BowlerHand = Idivt6_playerBowl_hand;

                        allrounderList = Idivt6_allrounder;
                        bowlerStyle_selection = Idivt6_bowlStyle_selection;
                        break;
                    case 6:
                        batsmanNames = Idivt7_playerNames;
                        batsmanHand = Idivt7_playerHand;
                        BowlerStyle = Idivt7_playerRes;
                        BowlerHand = Idivt7_playerBowl_hand;

                        allrounderList = Idivt7_allrounder;
                        bowlerStyle_selection = Idivt7_bowlStyle_selection;
                        break;
                    case 7:
                        batsmanNames = Idivt8_playerNames;
                        batsmanHand = Idivt8_playerHand;
                        BowlerStyle = Idivt8_playerRes;
                        BowlerHand = Idivt8_playerBowl_hand;

                        allrounderList = Idivt8_allrounder;
                        bowlerStyle_selection = Idivt8_bowlStyle_selection;


                        break;
                    case 8:
                        batsmanNames = Idivt9_playerNames;
                        batsmanHand = Idivt9_playerHand;
                        BowlerStyle = Idivt9_playerRes;
                        BowlerHand = Idivt9_playerBowl_hand;

                        allrounderList = Idivt9_allrounder;
                        bowlerStyle_selection = Idivt9_bowlStyle_selection;

                        break;
                    case 9:
                        batsmanNames = Idivt10_playerNames;
                        batsmanHand = Idivt10_playerHand;
                        BowlerStyle = Idivt10_playerRes;
                        BowlerHand = Idivt10_playerBowl_hand;

                        allrounderList = Idivt10_allrounder;
                        bowlerStyle_selection = Idivt10_bowlStyle_selection;

                        break;
                    case 10:
                        batsmanNames = Idivt11_playerNames;
                        batsmanHand = Idivt11_playerHand;
                        BowlerStyle = Idivt11_playerRes;
                        BowlerHand = Idivt11_playerBowl_hand;

                        allrounderList = Idivt11_allrounder;
                        bowlerStyle_selection = Idivt11_bowlStyle_selection;

                        break;
                    case 11:
                        batsmanNames = Idivt12_playerNames;
                        batsmanHand = Idivt12_playerHand;
                        BowlerStyle = Idivt12_playerRes;
                        BowlerHand = Idivt12_playerBowl_hand;

                        allrounderList = Idivt12_allrounder;
                        bowlerStyle_selection = Idivt12_bowlStyle_selection;

                        break;
                    case 12:
                        batsmanNames = Idivt13_playerNames;
                        batsmanHand = Idivt13_playerHand;
                        BowlerStyle = Idivt13_playerRes;
                        BowlerHand = Idivt13_playerBowl_hand;

                        allrounderList = Idivt13_allrounder;
                        bowlerStyle_selection = Idivt13_bowlStyle_selection;

                        break;
                    case 13:
                        batsmanNames = Idivt14_playerNames;
                        batsmanHand = Idivt14_playerHand;
                        BowlerStyle = Idivt14_playerRes;
                        BowlerHand = Idivt14_playerBowl_hand;

                        allrounderList = Idivt14_allrounder;
                        bowlerStyle_selection = Idivt14_bowlStyle_selection;

                        break;
                    case 14:
                        batsmanNames = Idivt15_playerNames;
                        batsmanHand = Idivt15_playerHand;
                        BowlerStyle = Idivt15_playerRes;
                        BowlerHand = Idivt15_playerBowl_hand;

                        allrounderList = Idivt15_allrounder;
                        bowlerStyle_selection = Idivt15_bowlStyle_selection;

                        break;
                    case 15:
                        batsmanNames = Idivt16_playerNames;
                        batsmanHand = Idivt16_playerHand;
                        BowlerStyle = Idivt16_playerRes;
                        BowlerHand = Idivt16_playerBowl_hand;

                        allrounderList = Idivt16_allrounder;
                        bowlerStyle_selection = Idivt16_bowlStyle_selection;

                        break;
                    case 16:
                        batsmanNames = Idivt17_playerNames;
                        batsmanHand = Idivt17_playerHand;
                        BowlerStyle = Idivt17_playerRes;
                        BowlerHand = Idivt17_playerBowl_hand;

                        allrounderList = Idivt17_allrounder;
                        bowlerStyle_selection = Idivt17_bowlStyle_selection;

                        break;
                    case 17:
                        batsmanNames = Idivt18_playerNames;
                        batsmanHand = Idivt18_playerHand;
                        BowlerStyle = Idivt18_playerRes;
                        BowlerHand = Idivt18_playerBowl_hand;

                        allrounderList = Idivt18_allrounder;
                        bowlerStyle_selection = Idivt18_bowlStyle_selection;

                        break;
                    case 18:
                        batsmanNames = Idivt19_playerNames;
                        batsmanHand = Idivt19_playerHand;
                        BowlerStyle = Idivt19_playerRes;
                        BowlerHand = Idivt19_playerBowl_hand;

                        allrounderList = Idivt19_allrounder;
                        bowlerStyle_selection = Idivt19_bowlStyle_selection;

                        break;
                    case 19:
                        batsmanNames = Idivt20_playerNames;
                        batsmanHand = Idivt20_playerHand;
                        BowlerStyle = Idivt20_playerRes;
                        BowlerHand = Idivt20_playerBowl_hand;

                        allrounderList = Idivt20_allrounder;
                        bowlerStyle_selection = Idivt20_bowlStyle_selection;


                        break;
                    case 20:
                        batsmanNames = Idivt21_playerNames;
                        batsmanHand = Idivt21_playerHand;
                        BowlerStyle = Idivt21_playerRes;
                        BowlerHand = Idivt21_playerBowl_hand;

                        allrounderList = Idivt21_allrounder;
                        bowlerStyle_selection = Idivt21_bowlStyle_selection;

                        break;
                    case 21:
                        batsmanNames = Idivt22_playerNames;
                        batsmanHand = Idivt22_playerHand;
                        BowlerStyle = Idivt22_playerRes;
                        BowlerHand = Idivt22_playerBowl_hand;

                        allrounderList = Idivt22_allrounder;
                        bowlerStyle_selection = Idivt22_bowlStyle_selection;

                        break;
                    case 22:
                        batsmanNames = Idivt23_playerNames;
                        batsmanHand = Idivt23_playerHand;
                        BowlerStyle = Idivt23_playerRes;
                        BowlerHand = Idivt23_playerBowl_hand;

                        allrounderList = Idivt23_allrounder;
                        bowlerStyle_selection = Idivt23_bowlStyle_selection;

                        break;
                    case 23:
                        batsmanNames = Idivt24_playerNames;
                        batsmanHand = Idivt24_playerHand;
                        BowlerStyle = Idivt24_playerRes;
                        BowlerHand = Idivt24_playerBowl_hand;

                        allrounderList = Idivt24_allrounder;
                        bowlerStyle_selection = Idivt24_bowlStyle_selection;

                        break;
                    case 24:
                        batsmanNames = Idivt25_playerNames;
                        batsmanHand = Idivt25_playerHand;
                        BowlerStyle = Idivt25_playerRes;
                        BowlerHand = Idivt25_playerBowl_hand;

                        allrounderList = Idivt25_allrounder;
                        bowlerStyle_selection = Idivt25_bowlStyle_selection;

                        break;
                    case 25:
                        batsmanNames = Idivt26_playerNames;
                        batsmanHand = Idivt26_playerHand;
                        BowlerStyle = Idivt26_playerRes;
                        BowlerHand = Idivt26_playerBowl_hand;

                        allrounderList = Idivt26_allrounder;
                        bowlerStyle_selection = Idivt26_bowlStyle_selection;

                        break;
                    case 26:
                        batsmanNames = Idivt27_playerNames;
                        batsmanHand = Idivt27_playerHand;
                        BowlerStyle = Idivt27_playerRes;
                        BowlerHand = Idivt27_playerBowl_hand;

                        allrounderList = Idivt27_allrounder;
                        bowlerStyle_selection = Idivt27_bowlStyle_selection;

                        break;
                    case 27:
                        batsmanNames = Idivt28_playerNames;
                        batsmanHand = Idivt28_playerHand;
                        BowlerStyle = Idivt28_playerRes;
                        BowlerHand = Idivt28_playerBowl_hand;

                        allrounderList = Idivt28_allrounder;
                        bowlerStyle_selection = Idivt28_bowlStyle_selection;

                        break;
                    case 28:
                        batsmanNames = Idivt29_playerNames;
                        batsmanHand = Idivt29_playerHand;
                        BowlerStyle = Idivt29_playerRes;
                        BowlerHand = Idivt29_playerBowl_hand;

                        allrounderList = Idivt29_allrounder;
                        bowlerStyle_selection = Idivt29_bowlStyle_selection;


                        break;
                    case 29:
                        batsmanNames = Idivt30_playerNames;
                        batsmanHand = Idivt30_playerHand;
                        BowlerStyle = Idivt30_playerRes;
                        BowlerHand = Idivt30_playerBowl_hand;

                        allrounderList = Idivt30_allrounder;
                        bowlerStyle_selection = Idivt30_bowlStyle_selection;

                        break;

                }
            }


            else
            {
                // The lookup is repeated with the same helper, so the numbering matches the India
                // table exactly. The divt families here are also loaded by aus_league slot 8, ipl
                // slot 10 and the tutorial overrides, so they are shared across competitions.
                int team_index;
                team_index = divTeamId(name);
                switch (team_index)
                {
                    // Index 0 is divt1; as in the India table, the six fields are set here and
                    // BowlerColor is left to the colour switch below.
                    case 0:
                        batsmanNames = divt1_playerNames;
                        batsmanHand = divt1_playerHand;
                        BowlerStyle = divt1_playerRes;
                        BowlerHand = divt1_playerBowl_hand;

                        allrounderList = divt1_allrounder;
                        bowlerStyle_selection = divt1_bowlStyle_selection;
                        break;
                    case 1:
                        batsmanNames = divt2_playerNames;
                        batsmanHand = divt2_playerHand;
                        BowlerStyle = divt2_playerRes;
                        BowlerHand = divt2_playerBowl_hand;

                        allrounderList = divt2_allrounder;
                        bowlerStyle_selection = divt2_bowlStyle_selection;
                        break;
                    case 2:
                        batsmanNames = divt3_playerNames;
                        batsmanHand = divt3_playerHand;
                        BowlerStyle = divt3_playerRes;
                        BowlerHand = divt3_playerBowl_hand;

                        allrounderList = divt3_allrounder;
                        bowlerStyle_selection = divt3_bowlStyle_selection;
                        break;
                    case 3:
                        batsmanNames = divt4_playerNames;
                        batsmanHand = divt4_playerHand;
                        BowlerStyle = divt4_playerRes;
                        BowlerHand = divt4_playerBowl_hand;

                        allrounderList = divt4_allrounder;
                        bowlerStyle_selection = divt4_bowlStyle_selection;
                        break;
                    case 4:
                        batsmanNames = divt5_playerNames;
                        batsmanHand = divt5_playerHand;
                        BowlerStyle = divt5_playerRes;
                        BowlerHand = divt5_playerBowl_hand;

                        allrounderList = divt5_allrounder;
                        bowlerStyle_selection = divt5_bowlStyle_selection;
                        break;
                    case 5:
                        batsmanNames = divt6_playerNames;
                        batsmanHand = divt6_playerHand;
                        BowlerStyle = divt6_playerRes;
                        BowlerHand = divt6_playerBowl_hand;

                        allrounderList = divt6_allrounder;
                        bowlerStyle_selection = divt6_bowlStyle_selection;
                        break;
                    case 6:
                        batsmanNames = divt7_playerNames;
                        batsmanHand = divt7_playerHand;
                        BowlerStyle = divt7_playerRes;
                        BowlerHand = divt7_playerBowl_hand;

                        allrounderList = divt7_allrounder;
                        bowlerStyle_selection = divt7_bowlStyle_selection;
                        break;
                    case 7:
                        batsmanNames = divt8_playerNames;
                        batsmanHand = divt8_playerHand;
                        BowlerStyle = divt8_playerRes;
                        BowlerHand = divt8_playerBowl_hand;

                        allrounderList = divt8_allrounder;
                        bowlerStyle_selection = divt8_bowlStyle_selection;


                        break;
                    case 8:
                        // divt9 is the same family that aus_league slot 8 and ipl slot 10 load, so
                        // those three teams share names, hands, styles, bowling hands and
                        // allrounders.
                        batsmanNames = divt9_playerNames;
                        batsmanHand = divt9_playerHand;
                        BowlerStyle = divt9_playerRes;
                        BowlerHand = divt9_playerBowl_hand;

                        allrounderList = divt9_allrounder;
                        bowlerStyle_selection = divt9_bowlStyle_selection;

                        break;
                    case 9:
                        batsmanNames = divt10_playerNames;
                        batsmanHand = divt10_playerHand;
                        BowlerStyle = divt10_playerRes;
                        BowlerHand = divt10_playerBowl_hand;

                        allrounderList = divt10_allrounder;
                        bowlerStyle_selection = divt10_bowlStyle_selection;

                        break;
                    case 10:
                        batsmanNames = divt11_playerNames;
                        batsmanHand = divt11_playerHand;
                        BowlerStyle = divt11_playerRes;
                        BowlerHand = divt11_playerBowl_hand;

                        allrounderList = divt11_allrounder;
                        bowlerStyle_selection = divt11_bowlStyle_selection;

                        break;
                    case 11:
                        batsmanNames = divt12_playerNames;
                        batsmanHand = divt12_playerHand;
                        BowlerStyle = divt12_playerRes;
                        BowlerHand = divt12_playerBowl_hand;

                        allrounderList = divt12_allrounder;
                        bowlerStyle_selection = divt12_bowlStyle_selection;

                        break;
                    case 12:
                        batsmanNames = divt13_playerNames;
                        batsmanHand = divt13_playerHand;
                        BowlerStyle = divt13_playerRes;
                        BowlerHand = divt13_playerBowl_hand;

                        allrounderList = divt13_allrounder;
                        bowlerStyle_selection = divt13_bowlStyle_selection;

                        break;
                    case 13:
                        batsmanNames = divt14_playerNames;
                        batsmanHand = divt14_playerHand;
                        BowlerStyle = divt14_playerRes;
                        BowlerHand = divt14_playerBowl_hand;

                        allrounderList = divt14_allrounder;
                        bowlerStyle_selection = divt14_bowlStyle_selection;

                        break;
                    case 14:
                        batsmanNames = divt15_playerNames;
                        batsmanHand = divt15_playerHand;
                        BowlerStyle = divt15_playerRes;
                        BowlerHand = divt15_playerBowl_hand;

                        allrounderList = divt15_allrounder;
                        bowlerStyle_selection = divt15_bowlStyle_selection;

                        break;
                    case 15:
                        batsmanNames = divt16_playerNames;
                        batsmanHand = divt16_playerHand;
                        BowlerStyle = divt16_playerRes;
                        BowlerHand = divt16_playerBowl_hand;

                        allrounderList = divt16_allrounder;
                        bowlerStyle_selection = divt16_bowlStyle_selection;

                        break;
                    case 16:
                        batsmanNames = divt17_playerNames;
                        batsmanHand = divt17_playerHand;
                        BowlerStyle = divt17_playerRes;
                        BowlerHand = divt17_playerBowl_hand;

                        allrounderList = divt17_allrounder;
                        bowlerStyle_selection = divt17_bowlStyle_selection;

                        break;
                    case 17:
                        batsmanNames = divt18_playerNames;
                        batsmanHand = divt18_playerHand;
                        BowlerStyle = divt18_playerRes;
                        BowlerHand = divt18_playerBowl_hand;

                        allrounderList = divt18_allrounder;
                        bowlerStyle_selection = divt18_bowlStyle_selection;

                        break;
                    case 18:
                        batsmanNames = divt19_playerNames;
                        batsmanHand = divt19_playerHand;
                        BowlerStyle = divt19_playerRes;
                        BowlerHand = divt19_playerBowl_hand;

                        allrounderList = divt19_allrounder;
                        bowlerStyle_selection = divt19_bowlStyle_selection;

                        break;
                    case 19:
                        batsmanNames = divt20_playerNames;
                        batsmanHand = divt20_playerHand;
                        BowlerStyle = divt20_playerRes;
                        BowlerHand = divt20_playerBowl_hand;

                        allrounderList = divt20_allrounder;
                        bowlerStyle_selection = divt20_bowlStyle_selection;


                        break;
                    case 20:
                        batsmanNames = divt21_playerNames;
                        batsmanHand = divt21_playerHand;
                        BowlerStyle = divt21_playerRes;
                        BowlerHand = divt21_playerBowl_hand;

                        allrounderList = divt21_allrounder;
                        bowlerStyle_selection = divt21_bowlStyle_selection;

                        break;
                    case 21:
                        batsmanNames = divt22_playerNames;
                        batsmanHand = divt22_playerHand;
                        BowlerStyle = divt22_playerRes;
                        BowlerHand = divt22_playerBowl_hand;

                        allrounderList = divt22_allrounder;
                        bowlerStyle_selection = divt22_bowlStyle_selection;

                        break;
                    case 22:
                        batsmanNames = divt23_playerNames;
                        batsmanHand = divt23_playerHand;
                        BowlerStyle = divt23_playerRes;
                        BowlerHand = divt23_playerBowl_hand;

                        allrounderList = divt23_allrounder;
                        bowlerStyle_selection = divt23_bowlStyle_selection;

                        break;
                    case 23:
                        batsmanNames = divt24_playerNames;
                        batsmanHand = divt24_playerHand;
                        BowlerStyle = divt24_playerRes;
                        BowlerHand = divt24_playerBowl_hand;

                        allrounderList = divt24_allrounder;
                        bowlerStyle_selection = divt24_bowlStyle_selection;

                        break;
                    case 24:
                        batsmanNames = divt25_playerNames;
                        batsmanHand = divt25_playerHand;
                        BowlerStyle = divt25_playerRes;
                        BowlerHand = divt25_playerBowl_hand;

                        allrounderList = divt25_allrounder;
                        bowlerStyle_selection = divt25_bowlStyle_selection;

                        break;
                    case 25:
                        batsmanNames = divt26_playerNames;
                        batsmanHand = divt26_playerHand;
                        BowlerStyle = divt26_playerRes;
                        BowlerHand = divt26_playerBowl_hand;

                        allrounderList = divt26_allrounder;
                        bowlerStyle_selection = divt26_bowlStyle_selection;

                        break;
                    case 26:
                        batsmanNames = divt27_playerNames;
                        batsmanHand = divt27_playerHand;
                        BowlerStyle = divt27_playerRes;
                        BowlerHand = divt27_playerBowl_hand;

                        allrounderList = divt27_allrounder;
                        bowlerStyle_selection = divt27_bowlStyle_selection;

                        break;
                    case 27:
                        batsmanNames = divt28_playerNames;
                        batsmanHand = divt28_playerHand;
                        BowlerStyle = divt28_playerRes;
                        BowlerHand = divt28_playerBowl_hand;

                        allrounderList = divt28_allrounder;
                        bowlerStyle_selection = divt28_bowlStyle_selection;

                        break;
                    case 28:
                        batsmanNames = divt29_playerNames;
                        batsmanHand = divt29_playerHand;
                        BowlerStyle = divt29_playerRes;
                        BowlerHand = divt29_playerBowl_hand;

                        allrounderList = divt29_allrounder;
                        bowlerStyle_selection = divt29_bowlStyle_selection;


                        break;
                    case 29:
                        batsmanNames = divt30_playerNames;
                        batsmanHand = divt30_playerHand;
                        BowlerStyle = divt30_playerRes;
                        BowlerHand = divt30_playerBowl_hand;

                        allrounderList = divt30_allrounder;
                        bowlerStyle_selection = divt30_bowlStyle_selection;

                        break;
                }
            }

            // Colour is chosen for the whole side from the profile's stored country, not from the
            // team named, so two different div teams looked up for the same profile receive
            // identical BowlerColor contents.
            string color_id;
            // The stored country is passed to getPlayerColor_id, whose result is matched below as
            // a string id. In the else branch color_id is null, and a null string matches no case
            // label in a C# switch, so it falls to default.
            if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") != null)
                color_id = getPlayerColor_id(PlayerPrefs.GetString(profile_id_allPlayer + "player_Country"));
            else
                color_id = null;

            // Each case builds a new eleven-entry array, so after this point BowlerColor shares no
            // storage with any team table and can be changed without touching them. The default
            // case means every path assigns BowlerColor. Example: an id of "3" gives ten "b"
            // entries followed by one "d"; an id of "7" or an empty id gives the repeating
            // default.
            switch (color_id)
            {
                case "1":
		BowlerColor = new string[]{"a","b","b","b","b","b","b","b","b","b","b"};
                    break;
                case "2":
	BowlerColor = new string[]{"c","b","b","a","a","a","a","a","a","a","a"};
                    break;
                case "3":
BowlerColor = new string[]{"b","b","b","b","b","b","b","b","b","b","d"};
                    break;
                case "4":
BowlerColor = new string[]{"a","a","a","a","a","a","a","a","a","a","a"};
                    break;
                case "5":
BowlerColor = new string[]{"c","c","c","c","c","d","d","d","d","d","a"};
                    break;
                // Any id other than "1" to "5" lands here, giving the cycle a, b, c, d, a, b, c,
                // d, a, b, c across the eleven entries.
                default:
        BowlerColor = new string[]{"a", "b", "c", "d", "a", "b", "c", "d", "a", "b", "c"};
                    break;
            }

         }
        else if (PlayerPrefs.GetString("playerCurrendStand_for_team") == "state")
        {


            // The state branch compares the stored country with entries 0 to 9 of the country
            // array in order, and the first equal entry wins. If the stored country equals none of
            // those ten entries, no squad field is assigned, but BowlerColor is still replaced by
            // the colour switch after the chain.
            if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[0])
            {
                int team_index;
                // stateTeamId_for_getplayer returns one index across all countries, so each
                // country's switch handles only its own block of six: here 0 to 5, loading statet1
                // to statet6.
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    case 0:
                        batsmanNames = statet1_playerNames;
                        batsmanHand = statet1_playerHand;
                        BowlerStyle = statet1_playerRes;
                        BowlerHand = statet1_playerBowl_hand;


                        allrounderList = statet1_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 1:
                        batsmanNames = statet2_playerNames;
                        batsmanHand = statet2_playerHand;
                        BowlerStyle = statet2_playerRes;
                        BowlerHand = statet2_playerBowl_hand;


                        allrounderList = statet2_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 2:
                        batsmanNames = statet3_playerNames;
                        batsmanHand = statet3_playerHand;
                        BowlerStyle = statet3_playerRes;
                        BowlerHand = statet3_playerBowl_hand;




                        allrounderList = statet3_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 3:
                        batsmanNames = statet4_playerNames;
                        batsmanHand = statet4_playerHand;
                        BowlerStyle = statet4_playerRes;
                        BowlerHand = statet4_playerBowl_hand;




                        allrounderList = statet4_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 4:
                        batsmanNames = statet5_playerNames;
                        batsmanHand = statet5_playerHand;
                        BowlerStyle = statet5_playerRes;
                        BowlerHand = statet5_playerBowl_hand;




                        allrounderList = statet5_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 5:
                        batsmanNames = statet6_playerNames;
                        batsmanHand = statet6_playerHand;
                        BowlerStyle = statet6_playerRes;
                        BowlerHand = statet6_playerBowl_hand;




                        allrounderList = statet6_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    // Any index outside 0 to 5, including one that belongs to another country's
                    // block, falls back here to statet1, the first team of this block, so this
                    // country always gets some squad.
                    default:
                        batsmanNames = statet1_playerNames;
                        batsmanHand = statet1_playerHand;
                        BowlerStyle = statet1_playerRes;
                        BowlerHand = statet1_playerBowl_hand;


                        allrounderList = statet1_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;

                        break;
                }
            }
            else if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[1])
            {
                // Each country test reads the stored country again and repeats the index lookup
                // inside its own block; only one of the ten lookups runs on a given call.
                int team_index;
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    // Indices 6 to 11 load statet7 to statet12; anything else, including 0 to 5,
                    // goes to the default below.
                    case 6:
                        batsmanNames = statet7_playerNames;
                        batsmanHand = statet7_playerHand;
                        BowlerStyle = statet7_playerRes;
                        BowlerHand = statet7_playerBowl_hand;


                        allrounderList = statet7_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 7:
                        batsmanNames = statet8_playerNames;
                        batsmanHand = statet8_playerHand;
                        BowlerStyle = statet8_playerRes;
                        BowlerHand = statet8_playerBowl_hand;




                        allrounderList = statet8_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 8:
                        batsmanNames = statet9_playerNames;
                        batsmanHand = statet9_playerHand;
                        BowlerStyle = statet9_playerRes;
                        BowlerHand = statet9_playerBowl_hand;





                        allrounderList = statet9_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 9:
                        batsmanNames = statet10_playerNames;
                        batsmanHand = statet10_playerHand;
                        BowlerStyle = statet10_playerRes;
                        BowlerHand = statet10_playerBowl_hand;




                        allrounderList = statet10_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 10:
                        batsmanNames = statet11_playerNames;
                        batsmanHand = statet11_playerHand;
                        BowlerStyle = statet11_playerRes;
                        BowlerHand = statet11_playerBowl_hand;




                        allrounderList = statet11_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;


                        break;
                    case 11:
                        batsmanNames = statet12_playerNames;
                        batsmanHand = statet12_playerHand;
                        BowlerStyle = statet12_playerRes;
                        BowlerHand = statet12_playerBowl_hand;




                        allrounderList = statet12_allrounder;
                        bowlerStyle_selection = statet1_bowlStyle_selection;

                        break;

                    // The fallback for this country is statet7, the first team of its block, with
                    // all six fields taken from statet7.
                    default:
                        batsmanNames = statet7_playerNames;
                        batsmanHand = statet7_playerHand;
                        BowlerStyle = statet7_playerRes;
                        BowlerHand = statet7_playerBowl_hand;


                        allrounderList = statet7_allrounder;
                        bowlerStyle_selection = statet7_bowlStyle_selection;


                        break;
                }
            }
            else if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[2])
            {
                int team_index;
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    // Indices 12 to 17 load statet13 to statet18; every other index falls to the
                    // default, statet13.
                    case 12:
                        batsmanNames = statet13_playerNames;
                        batsmanHand = statet13_playerHand;
                        BowlerStyle = statet13_playerRes;
                        BowlerHand = statet13_playerBowl_hand;


                        allrounderList = statet13_allrounder;
                        bowlerStyle_selection = statet13_bowlStyle_selection;


                        break;
                    case 13:
                        batsmanNames = statet14_playerNames;
                        batsmanHand = statet14_playerHand;
                        BowlerStyle = statet14_playerRes;
                        BowlerHand = statet14_playerBowl_hand;




                        allrounderList = statet14_allrounder;
                        bowlerStyle_selection = statet14_bowlStyle_selection;


                        break;
                    case 14:
                        batsmanNames = statet15_playerNames;
                        batsmanHand = statet15_playerHand;
                        BowlerStyle = statet15_playerRes;
                        BowlerHand = statet15_playerBowl_hand;




                        allrounderList = statet15_allrounder;
                        bowlerStyle_selection = statet15_bowlStyle_selection;


                        break;
                    case 15:
                        batsmanNames = statet16_playerNames;
                        batsmanHand = statet16_playerHand;
                        BowlerStyle = statet16_playerRes;
                        BowlerHand = statet16_playerBowl_hand;




                        allrounderList = statet16_allrounder;
                        bowlerStyle_selection = statet16_bowlStyle_selection;


                        break;
                    case 16:
                        batsmanNames = statet17_playerNames;
                        batsmanHand = statet17_playerHand;
                        BowlerStyle = statet17_playerRes;
                        BowlerHand = statet17_playerBowl_hand;




                        allrounderList = statet17_allrounder;
                        bowlerStyle_selection = statet17_bowlStyle_selection;


                        break;
                    case 17:
                        batsmanNames = statet18_playerNames;
                        batsmanHand = statet18_playerHand;
                        BowlerStyle = statet18_playerRes;
                        BowlerHand = statet18_playerBowl_hand;




                        allrounderList = statet18_allrounder;
                        bowlerStyle_selection = statet18_bowlStyle_selection;


                        break;

                    default:
                        batsmanNames = statet13_playerNames;
                        batsmanHand = statet13_playerHand;
                        BowlerStyle = statet13_playerRes;
                        BowlerHand = statet13_playerBowl_hand;


                        allrounderList = statet13_allrounder;
                        bowlerStyle_selection = statet13_bowlStyle_selection;


                        break;
                }
            }
            else if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[3])
            {
                int team_index;
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    // This country's block starts at 30, not 18: indices 30 to 35 load statet19 to
                    // statet24. Worked case: index 32 gives statet21, while 18 or 36 fall to the
                    // default, statet19.
                    case 30:
                        batsmanNames = statet19_playerNames;
                        batsmanHand = statet19_playerHand;
                        BowlerStyle = statet19_playerRes;
                        BowlerHand = statet19_playerBowl_hand;


                        allrounderList = statet19_allrounder;
                        bowlerStyle_selection = statet19_bowlStyle_selection;


                        break;
                    case 31:
                        batsmanNames = statet20_playerNames;
                        batsmanHand = statet20_playerHand;
                        BowlerStyle = statet20_playerRes;
                        BowlerHand = statet20_playerBowl_hand;




                        allrounderList = statet20_allrounder;
                        bowlerStyle_selection = statet20_bowlStyle_selection;


                        break;
                    case 32:
                        batsmanNames = statet21_playerNames;
                        batsmanHand = statet21_playerHand;
                        BowlerStyle = statet21_playerRes;
                        BowlerHand = statet21_playerBowl_hand;




                        allrounderList = statet21_allrounder;
                        bowlerStyle_selection = statet21_bowlStyle_selection;


                        break;
                    case 33:
                        batsmanNames = statet22_playerNames;
                        batsmanHand = statet22_playerHand;
                        BowlerStyle = statet22_playerRes;
                        BowlerHand = statet22_playerBowl_hand;




                        allrounderList = statet22_allrounder;
                        bowlerStyle_selection = statet22_bowlStyle_selection;


                        break;
                    case 34:
                        batsmanNames = statet23_playerNames;
                        batsmanHand = statet23_playerHand;
                        BowlerStyle = statet23_playerRes;
                        BowlerHand = statet23_playerBowl_hand;




                        allrounderList = statet23_allrounder;
                        bowlerStyle_selection = statet23_bowlStyle_selection;


                        break;
                    case 35:
                        batsmanNames = statet24_playerNames;
                        batsmanHand = statet24_playerHand;
                        BowlerStyle = statet24_playerRes;
                        BowlerHand = statet24_playerBowl_hand;




                        allrounderList = statet24_allrounder;
                        bowlerStyle_selection = statet24_bowlStyle_selection;


                        break;

                    // Indices from other blocks, or from 18 to 29 and 36 to 56 that lie between
                    // blocks, all land here for this country.
                    default:
                        batsmanNames = statet19_playerNames;
                        batsmanHand = statet19_playerHand;
                        BowlerStyle = statet19_playerRes;
                        BowlerHand = statet19_playerBowl_hand;


                        allrounderList = statet19_allrounder;
                        bowlerStyle_selection = statet19_bowlStyle_selection;


                        break;
                }
            }
            else if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[4])
            {
                int team_index;
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    // Block 57 to 62 loads statet25 to statet30, so 57 gives statet25 and 62 gives
                    // statet30. From this country on, several cases set bowlerStyle_selection
                    // before allrounderList; the order does not matter, as both are plain
                    // assignments.
                    case 57:
                        batsmanNames = statet25_playerNames;
                        batsmanHand = statet25_playerHand;
                        BowlerStyle = statet25_playerRes;
                        BowlerHand = statet25_playerBowl_hand;


                        allrounderList = statet25_allrounder;
                        bowlerStyle_selection = statet25_bowlStyle_selection;


                        break;
                    case 58:
                        batsmanNames = statet26_playerNames;
                        batsmanHand = statet26_playerHand;
                        BowlerStyle = statet26_playerRes;
                        BowlerHand = statet26_playerBowl_hand;




                        allrounderList = statet26_allrounder;
                        bowlerStyle_selection = statet26_bowlStyle_selection;


                        break;
                    case 59:
                        batsmanNames = statet27_playerNames;
                        batsmanHand = statet27_playerHand;
                        BowlerStyle = statet27_playerRes;
                        BowlerHand = statet27_playerBowl_hand;




                        bowlerStyle_selection = statet27_bowlStyle_selection;
                        allrounderList = statet27_allrounder;

                        break;
                    case 60:
                        batsmanNames = statet28_playerNames;
                        batsmanHand = statet28_playerHand;
                        BowlerStyle = statet28_playerRes;
                        BowlerHand = statet28_playerBowl_hand;




                        bowlerStyle_selection = statet28_bowlStyle_selection;
                        allrounderList = statet28_allrounder;

                        break;
                    case 61:
                        batsmanNames = statet29_playerNames;
                        batsmanHand = statet29_playerHand;
                        BowlerStyle = statet29_playerRes;
                        BowlerHand = statet29_playerBowl_hand;




                        bowlerStyle_selection = statet29_bowlStyle_selection;
                        allrounderList = statet29_allrounder;

                        break;
                    case 62:
                        batsmanNames = statet30_playerNames;
                        batsmanHand = statet30_playerHand;
                        BowlerStyle = statet30_playerRes;
                        BowlerHand = statet30_playerBowl_hand;




                        bowlerStyle_selection = statet30_bowlStyle_selection;
                        allrounderList = statet30_allrounder;

                        break;

                    // Indices 63 to 71 lie in no block; for this country they, like any other
                    // outside index, come here and load statet25.
                    default:
                        batsmanNames = statet25_playerNames;
                        batsmanHand = statet25_playerHand;
                        BowlerStyle = statet25_playerRes;
                        BowlerHand = statet25_playerBowl_hand;


                        bowlerStyle_selection = statet25_bowlStyle_selection;
                        allrounderList = statet25_allrounder;


                        break;
                }
            }
            else if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[5])
            {
                int team_index;
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    // Block 72 to 77 loads statet31 to statet36; anything else falls to the
                    // default, statet31.
                    case 72:
                        batsmanNames = statet31_playerNames;
                        batsmanHand = statet31_playerHand;
                        BowlerStyle = statet31_playerRes;
                        BowlerHand = statet31_playerBowl_hand;


                        allrounderList = statet31_allrounder;
                        bowlerStyle_selection = statet31_bowlStyle_selection;


                        break;
                    case 73:
                        batsmanNames = statet32_playerNames;
                        batsmanHand = statet32_playerHand;
                        BowlerStyle = statet32_playerRes;
                        BowlerHand = statet32_playerBowl_hand;




                        bowlerStyle_selection = statet32_bowlStyle_selection;
                        allrounderList = statet32_allrounder;

                        break;
                    case 74:
                        batsmanNames = statet33_playerNames;
                        batsmanHand = statet33_playerHand;
                        BowlerStyle = statet33_playerRes;
                        BowlerHand = statet33_playerBowl_hand;




                        bowlerStyle_selection = statet33_bowlStyle_selection;
                        allrounderList = statet33_allrounder;

                        break;
                    case 75:
                        batsmanNames = statet34_playerNames;
                        batsmanHand = statet34_playerHand;
                        BowlerStyle = statet34_playerRes;
                        BowlerHand = statet34_playerBowl_hand;




                        bowlerStyle_selection = statet34_bowlStyle_selection;
                        allrounderList = statet34_allrounder;

                        break;
                    case 76:
                        batsmanNames = statet35_playerNames;
                        batsmanHand = statet35_playerHand;
                        BowlerStyle = statet35_playerRes;
                        BowlerHand = statet35_playerBowl_hand;




                        bowlerStyle_selection = statet35_bowlStyle_selection;
                        allrounderList = statet35_allrounder;

                        break;
                    case 77:
                        batsmanNames = statet36_playerNames;
                        batsmanHand = statet36_playerHand;
                        BowlerStyle = statet36_playerRes;
                        BowlerHand = statet36_playerBowl_hand;




                        bowlerStyle_selection = statet36_bowlStyle_selection;
                        allrounderList = statet36_allrounder;

                        break;

                    // For this country anything but 72 to 77 comes here, including 78, which
                    // starts the next country's block.
                    default:
                        batsmanNames = statet31_playerNames;
                        batsmanHand = statet31_playerHand;
                        BowlerStyle = statet31_playerRes;
                        BowlerHand = statet31_playerBowl_hand;


                        bowlerStyle_selection = statet31_bowlStyle_selection;
                        allrounderList = statet31_allrounder;

                        break;
                }
            }
            else if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[6])
            {
                int team_index;
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    // Block 78 to 83 loads statet37 to statet42. From this country on, the name
                    // arrays are spelled with a double underscore, such as statet37__playerNames,
                    // while the other arrays in the same family keep a single one.
                    case 78:
                        batsmanNames = statet37__playerNames;
                        batsmanHand = statet37_playerHand;
                        BowlerStyle = statet37_playerRes;
                        BowlerHand = statet37_playerBowl_hand;


                        allrounderList = statet37_allrounder;
                        bowlerStyle_selection = statet37_bowlStyle_selection;


                        break;
                    case 79:
                        batsmanNames = statet38__playerNames;
                        batsmanHand = statet38_playerHand;
                        BowlerStyle = statet38_playerRes;
                        BowlerHand = statet38_playerBowl_hand;




                        bowlerStyle_selection = statet38_bowlStyle_selection;
                        allrounderList = statet38_allrounder;

                        break;
                    case 80:
                        batsmanNames = statet39__playerNames;
                        batsmanHand = statet39_playerHand;
                        BowlerStyle = statet39_playerRes;
                        BowlerHand = statet39_playerBowl_hand;




                        bowlerStyle_selection = statet39_bowlStyle_selection;
                        allrounderList = statet39_allrounder;

                        break;
                    case 81:
                        batsmanNames = statet40__playerNames;
                        batsmanHand = statet40_playerHand;
                        BowlerStyle = statet40_playerRes;
                        BowlerHand = statet40_playerBowl_hand;




                        bowlerStyle_selection = statet40_bowlStyle_selection;
                        allrounderList = statet40_allrounder;

                        break;
                    case 82:
                        batsmanNames = statet41__playerNames;
                        batsmanHand = statet41_playerHand;
                        BowlerStyle = statet41_playerRes;
                        BowlerHand = statet41_playerBowl_hand;




                        bowlerStyle_selection = statet41_bowlStyle_selection;
                        allrounderList = statet41_allrounder;

                        break;
                    case 83:
                        batsmanNames = statet42__playerNames;
                        batsmanHand = statet42_playerHand;
                        BowlerStyle = statet42_playerRes;
                        BowlerHand = statet42_playerBowl_hand;




                        bowlerStyle_selection = statet42_bowlStyle_selection;
                        allrounderList = statet42_allrounder;

                        break;

                    // Any index outside 78 to 83 loads statet37 for this country.
                    default:
                        batsmanNames = statet37__playerNames;
                        batsmanHand = statet37_playerHand;
                        BowlerStyle = statet37_playerRes;
                        BowlerHand = statet37_playerBowl_hand;


                        bowlerStyle_selection = statet37_bowlStyle_selection;
                        allrounderList = statet37_allrounder;


                        break;
                }
            }
            else if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[7])
            {
                int team_index;
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    // Block 84 to 89 loads statet43 to statet48; the default gives statet43.
                    case 84:
                        batsmanNames = statet43__playerNames;
                        batsmanHand = statet43_playerHand;
                        BowlerStyle = statet43_playerRes;
                        BowlerHand = statet43_playerBowl_hand;



                        allrounderList = statet43_allrounder;
                        bowlerStyle_selection = statet43_bowlStyle_selection;


                        break;
                    case 85:
                        batsmanNames = statet44__playerNames;
                        batsmanHand = statet44_playerHand;
                        BowlerStyle = statet44_playerRes;
                        BowlerHand = statet44_playerBowl_hand;




                        bowlerStyle_selection = statet44_bowlStyle_selection;
                        allrounderList = statet44_allrounder;

                        break;
                    case 86:
                        batsmanNames = statet45__playerNames;
                        batsmanHand = statet45_playerHand;
                        BowlerStyle = statet45_playerRes;
                        BowlerHand = statet45_playerBowl_hand;




                        bowlerStyle_selection = statet45_bowlStyle_selection;
                        allrounderList = statet45_allrounder;

                        break;
                    case 87:
                        batsmanNames = statet46__playerNames;
                        batsmanHand = statet46_playerHand;
                        BowlerStyle = statet46_playerRes;
                        BowlerHand = statet46_playerBowl_hand;




                        bowlerStyle_selection = statet46_bowlStyle_selection;
                        allrounderList = statet46_allrounder;

                        break;
                    case 88:
                        batsmanNames = statet47__playerNames;
                        batsmanHand = statet47_playerHand;
                        BowlerStyle = statet47_playerRes;
                        BowlerHand = statet47_playerBowl_hand;




                        bowlerStyle_selection = statet47_bowlStyle_selection;
                        allrounderList = statet47_allrounder;

                        break;
                    case 89:
                        batsmanNames = statet48__playerNames;
                        batsmanHand = statet48_playerHand;
                        BowlerStyle = statet48_playerRes;
                        BowlerHand = statet48_playerBowl_hand;




                        bowlerStyle_selection = statet48_bowlStyle_selection;
                        allrounderList = statet48_allrounder;

                        break;

                    default:
                        batsmanNames = statet43__playerNames;
                        batsmanHand = statet43_playerHand;
                        BowlerStyle = statet43_playerRes;
                        BowlerHand = statet43_playerBowl_hand;



                        bowlerStyle_selection = statet43_bowlStyle_selection;
                        allrounderList = statet43_allrounder;


                        break;
                }
            }
            else if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[8])
            {
                int team_index;
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    // Block 91 to 96 loads statet49 to statet54; index 90 lies in no block and,
                    // for this country, lands on the default, statet49.
                    case 91:
                        batsmanNames = statet49__playerNames;
                        batsmanHand = statet49_playerHand;
                        BowlerStyle = statet49_playerRes;
                        BowlerHand = statet49_playerBowl_hand;


                        allrounderList = statet49_allrounder;
                        bowlerStyle_selection = statet49_bowlStyle_selection;


                        break;
                    case 92:
                        batsmanNames = statet50__playerNames;
                        batsmanHand = statet50_playerHand;
                        BowlerStyle = statet50_playerRes;
                        BowlerHand = statet50_playerBowl_hand;




                        allrounderList = statet50_allrounder;
                        bowlerStyle_selection = statet50_bowlStyle_selection;


                        break;
                    case 93:
                        batsmanNames = statet51__playerNames;
                        batsmanHand = statet51_playerHand;
                        BowlerStyle = statet51_playerRes;
                        BowlerHand = statet51_playerBowl_hand;




                        allrounderList = statet51_allrounder;
                        bowlerStyle_selection = statet51_bowlStyle_selection;


                        break;
                    case 94:
                        batsmanNames = statet52__playerNames;
                        batsmanHand = statet52_playerHand;
                        BowlerStyle = statet52_playerRes;
                        BowlerHand = statet52_playerBowl_hand;




                        allrounderList = statet52_allrounder;
                        bowlerStyle_selection = statet52_bowlStyle_selection;


                        break;
                    case 95:
                        batsmanNames = statet53__playerNames;
                        batsmanHand = statet53_playerHand;
                        BowlerStyle = statet53_playerRes;
                        BowlerHand = statet53_playerBowl_hand;




                        bowlerStyle_selection = statet53_bowlStyle_selection;
                        allrounderList = statet53_allrounder;

                        break;
                    case 96:
                        batsmanNames = statet54__playerNames;
                        batsmanHand = statet54_playerHand;
                        BowlerStyle = statet54_playerRes;
                        BowlerHand = statet54_playerBowl_hand;




                        bowlerStyle_selection = statet54_bowlStyle_selection;
                        allrounderList = statet54_allrounder;

                        break;

                    // Every index outside 91 to 96 comes here and loads statet49.
                    default:
                        batsmanNames = statet49__playerNames;
                        batsmanHand = statet49_playerHand;
                        BowlerStyle = statet49_playerRes;
                        BowlerHand = statet49_playerBowl_hand;



                        bowlerStyle_selection = statet49_bowlStyle_selection;
                        allrounderList = statet49_allrounder;


                        break;
                }
            }
            else if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") == country[9])
            {
                int team_index;
                team_index = stateTeamId_for_getplayer(name);

                switch (team_index)
                {
                    // Block 99 to 104 loads statet55 to statet60; indices 97 and 98 lie outside it
                    // and give the default, statet55.
                    case 99:
                        batsmanNames = statet55__playerNames;
                        batsmanHand = statet55_playerHand;
                        BowlerStyle = statet55_playerRes;
                        BowlerHand = statet55_playerBowl_hand;


                        allrounderList = statet55_allrounder;
                        bowlerStyle_selection = statet55_bowlStyle_selection;


                        break;
                    case 100:
                        batsmanNames = statet56__playerNames;
                        batsmanHand = statet56_playerHand;
                        BowlerStyle = statet56_playerRes;
                        BowlerHand = statet56_playerBowl_hand;




                        allrounderList = statet56_allrounder;
                        bowlerStyle_selection = statet56_bowlStyle_selection;


                        break;
                    case 101:
                        batsmanNames = statet57__playerNames;
                        batsmanHand = statet57_playerHand;
                        BowlerStyle = statet57_playerRes;
                        BowlerHand = statet57_playerBowl_hand;




                        allrounderList = statet57_allrounder;
                        bowlerStyle_selection = statet57_bowlStyle_selection;


                        break;
                    case 102:
                        batsmanNames = statet58__playerNames;
                        batsmanHand = statet58_playerHand;
                        BowlerStyle = statet58_playerRes;
                        BowlerHand = statet58_playerBowl_hand;




                        allrounderList = statet58_allrounder;
                        bowlerStyle_selection = statet58_bowlStyle_selection;


                        break;
                    case 103:
                        batsmanNames = statet59__playerNames;
                        batsmanHand = statet59_playerHand;
                        BowlerStyle = statet59_playerRes;
                        BowlerHand = statet59_playerBowl_hand;




                        bowlerStyle_selection = statet59_bowlStyle_selection;
                        allrounderList = statet59_allrounder;

                        break;
                    case 104:
                        batsmanNames = statet60__playerNames;
                        batsmanHand = statet60_playerHand;
                        BowlerStyle = statet60_playerRes;
                        BowlerHand = statet60_playerBowl_hand;




                        bowlerStyle_selection = statet60_bowlStyle_selection;
                        allrounderList = statet60_allrounder;

                        break;

                    // Anything above 104, or below 99, lands here for this last country and loads
                    // statet55.
                    default:
                        batsmanNames = statet55__playerNames;
                        batsmanHand = statet55_playerHand;
                        BowlerStyle = statet55_playerRes;
                        BowlerHand = statet55_playerBowl_hand;


                        bowlerStyle_selection = statet55_bowlStyle_selection;
                        allrounderList = statet55_allrounder;

                        break;
                }
            }

            // As in the div branch, colour comes from the profile's stored country and replaces
            // BowlerColor whichever team the switches above picked, or even when none of the ten
            // country tests matched.
            string color_id;
            if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") != null)
                color_id = getPlayerColor_id(PlayerPrefs.GetString(profile_id_allPlayer + "player_Country"));
            else
                color_id = null;

            // Same six-way colour table as the div branch; an id of "1", for example, gives one
            // "a" followed by ten "b" entries.
            switch (color_id)
            {
                case "1":
		BowlerColor = new string[]{"a","b","b","b","b","b","b","b","b","b","b"};
                    break;
                case "2":
	BowlerColor = new string[]{"c","b","b","a","a","a","a","a","a","a","a"};
                    break;
                case "3":
BowlerColor = new string[]{"b","b","b","b","b","b","b","b","b","b","d"};
                    break;
                case "4":
BowlerColor = new string[]{"a","a","a","a","a","a","a","a","a","a","a"};
                    break;
                case "5":
BowlerColor = new string[]{"c","c","c","c","c","d","d","d","d","d","a"};
                    break;
                default:
        BowlerColor = new string[]{"a", "b", "c", "d", "a", "b", "c", "d", "a", "b", "c"};
                    break;
            }

        }
        else if (PlayerPrefs.GetString("playerCurrendStand_for_team") == "u19")
        {
                // The u19 branch does not test the stored country before the team lookup; every
                // u19 team is reached from one index range.
                int team_index;
    

                   // countryTeamId_for_getplayer is the same helper the country and nat_t20
                   // branches use, so one index names the slot in all three competitions.
                   team_index = countryTeamId_for_getplayer(name);




                // Indices 0 to 15 load u19t1 to u19t16, and anything else falls back to u19t1.
                // BowlerColor is left to the colour switch below.
                switch (team_index)
                {
                    case 0:
                        batsmanNames = u19t1_playerNames;
                        batsmanHand = u19t1_playerHand;
                        BowlerStyle = u19t1_playerRes;
                        BowlerHand = u19t1_playerBowl_hand;

                        allrounderList = u19t1_allrounder;
                        bowlerStyle_selection = u19t1_bowlStyle_selection;


                        break;
                    case 1:
                        batsmanNames = u19t2_playerNames;
                        batsmanHand = u19t2_playerHand;
                        BowlerStyle = u19t2_playerRes;
                        BowlerHand = u19t2_playerBowl_hand;

                        allrounderList = u19t2_allrounder;
                        bowlerStyle_selection = u19t2_bowlStyle_selection;


                        break;
                    case 2:
                        batsmanNames = u19t3_playerNames;
                        batsmanHand = u19t3_playerHand;
                        BowlerStyle = u19t3_playerRes;
                        BowlerHand = u19t3_playerBowl_hand;

                        allrounderList = u19t3_allrounder;
                        bowlerStyle_selection = u19t3_bowlStyle_selection;


                        break;
                    case 3:
                        batsmanNames = u19t4_playerNames;
                        batsmanHand = u19t4_playerHand;
                        BowlerStyle = u19t4_playerRes;
                        BowlerHand = u19t4_playerBowl_hand;

                        allrounderList = u19t4_allrounder;
                        bowlerStyle_selection = u19t4_bowlStyle_selection;


                        break;
                    case 4:
                        batsmanNames = u19t5_playerNames;
                        batsmanHand = u19t5_playerHand;
                        BowlerStyle = u19t5_playerRes;
                        BowlerHand = u19t5_playerBowl_hand;

                        allrounderList = u19t5_allrounder;
                        bowlerStyle_selection = u19t5_bowlStyle_selection;


                        break;
                    case 5:
                        batsmanNames = u19t6_playerNames;
                        batsmanHand = u19t6_playerHand;
                        BowlerStyle = u19t6_playerRes;
                        BowlerHand = u19t6_playerBowl_hand;

                        allrounderList = u19t6_allrounder;
                        bowlerStyle_selection = u19t6_bowlStyle_selection;


                        break;
                    case 6:
                        // From this case on, bowlerStyle_selection is set before allrounderList;
                        // both are plain assignments, so the order has no effect.
                        batsmanNames = u19t7_playerNames;
                        batsmanHand = u19t7_playerHand;
                        BowlerStyle = u19t7_playerRes;
                        BowlerHand = u19t7_playerBowl_hand;



                        bowlerStyle_selection = u19t7_bowlStyle_selection;


                        allrounderList = u19t7_allrounder;
                        break;
                    case 7:
                        batsmanNames = u19t8_playerNames;
                        batsmanHand = u19t8_playerHand;
                        BowlerStyle = u19t8_playerRes;
                        BowlerHand = u19t8_playerBowl_hand;



                        bowlerStyle_selection = u19t8_bowlStyle_selection;


                        allrounderList = u19t8_allrounder;
                        break;
                    case 8:
                        batsmanNames = u19t9_playerNames;
                        batsmanHand = u19t9_playerHand;
                        BowlerStyle = u19t9_playerRes;
                        BowlerHand = u19t9_playerBowl_hand;



                        bowlerStyle_selection = u19t9_bowlStyle_selection;


                        allrounderList = u19t9_allrounder;
                        break;
                    case 9:
                        batsmanNames = u19t10_playerNames;
                        batsmanHand = u19t10_playerHand;
                        BowlerStyle = u19t10_playerRes;
                        BowlerHand = u19t10_playerBowl_hand;



                        bowlerStyle_selection = u19t10_bowlStyle_selection;


                        allrounderList = u19t10_allrounder;
                        break;
                    case 10:
                        batsmanNames = u19t11_playerNames;
                        batsmanHand = u19t11_playerHand;
                        BowlerStyle = u19t11_playerRes;
                        BowlerHand = u19t11_playerBowl_hand;



                        bowlerStyle_selection = u19t11_bowlStyle_selection;


                        allrounderList = u19t11_allrounder;
                        break;
                    case 11:
                        batsmanNames = u19t12_playerNames;
                        batsmanHand = u19t12_playerHand;
                        BowlerStyle = u19t12_playerRes;
                        BowlerHand = u19t12_playerBowl_hand;

                        allrounderList = u19t12_allrounder;
                        bowlerStyle_selection = u19t12_bowlStyle_selection;


                        break;
                    case 12:
                        batsmanNames = u19t13_playerNames;
                        batsmanHand = u19t13_playerHand;
                        BowlerStyle = u19t13_playerRes;
                        BowlerHand = u19t13_playerBowl_hand;

                        allrounderList = u19t13_allrounder;
                        bowlerStyle_selection = u19t13_bowlStyle_selection;


                        break;
                    case 13:
                        batsmanNames = u19t14_playerNames;
                        batsmanHand = u19t14_playerHand;
                        BowlerStyle = u19t14_playerRes;
                        BowlerHand = u19t14_playerBowl_hand;

                        allrounderList = u19t14_allrounder;
                        bowlerStyle_selection = u19t14_bowlStyle_selection;


                        break;
                    case 14:
                        batsmanNames = u19t15_playerNames;
                        batsmanHand = u19t15_playerHand;
                        BowlerStyle = u19t15_playerRes;
                        BowlerHand = u19t15_playerBowl_hand;

                        allrounderList = u19t15_allrounder;
                        bowlerStyle_selection = u19t15_bowlStyle_selection;


                        break;
                    case 15:
                        batsmanNames = u19t16_playerNames;
                        batsmanHand = u19t16_playerHand;
                        BowlerStyle = u19t16_playerRes;
                        BowlerHand = u19t16_playerBowl_hand;

                        allrounderList = u19t16_allrounder;
                        bowlerStyle_selection = u19t16_bowlStyle_selection;


                        break;

                    // Index 16 or higher lands here and loads u19t1; the country and nat_t20
                    // branches also send such indices to u19t1's names.
                    default:
                        batsmanNames = u19t1_playerNames;
                        batsmanHand = u19t1_playerHand;
                        BowlerStyle = u19t1_playerRes;
                        BowlerHand = u19t1_playerBowl_hand;


                        allrounderList = u19t1_allrounder;
                        bowlerStyle_selection = u19t1_bowlStyle_selection;

                        break;
                }
       

            // Colour here comes from the profile's stored country, while the country and nat_t20
            // branches read the unprefixed "myOpp" key instead.
            string color_id;
            if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") != null)
                color_id = getPlayerColor_id(PlayerPrefs.GetString(profile_id_allPlayer + "player_Country"));
            else
                color_id = null;

            switch (color_id)
            {
                case "1":
		BowlerColor = new string[]{"a","b","b","b","b","b","b","b","b","b","b"};
                    break;
                case "2":
	BowlerColor = new string[]{"c","b","b","a","a","a","a","a","a","a","a"};
                    break;
                case "3":
BowlerColor = new string[]{"b","b","b","b","b","b","b","b","b","b","d"};
                    break;
                case "4":
BowlerColor = new string[]{"a","a","a","a","a","a","a","a","a","a","a"};
                    break;
                case "5":
BowlerColor = new string[]{"c","c","c","c","c","d","d","d","d","d","a"};
                    break;
                default:
        BowlerColor = new string[]{"a", "b", "c", "d", "a", "b", "c", "d", "a", "b", "c"};
                    break;
            }
        }
        else if (PlayerPrefs.GetString("playerCurrendStand_for_team") == "country")
        {
                // The country branch loads the countryt families for the first ten indices and
                // borrows under-19 families for the rest.
                int team_index;


				   // Same index helper as the u19 branch, so a name at index 3 loads countryt4
				   // here and u19t4 there.
				   team_index = countryTeamId_for_getplayer(name);
 

                switch (team_index)
                {
                    
                    // Indices 0 to 9 load countryt1 to countryt10, each with all six non-colour
                    // fields from the same family.
                    case 0:
                        batsmanNames = countryt1_playerNames;
                        batsmanHand = countryt1_playerHand;
                        BowlerStyle = countryt1_playerRes;
                        BowlerHand = countryt1_playerBowl_hand;
                        allrounderList = countryt1_allrounder;
                        bowlerStyle_selection = countryt1_bowlStyle_selection;

                        break;
                    case 1:
                        batsmanNames = countryt2_playerNames;
                        batsmanHand = countryt2_playerHand;
                        BowlerStyle = countryt2_playerRes;
                        BowlerHand = countryt2_playerBowl_hand;
                        allrounderList = countryt2_allrounder;
                        bowlerStyle_selection = countryt2_bowlStyle_selection;

                        break;
                    case 2:
                        batsmanNames = countryt3_playerNames;
                        batsmanHand = countryt3_playerHand;
                        BowlerStyle = countryt3_playerRes;
                        BowlerHand = countryt3_playerBowl_hand;
                        allrounderList = countryt3_allrounder;
                        bowlerStyle_selection = countryt3_bowlStyle_selection;

                        break;
                    case 3:
                        batsmanNames = countryt4_playerNames;
                        batsmanHand = countryt4_playerHand;
                        BowlerStyle = countryt4_playerRes;
                        BowlerHand = countryt4_playerBowl_hand;
                        allrounderList = countryt4_allrounder;
                        bowlerStyle_selection = countryt4_bowlStyle_selection;

                        break;
                    case 4:
                        batsmanNames = countryt5_playerNames;
                        batsmanHand = countryt5_playerHand;
                        BowlerStyle = countryt5_playerRes;
                        BowlerHand = countryt5_playerBowl_hand;
                        allrounderList = countryt5_allrounder;
                        bowlerStyle_selection = countryt5_bowlStyle_selection;

                        break;
                    case 5:
                        batsmanNames = countryt6_playerNames;
                        batsmanHand = countryt6_playerHand;
                        BowlerStyle = countryt6_playerRes;
                        BowlerHand = countryt6_playerBowl_hand;
                        allrounderList = countryt6_allrounder;
                        bowlerStyle_selection = countryt6_bowlStyle_selection;

                        break;
                    case 6:
                        batsmanNames = countryt7_playerNames;
                        batsmanHand = countryt7_playerHand;
                        BowlerStyle = countryt7_playerRes;
                        BowlerHand = countryt7_playerBowl_hand;
                        allrounderList = countryt7_allrounder;
                        bowlerStyle_selection = countryt7_bowlStyle_selection;

                        break;
                    case 7:
                        batsmanNames = countryt8_playerNames;
                        batsmanHand = countryt8_playerHand;
                        BowlerStyle = countryt8_playerRes;
                        BowlerHand = countryt8_playerBowl_hand;
                        allrounderList = countryt8_allrounder;
                        bowlerStyle_selection = countryt8_bowlStyle_selection;


                        break;
                    case 8:
                        batsmanNames = countryt9_playerNames;
                        batsmanHand = countryt9_playerHand;
                        BowlerStyle = countryt9_playerRes;
                        BowlerHand = countryt9_playerBowl_hand;
                        allrounderList = countryt9_allrounder;
                        bowlerStyle_selection = countryt9_bowlStyle_selection;


                        break;
                    case 9:
                        batsmanNames = countryt10_playerNames;
                        batsmanHand = countryt10_playerHand;
                        BowlerStyle = countryt10_playerRes;
                        BowlerHand = countryt10_playerBowl_hand;
                        allrounderList = countryt10_allrounder;
                        bowlerStyle_selection = countryt10_bowlStyle_selection;
                        break;
                    // Indices 10 to 15 load u19t11 to u19t16, the same arrays the u19 branch loads
                    // for those indices, so a name at index 12 gets u19t13 in both competitions.
                    case 10:
                        batsmanNames = u19t11_playerNames;
                        batsmanHand = u19t11_playerHand;
                        BowlerStyle = u19t11_playerRes;
                        BowlerHand = u19t11_playerBowl_hand;
                        allrounderList = u19t11_allrounder;
                        bowlerStyle_selection = u19t11_bowlStyle_selection;
                        break;
                    case 11:
                        batsmanNames = u19t12_playerNames;
                        batsmanHand = u19t12_playerHand;
                        BowlerStyle = u19t12_playerRes;
                        BowlerHand = u19t12_playerBowl_hand;
                        allrounderList = u19t12_allrounder;
                        bowlerStyle_selection = u19t12_bowlStyle_selection;
                        break;
                    case 12:
                        batsmanNames = u19t13_playerNames;
                        batsmanHand = u19t13_playerHand;
                        BowlerStyle = u19t13_playerRes;
                        BowlerHand = u19t13_playerBowl_hand;
                        allrounderList = u19t13_allrounder;
                        bowlerStyle_selection = u19t13_bowlStyle_selection;
                        break;
                    case 13:
                        batsmanNames = u19t14_playerNames;
                        batsmanHand = u19t14_playerHand;
                        BowlerStyle = u19t14_playerRes;
                        BowlerHand = u19t14_playerBowl_hand;
                        allrounderList = u19t14_allrounder;
                        bowlerStyle_selection = u19t14_bowlStyle_selection;
                        break;
                    case 14:
                        batsmanNames = u19t15_playerNames;
                        batsmanHand = u19t15_playerHand;
                        BowlerStyle = u19t15_playerRes;
                        BowlerHand = u19t15_playerBowl_hand;
                        allrounderList = u19t15_allrounder;
                        bowlerStyle_selection = u19t15_bowlStyle_selection;
                        break;
                    case 15:
                        batsmanNames = u19t16_playerNames;
                        batsmanHand = u19t16_playerHand;
                        BowlerStyle = u19t16_playerRes;
                        BowlerHand = u19t16_playerBowl_hand;
                        allrounderList = u19t16_allrounder;
                        bowlerStyle_selection = u19t16_bowlStyle_selection;
                        break;



                    // Any index above 15 loads u19t1's names, hands, styles, bowling hands and
                    // allrounders.
                    default:
                        batsmanNames = u19t1_playerNames;
                        batsmanHand = u19t1_playerHand;
                        BowlerStyle = u19t1_playerRes;
                        BowlerHand = u19t1_playerBowl_hand;
                        allrounderList = u19t1_allrounder;
                        bowlerStyle_selection = u19t12_bowlStyle_selection;
                        break;
                }


                string color_id;
                // Here the colour id comes from the stored "myOpp" value rather than the profile's
                // country, and that key carries no profile prefix, so every profile shares it.
                if (PlayerPrefs.GetString("myOpp") != null)
                    color_id = getPlayerColor_id(PlayerPrefs.GetString("myOpp"));
                else
                    color_id = null;

                // The table matches the other colour switches entry for entry; the default again
                // covers any id outside "1" to "5", including null.
                switch (color_id)

                {
                    case "1":
	BowlerColor = new string[]{"a","b","b","b","b","b","b","b","b","b","b"};
                        break;
                    case "2":
BowlerColor = new string[]{"c","b","b","a","a","a","a","a","a","a","a"};
                        break;
                    case "3":
BowlerColor = new string[]{"b","b","b","b","b","b","b","b","b","b","d"};
                        break;
                    case "4":
BowlerColor = new string[]{"a","a","a","a","a","a","a","a","a","a","a"};
                        break;
                    case "5":
BowlerColor = new string[]{"c","c","c","c","c","d","d","d","d","d","a"};
                        break;
                    default:
BowlerColor = new string[]{"a", "b", "c", "d", "a", "b", "c", "d", "a", "b", "c"};
                        break;
                }



                    }

            else if (PlayerPrefs.GetString("playerCurrendStand_for_team") == "nat_t20")
            {
                    // Declared ahead of the two shared assignments; it is only read by the switch
                    // below.
                    int team_index;
    
                        // The nat_t20 sides have no role or style-label tables; they take countryt1's.
                        allrounderList = countryt1_allrounder;
                        bowlerStyle_selection = countryt1_bowlStyle_selection;
                        // The two shared fields are set before the lookup and the switch never
                        // touches them, so they hold countryt1's arrays for every nat_t20 team,
                        // whatever index comes back.
                        team_index = countryTeamId_for_getplayer(name);
 

                // Only names, hands, styles and bowling hands are set here: indices 0 to 9 load
                // country_odit1 to country_odit10, 10 to 15 load u19t11 to u19t16, and anything
                // else loads u19t1.
                switch (team_index)
                {
                    case 0:
                        batsmanNames = country_odit1_playerNames;
                        batsmanHand = country_odit1_playerHand;
                        BowlerStyle = country_odit1_playerRes;
                        // Only these four fields come from the country_odit families in this
                        // branch; country_odit11 is loaded by the Kenya check after the chain, not
                        // by any case here.
                        BowlerHand = country_odit1_playerBowl_hand;
                        break;
                    case 1:
                        batsmanNames = country_odit2_playerNames;
                        batsmanHand = country_odit2_playerHand;
                        BowlerStyle = country_odit2_playerRes;
                        BowlerHand = country_odit2_playerBowl_hand;
                        break;
                    case 2:
                        batsmanNames = country_odit3_playerNames;
                        batsmanHand = country_odit3_playerHand;
                        BowlerStyle = country_odit3_playerRes;
                        BowlerHand = country_odit3_playerBowl_hand;
                        break;
                    case 3:
                        batsmanNames = country_odit4_playerNames;
                        batsmanHand = country_odit4_playerHand;
                        BowlerStyle = country_odit4_playerRes;
                        BowlerHand = country_odit4_playerBowl_hand;
                        break;
                    case 4:
                        batsmanNames = country_odit5_playerNames;
                        batsmanHand = country_odit5_playerHand;
                        BowlerStyle = country_odit5_playerRes;
                        BowlerHand = country_odit5_playerBowl_hand;
                        break;
                    case 5:
                        batsmanNames = country_odit6_playerNames;
                        batsmanHand = country_odit6_playerHand;
                        BowlerStyle = country_odit6_playerRes;
                        BowlerHand = country_odit6_playerBowl_hand;
                        break;
                    case 6:
                        batsmanNames = country_odit7_playerNames;
                        batsmanHand = country_odit7_playerHand;
                        BowlerStyle = country_odit7_playerRes;
                        BowlerHand = country_odit7_playerBowl_hand;
                        break;
                    case 7:
                        batsmanNames = country_odit8_playerNames;
                        batsmanHand = country_odit8_playerHand;
                        BowlerStyle = country_odit8_playerRes;
                        BowlerHand = country_odit8_playerBowl_hand;
                        break;
                    case 8:
                        batsmanNames = country_odit9_playerNames;
                        batsmanHand = country_odit9_playerHand;
                        BowlerStyle = country_odit9_playerRes;
                        BowlerHand = country_odit9_playerBowl_hand;
                        break;
                    case 9:
                        batsmanNames = country_odit10_playerNames;
                        batsmanHand = country_odit10_playerHand;
                        BowlerStyle = country_odit10_playerRes;
                        BowlerHand = country_odit10_playerBowl_hand;
                        break;
                    // Worked case: index 11 loads u19t12's names, hands, styles and bowling hands,
                    // while allrounderList and bowlerStyle_selection stay on countryt1; the
                    // country branch, by contrast, gives index 11 u19t12's own allrounders.
                    case 10:
                        batsmanNames = u19t11_playerNames;
                        batsmanHand = u19t11_playerHand;
                        BowlerStyle = u19t11_playerRes;
                        BowlerHand = u19t11_playerBowl_hand;
                        break;
                    case 11:
                        batsmanNames = u19t12_playerNames;
                        batsmanHand = u19t12_playerHand;
                        BowlerStyle = u19t12_playerRes;
                        BowlerHand = u19t12_playerBowl_hand;
                        break;
                    case 12:
                        batsmanNames = u19t13_playerNames;
                        batsmanHand = u19t13_playerHand;
                        BowlerStyle = u19t13_playerRes;
                        BowlerHand = u19t13_playerBowl_hand;
                        break;
                    case 13:
                        batsmanNames = u19t14_playerNames;
                        batsmanHand = u19t14_playerHand;
                        BowlerStyle = u19t14_playerRes;
                        BowlerHand = u19t14_playerBowl_hand;
                        break;
                    case 14:
                        batsmanNames = u19t15_playerNames;
                        batsmanHand = u19t15_playerHand;
                        BowlerStyle = u19t15_playerRes;
                        BowlerHand = u19t15_playerBowl_hand;
                        break;
                    case 15:
                        batsmanNames = u19t16_playerNames;
                        batsmanHand = u19t16_playerHand;
                        BowlerStyle = u19t16_playerRes;
                        BowlerHand = u19t16_playerBowl_hand;
                        break;

                    default:
                        batsmanNames = u19t1_playerNames;
                        batsmanHand = u19t1_playerHand;
                        BowlerStyle = u19t1_playerRes;
                        BowlerHand = u19t1_playerBowl_hand;

                        break;
                }


                // Colour follows the unprefixed "myOpp" value, as in the country branch.
                string color_id;
                if (PlayerPrefs.GetString("myOpp") != null)
                    color_id = getPlayerColor_id(PlayerPrefs.GetString("myOpp"));
                else
                    color_id = null;

                switch (color_id)

                {
                    case "1":
	BowlerColor = new string[]{"a","b","b","b","b","b","b","b","b","b","b"};
                        break;
                    case "2":
BowlerColor = new string[]{"c","b","b","a","a","a","a","a","a","a","a"};
                        break;
                    case "3":
BowlerColor = new string[]{"b","b","b","b","b","b","b","b","b","b","d"};
                        break;
                    case "4":
BowlerColor = new string[]{"a","a","a","a","a","a","a","a","a","a","a"};
                        break;
                    case "5":
BowlerColor = new string[]{"c","c","c","c","c","d","d","d","d","d","a"};
                        break;
                    default:
BowlerColor = new string[]{"a", "b", "c", "d", "a", "b", "c", "d", "a", "b", "c"};
                        break;
                }
            }


        // This check is outside the competition chain and runs on every call, so a team named
        // exactly "Kenya" always ends up with the country_odit11 arrays, overwriting whatever the
        // chosen branch assigned. The comparison is case-sensitive, so "kenya" does not match.
        if (name == "Kenya")
         {
            batsmanNames = country_odit11_playerNames;
            batsmanHand = country_odit11_playerHand;
            BowlerStyle = country_odit11_playerRes;
            BowlerHand = country_odit11_playerBowl_hand;



            bowlerStyle_selection = country_odit11_bowlStyle_selection;
            allrounderList = country_odit11_allrounder;


                string color_id;

                // Kenya's colours also come from "myOpp", replacing any BowlerColor set earlier,
                // including one taken from the aus_league or ipl team tables.
                if (PlayerPrefs.GetString("myOpp") != null)
                    color_id = getPlayerColor_id(PlayerPrefs.GetString("myOpp"));
                else
                    color_id = null;

                // Same colour table as the branches above; the default case means BowlerColor is
                // always reassigned for Kenya.
                switch (color_id)

                {
                    case "1":
	BowlerColor = new string[]{"a","b","b","b","b","b","b","b","b","b","b"};
                        break;
                    case "2":
BowlerColor = new string[]{"c","b","b","a","a","a","a","a","a","a","a"};
                        break;
                    case "3":
BowlerColor = new string[]{"b","b","b","b","b","b","b","b","b","b","d"};
                        break;
                    case "4":
BowlerColor = new string[]{"a","a","a","a","a","a","a","a","a","a","a"};
                        break;
                    case "5":
BowlerColor = new string[]{"c","c","c","c","c","d","d","d","d","d","a"};
                        break;
                    default:
BowlerColor = new string[]{"a", "b", "c", "d", "a", "b", "c", "d", "a", "b", "c"};
                        break;
                }
            }

        // The last step applies to tutorial, sample-match and practice play, judged by two
        // profile-prefixed keys: "playerCurrendStand" equal to "tutoriel", or
        // "currentresultsetprefab" equal to "samplematch" or "Practice". It runs after the Kenya
        // check, so in these modes its colour choice wins even for Kenya. Unlike the competition
        // key, both keys carry the profile id.
        if (PlayerPrefs.GetString(profile_id_allPlayer + "playerCurrendStand") == "tutoriel" || PlayerPrefs.GetString(profile_id_allPlayer + "currentresultsetprefab") == "samplematch" || PlayerPrefs.GetString(profile_id_allPlayer + "currentresultsetprefab") == "Practice")
        {

            // Colour is reset from the profile's stored country for every team in these modes,
            // including aus_league and ipl teams whose colours came from their own tables.
            string color_id;
            if (PlayerPrefs.GetString(profile_id_allPlayer + "player_Country") != null)
                color_id = getPlayerColor_id(PlayerPrefs.GetString(profile_id_allPlayer + "player_Country"));
            else
                color_id = null;

            // Same colour table; the default case means BowlerColor is reassigned even when no
            // country is stored.
            switch (color_id)
            {
                case "1":
		BowlerColor = new string[]{"a","b","b","b","b","b","b","b","b","b","b"};
                    break;
                case "2":
	BowlerColor = new string[]{"c","b","b","a","a","a","a","a","a","a","a"};
                    break;
                case "3":
BowlerColor = new string[]{"b","b","b","b","b","b","b","b","b","b","d"};
                    break;
                case "4":
BowlerColor = new string[]{"a","a","a","a","a","a","a","a","a","a","a"};
                    break;
                case "5":
BowlerColor = new string[]{"c","c","c","c","c","d","d","d","d","d","a"};
                    break;
                default:
        BowlerColor = new string[]{"a", "b", "c", "d", "a", "b", "c", "d", "a", "b", "c"};
                    break;
            }

                // Only two names are swapped: "Privedex XI" gets the divt15 arrays and "Normeza
                // XI" the divt7 arrays. Any other name keeps the squad chosen earlier, with only
                // its colours replaced above. BowlerColor is not touched in this switch, so these
                // two sides keep the country-based colours just set.
                switch (name)
                {
                    case "Privedex XI":
                        // divt15 is also what the non-India div branch loads for index 14, so this
                        // side and that div team share one set of arrays.
                        batsmanNames = divt15_playerNames;
                        batsmanHand = divt15_playerHand;
                        BowlerStyle = divt15_playerRes;
                        BowlerHand = divt15_playerBowl_hand;
                        bowlerStyle_selection = divt15_bowlStyle_selection;


                        allrounderList = divt15_allrounder;


                        break;
                    case "Normeza XI":
                        // divt7 is also what the non-India div branch loads for index 6.
                        batsmanNames = divt7_playerNames;
                        batsmanHand = divt7_playerHand;
                        BowlerStyle = divt7_playerRes;
                        BowlerHand = divt7_playerBowl_hand;
                        bowlerStyle_selection = divt7_bowlStyle_selection;


                        allrounderList = divt7_allrounder;


                        break;


                }
                
                }




         }
    }
