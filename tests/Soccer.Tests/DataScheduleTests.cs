/*
 * Tests the schedule readers Matches, MatchDetail, Statistics and LeagueStandings against staged
 * replies. Matches reads an XML reply into rows grouped by league, and a blank or absent score
 * reads back as 999. MatchDetail parses one of three comma layouts, chosen by the type it is
 * given; the Detail helper adds a fresh one, waits, and checks its URL. Statistics and MatchDetail
 * report through a data-available flag when the server answers with a not-found text.
 */
using System;
using System.Linq;
using SoccerData;
using UnityEngine;
using Xunit;
using static Stage;

public class DataScheduleTests
{
	/// <summary>
	/// Kick-off times are read as device-local times, so the expected values use the same
	/// conversion.
	/// </summary>
	static DateTime Local(double unix) => DateTimeOffset.FromUnixTimeSeconds((long)unix).LocalDateTime;

	[Fact]
	public void MatchesOfADayComeInLeagueGroups()
	{
		const int type = 1;
		Stage.Begin();
		// Nine, eight and seven attributes: three row layouts (the root, with none, is skipped).
		Stage.Write("matches." + type + ".txt", "<matches>"
			+ "<m l=\"Premier\" h=\"Ayr\" a=\"Bath\" t=\"1700000000\" id=\"11\" hs=\"2\" as=\"\" s=\"Finished\" x=\"\"/>"
			+ "<m l=\"Premier\" h=\"Cork\" a=\"Dover\" t=\"1700000000\" r=\"4\" hs=\"1\" as=\"0\" id=\"12\"/>"
			+ "<m l=\"Liga\" h=\"Elche\" a=\"Fulda\" t=\"1700003600\" id=\"13\" hs=\"\" as=\"3\"/></matches>");
		var matches = Add<Matches>();
		string error = null;
		matches.init("MATCHESTIME", string.Empty, 1700000000, type, ref error);

		Assert.True(Stage.RunUntil(matches.isDone));
		// The time and type given to init become the URL parameters.
		Sent(Api + "matches.php?time=1700000000&type=" + type);
		Assert.Equal(2, matches.getLeagueCount());
		// League groups follow first appearance: Premier has 2 rows and Liga 1.
		Assert.Equal(new[] { 2, 1 }, matches.getCountContentLeague());
		Match first = matches.getElementOf(0), second = matches.getElementOf(1), third = matches.getElementOf(2);
		// The empty as attribute reads as 999, and the s attribute comes back through
		// getTimeFixture.
		Assert.Equal(("Premier", "Ayr", "Bath", "11", 2, 999, "Finished"), (first.getLeague(), first.getHometeam(), first.getAwayteam(), first.getMatchid(), first.getHomeScore(), first.getAwayScore(), first.getTimeFixture()));
		Assert.Equal(Local(1700000000), first.getDateTime());
		Assert.False(first.isTomorrow());   // a match of 2023
		Assert.Equal(("Cork", "12", 4, 1, 0), (second.getHometeam(), second.getMatchid(), second.getRound(), second.getHomeScore(), second.getAwayScore()));
		// The empty hs attribute reads as 999, while as="3" gives 3.
		Assert.Equal(("Liga", "Fulda", "13", 999, 3), (third.getLeague(), third.getAwayteam(), third.getMatchid(), third.getHomeScore(), third.getAwayScore()));
	}

	[Fact]
	public void MatchesErrorReplyIsDoneWithNoRowsAndStaysDone()
	{
		Stage.Begin();
		var matches = Add<Matches>();
		string error = null;
		matches.init("MATCHESTIME", string.Empty, 1700000000, 0, ref error);

		// No reply file: the stand-in answers 404, which comes back as "ERROR:...".
		Assert.True(Stage.RunUntil(matches.isDone));
		Assert.Equal(0, matches.getSize());
		// A second isDone call still returns true after the error reply.
		Assert.True(matches.isDone());
	}

	/// <summary>
	/// Each call adds a new MatchDetail, so one type's parse never sees another's fields. The
	/// expected URL ends with an empty tokenkey.
	/// </summary>
	static MatchDetail Detail(string matchid, string type)
	{
		var detail = Add<MatchDetail>();
		string error = null;
		detail.init(matchid, type, ref error);
		Assert.True(Stage.RunUntil(detail.isDone));
		Sent(Api + "match.php?matchid=" + matchid + "&type=" + type + "&tokenkey=");
		return detail;
	}

	[Fact]
	public void MatchDetailReadsHeaderEventsAndLineup()
	{
		Stage.Begin();
		Stage.Write("match.HEAD2HEAD.txt", "HEAD2HEAD,Premier,501,Ayr,502,Bath,Finished,1700000000,2,1");
		// The six fields after EVENT are home goals, away goals, home yellows, away yellows, home
		// reds and away reds, each split on semicolons. An empty field gives one empty string, as
		// the away goals show.
		Stage.Write("match.EVENT.txt", "EVENT,23': Ray;67': Lee,,12': Kim,,,88': Roe");
		// After the two formations and two goalkeepers, the lists alternate home then away for
		// defence, midfield and forward. That puts E to H as the away defence and R to T as the
		// away forward line.
		Stage.Write("match.LINEUP.txt", "LINEUP,4-4-2,4-3-3,Ann,Bob,A;B;C;D,E;F;G;H,I;J;K;L,M;N;O,P;Q,R;S;T");
		Stage.Write("match.99.txt", "EVENT NOT FOUND");

		var head = Detail("77", "HEAD2HEAD");
		Assert.Equal(("Premier", 501, "Ayr", 502, "Bath", "Finished", 2, 1), (head.getLeague(), head.getHomeID(), head.getHometeam(), head.getAwayID(), head.getAwayteam(), head.getTimeFixture(), head.getHomeScore(), head.getAwayScore()));
		Assert.Equal(Local(1700000000), head.getDate());

		var events = Detail("77", "EVENT");
		Assert.True(events.isDataAvailable());
		Assert.Equal(new[] { "23': Ray", "67': Lee" }, events.getHomeGoalDetail());
		Assert.Equal(new[] { "" }, events.getAwayGoalDetail());
		Assert.Equal(new[] { "12': Kim" }, events.getHomeYellowCardDetail());
		Assert.Equal(new[] { "88': Roe" }, events.getAwayRedCardDetail());

		var lineup = Detail("77", "LINEUP");
		Assert.Equal(("4-4-2", "4-3-3"), (lineup.getHomeFormation(), lineup.getAwayFormation()));
		Assert.Equal(new[] { "Ann" }, lineup.getHomeLineupGoalkeeper());
		Assert.Equal(new[] { "E", "F", "G", "H" }, lineup.getAwayLineupDefense());
		Assert.Equal(new[] { "M", "N", "O" }, lineup.getAwayLineupMidfield());
		Assert.Equal(new[] { "R", "S", "T" }, lineup.getAwayLineupFoward());

		// A not-found text leaves isDataAvailable false.
		Assert.False(Detail("99", "EVENT").isDataAvailable());
	}

	[Fact]
	public void StatisticsAreReadAndAMissingMatchClearsTheFlag()
	{
		Stage.Begin();
		// The pairs are home then away for shots, shots on goal, saves and corners.
		Stage.Write("statistics.77.txt", "MATCHSTAT,5,3,2,1,4,6,7,0");
		Stage.Write("statistics.99.txt", "MATCHID NOT FOUND");
		var stats = Add<Statistics>();
		string error = null;
		stats.init("77", ref error);

		Assert.True(Stage.RunUntil(stats.isDone));
		Sent(Api + "statistics.php?matchid=77&tokenkey=");
		Assert.Equal(1, stats.getDataAvailableFlag());
		Assert.Equal((5, 3, 2, 1, 4, 6, 7, 0), (stats.getHomeShots(), stats.getAwayShots(), stats.getHomeShotsOnGoal(), stats.getAwayShotsOnGoal(), stats.getHomeSaves(), stats.getAwaySaves(), stats.getHomeCorners(), stats.getAwayCorners()));

		// The screen asks again on the same component (MainSchedule_Statistics.Update).
		stats.init("99", ref error);
		Assert.True(Stage.RunUntil(stats.isDone));
		// A second init on the same component drops the flag from 1 to 0 when the reply is a
		// not-found text.
		Assert.Equal(0, stats.getDataAvailableFlag());
	}

	[Fact]
	public void LeagueTableIsRead()
	{
		Stage.Begin();
		// Each record is team, played, won, drawn, lost, goals for, goals against and points. The
		// trailing separator adds no row.
		Stage.Write("livetable.txt", "Ayr,10,7,2,1,20,8,23;Bath,10,6,3,1,15,9,21;");
		var table = Add<LeagueStandings>();
		string error = null;
		table.init("77", ref error);

		Assert.True(Stage.RunUntil(table.isDone));
		Sent(Api + "livetable.php?matchid=77&event=matchid");
		Assert.Equal(2, table.getSize());
		var bath = table.getElementOf(1);
		Assert.Equal(("Bath", 10, 6, 3, 1, 15, 9, 21), (bath.getTeamname(), bath.getPlayed(), bath.getWon(), bath.getDraw(), bath.getLost(), bath.getFor(), bath.getAgainst(), bath.getPoint()));
	}
}
