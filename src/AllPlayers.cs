/*
 * Holds private per-player string arrays plus a flag and an integer for this partial AllTeam
 * subclass.
 */
using UnityEngine;

public partial class AllPlayers : AllTeam
{
    private string[] batsmanNames;
    private string[] batsmanHand;
    private string[] BowlerTeamName;
    private string[] BowlerStyle;
    private string[] BowlerHand;
    private string[] BowlerColor;
    private bool isArrange_batsman;
    private int wk_pos;
}
