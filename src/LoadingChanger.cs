/*
 * Fills a loading screen with a random cricket fact in desc and a random sprite in sachinImg
 * through ChangeScreen, which LoadNextScreen.Start calls through inheritance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

/// <summary>
/// Base class holding the loading screen's text, image and fact list, and subclasses call
/// ChangeScreen once their references are assigned.
/// </summary>
public class LoadingChanger : MonoBehaviour
{
	/// <summary>
	/// Pictures to choose from. It must hold at least one, because Random.Range(0, 0) returns 0 and
	/// indexing an empty array throws.
	/// </summary>
	public Sprite[] sachinSprite;
	/// <summary>
	/// Image that receives the chosen sprite, and it must be assigned before ChangeScreen runs.
	/// </summary>
	public Image sachinImg;
	/// <summary>
	/// Receives one fact string exactly as written in the array.
	/// </summary>
	public Text desc;

	/// <summary>
	/// Facts shown one at a time. Entries can be added or removed freely, because the index range
	/// is taken from Length rather than from a fixed count.
	/// </summary>
	string[] Facts_Array = new string[] {
		"MS Dhoni is the only player in cricket history to win all major tournaments as a captain. He has won the World cup, T-20 world cup, Champions trophy, IPL and the Champions league",
		"The highest total until now for an INT T-20 game has been 260/6 by Sri Lanka against Kenya. Sri Lanka won that match by a record 172 runs",
		"India's highest score in an INT T20 match is 218/4 against England in South Africa",
		"Yuvraj Singh holds the record for the fastest 50 in World cup T20 Matches. He scored it in just 12 balls! He also scored Six 6's in that infamous Stuart Broad over in the same game!",
		"Aaron Finch holds the record for the highest score in International T20's. He scored 156 in just 63 balls against England in Southampton in 2013!",
		"Among Indians, Suresh Raina has the highest score in Int T20's. He scored 101 runs in 60 balls vs South Africa in 2010!",
		"Chris Gayle and Brendon McCullum hold the record for the highest no of 50's by a single batsman in Int T-20's both have scored 13 fifties each",
		"Brendon Mccullum is the only player to have scored 2 centuries in the T-20 internationals",
		"All World T20 sixes records belong to Chris Gayle! 10 in an innings (2007), 16 in a tournament (2012) and 47 overall (2007-12)!",
		"Mahela Jayawardene has scored most runs 1016 in World cup T20 history while Lasith Malinga has taken most wickets 38.",
		"Tilkaratne Dilshan has scored most runs in single edition of World cup T20.He scored 317 runs in 7 matches in 2009",
		"New Zealand is the only team to be involved in two tied matches in World cup T20’s. The Kiwis lost both matches in the super over!",
		"Gautam Gambhir holds the record for both, most number of fifties -26 and most ducks in IPL - 11",
		"Parthiv Patel has played for 6 Different franchises in the 8 seasons of the IPL.The most by any player",
		"Manish Pandey and Robin Uthappa both have played for 4 different IPL Teams but they both have been in the same team for all 8 seasons of the IPL",
		"In the 2013 edition of IPL Dale Steyn bowled 212 dot balls, highest by any bowler. In total he bowled 407 balls in that season, more than 50% of which were dot balls",
		"Adam Gilchrist has the best bowling figures in IPL. In his last IPL match he bowled just one ball and took the wicket of Harbhajan Singh",
		"Yusuf Pathan and Rohit Sharma are the only two players who have won the IPL three times- the most by any player in the league",
		"Lasith Malinga holds the record for most number of wickets in a season. He picked up 28 wickets in 2014 making him the one to beat in terms of Wickets in the IPL ",
		"Every year, Royal Challengers Bangalore promote the Go Green Initiative by wearing green jersey for one home game",
		"Shane Warne claimed that the 100 by Yusuf Pathan against Mumbai Indians was the best knock he had ever seen in the IPL. Yusuf reached three figures in just 37 deliveries",
		"The lowest team score in the IPL is 58 by Rajasthan Royals while chasing a measly 134 by the Royal challengers in Capetown in 2009",
		"Anil Kumble's best figure in the IPL is  5/5.yet the Man of the Match award still eluded him. It went to his team mate Rahul dravid who scored 66 against RR in 2009 at Cape Town",
		"Brendon McCullum set the IPL alight in the inaugural match of the IPL in 2008. He scored a massive 158 in just 73 balls against Bangalore",
		"Chris Gayle holds the record for the Highest score by an Individual batsman in the IPL , He scored 175* against Pune just 66 balls",
		"M S Dhoni holds the record for most matches as a captain, he has captained a total of 141 times in the IPL so far.",
		"The Indian Batsman (late) Vinoo Mankad batted at all eleven positions in the Indian team.",
		"Allan Border was the first man to score 150 in both innings of a test match in 1979-80",
		"Courtney Walsh took 5 for 1 in an ODI in Sharjah in 1986-87",
		"The first batsman to share in 50 century partnerships in Tests was India is by Sunil Gavaskar.",
		"Gundappa Vishwanath, Mohammed Azharuddin, Saurav Ganguly and Virender Sehwag have all scored centuries on their test debut for India.",
		"The only bowler to have got the great Aussie Sir Don Bradman out hit wicket was India Lala Amarnath.",
		"B Chandrashekhar is the only cricketer to have scored fewer runs in his test career than the number of wickets he took 242 wickets and 177 runs.",
		"Australia has played in the World Cup finals on 7 occasions, in 1975, 1987, 1996, 1999, 2003, 2007 and 2015. They won on 5 occasions, in 1987, 1999, 2003, 2007 and 2015.",
		"Sachin Tendulkar, Waqar Younis and Salil Ankola all made all made their debut in the same Test at Karachi in 1989.",
		"Lala Amarnath is the only person to have got Sir Don Bradman out hit-wicket in test cricket. Probir Sen is the only keeper to have stumped the Don in tests.",
		"Waqar Younis who eventually took 789 international wickets, was supposedly spotted by Imran Khan, who was watching a domestic match on TV in at that time.",
		"Former Sri Lankan off spinner Kumara Dharmasena holds the record for umpiring the most no. of games in the IPL. He has appeared in 68 games as an umpire",
		"Former Indian Player Vino Mankad is the only cricketer to have batted at all positions, Number One to Eleven.",
		"434 for 9 in 49.5 overs is the highest total in One Day International history and it was done by South Africa beat Australia.",
		"263/5 has been the highest total set by a team in the IPL. It was a game between Bangalore and Pune where Chris Gayle smashed a world record innings of 175*.",
		"Chris Gayle has won the most 6’s award 4 times in the last 8 seasons of the IPL",
		"The only international player to win a man of the final in the IPL is Kieron Pollard. He won it in 2013",
	};

	/// <summary>
	/// Fact and picture are picked independently, so any fact can appear with any picture. Calling
	/// it again rerolls both and may repeat the previous pick.
	/// </summary>
	public void ChangeScreen ()
	{
		// Written as UnityEngine.Random because the System import also brings System.Random, which
		// would make a bare Random ambiguous. The int overload excludes Length, so every index
		// from 0 to Length - 1 is reachable.
		desc.text = Facts_Array [UnityEngine.Random.Range (0, Facts_Array.Length)];
		sachinImg.sprite =sachinSprite [UnityEngine.Random.Range (0, sachinSprite.Length)];
	}
}
