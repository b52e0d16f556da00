/*
 * Runs HSPGame and HSPGameLog against four games set up before each test and checks the lists
 * returned through the recorder's last call. Games are numbered 1 to 4 and only game 1 is
 * installed. Every field is derived from the game's number, so a loaded game can be checked field
 * by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.hangame.hsp.unity;
using Xunit;
using Android = com.hangame.hsp.unity.HSPUnityPluginAndroid;

public class GameTests
{
    Recorder recorder = new Recorder();

    public GameTests()
    {
        Host.Start();
        Android.MemberNo = 100;
        Android.Games = Enumerable.Range(1, 4).Select(no => new Game { GameNo = no, GameID = "ID" + no, GameName = "Game " + no, GameIconURL = "http://icon/" + no,
            StatusCode = "S" + no, AdminMemberNo = 900 + no, RedirectionURL = "http://store/" + no, BundleID = "bundle." + no, CustomURL = "game" + no + "://",
            Supported = true, Installed = no == 1 }).ToList();
    }

    List<T> Loaded<T>()
    {
        // The last recorded call must end with result 0; its first argument is then taken as the
        // loaded list.
        Assert.EndsWith("result 0)", recorder.Calls.Last());
        return (List<T>)recorder.Last[0];
    }

    string GameNos()
    {
        return string.Join(",", Loaded<HSPGame>().Select(game => game.GetGameNo()));
    }

    [Fact]
    public void LoadGamesByRangeAndByList()
    {
        // 1 and 2 act as start index and count: skipping game 1 gives games 2 and 3, and a count
        // of -1 reaches the end of the list.
        HSPGame.LoadGames(1, 2, recorder);
        Assert.Equal("2,3", GameNos());
        HSPGame.LoadGames(1, -1, recorder);
        Assert.Equal("2,3,4", GameNos());
        // The answer comes in game number order, not in the order asked for.
        HSPGame.LoadGames(new List<int> { 4, 1 }, recorder);
        Assert.Equal("1,4", GameNos());

        HSPGame game = Loaded<HSPGame>()[1];
        // The admin member number comes back as a long: 900 + 4 = 904.
        Assert.Equal(new object[] { 4, "ID4", "Game 4", "http://icon/4", "S4", 904L, "http://store/4", "bundle.4", "game4://", true, false },
            new object[] { game.GetGameNo(), game.GetGameID(), game.GetGameName(), game.GetGameIconURL(), game.GetStatusCode(), game.GetAdminMemberNo(),
                game.GetRedirectionURL(), game.GetBundleID(), game.GetCustomURL(), game.IsSupported(), game.IsInstalled() });
        Assert.Contains("GameName=Game 4", game.ToString());
    }

    [Fact]
    public void LaunchAppStoreOrEither()
    {
        HSPGame.LoadGames(0, 2, recorder);
        HSPGame installed = Loaded<HSPGame>()[0], missing = Loaded<HSPGame>()[1];

        Assert.True(installed.LaunchApp("hole://back"));
        Assert.False(missing.LaunchApp("hole://back"));
        // Opening the store succeeds with the http address and fails with the custom scheme, and
        // LaunchAppOrStore on the game that is not installed follows that same answer.
        Assert.True(missing.LaunchStore("http://hole/back"));
        Assert.False(missing.LaunchStore("hole://back"));
        Assert.True(installed.LaunchAppOrStore("hole://back"));
        Assert.True(missing.LaunchAppOrStore("http://hole/back"));
        Assert.False(missing.LaunchAppOrStore("hole://back"));
    }

    [Fact]
    public void LoadGameLogsOfMeAndOfAnotherMember()
    {
        DateTime day = new DateTime(2026, 3, 1, 9, 30, 15);
        Android.GameLogs = new List<GameLog>
        {
            new GameLog { MemberNo = 100, GameNo = 1, FirstPlayedDate = day.AddDays(2), LastPlayedDate = day.AddDays(9) },
            new GameLog { MemberNo = 100, GameNo = 2, FirstPlayedDate = day, LastPlayedDate = day.AddDays(5) },
            new GameLog { MemberNo = 100, GameNo = 3, FirstPlayedDate = day.AddDays(1), LastPlayedDate = day.AddDays(1) },
            new GameLog { MemberNo = 200, GameNo = 1, FirstPlayedDate = day, LastPlayedDate = day },
        };

        // Member 0 selects the member set in the constructor, 100. Game 3 is left out because it
        // was not asked for, and game 2 comes first, having both the earlier first and the earlier
        // last play.
        HSPGameLog.LoadGameLogs(new List<int> { 1, 2 }, 0, recorder);
        List<HSPGameLog> logs = Loaded<HSPGameLog>();
        Assert.Equal(new[] { 2, 1 }, logs.Select(log => log.GetGameNo()));
        // Under the th-TH culture set by Host.Start, the dates still come back equal to the
        // Gregorian values given.
        Assert.Equal(new[] { day, day.AddDays(5) }, new[] { logs[0].GetFirstPlayedDate(), logs[0].GetLastPlayedDate() });

        HSPGameLog.LoadGameLogs(new List<int> { 1, 2 }, 200, recorder);
        Assert.Equal(new[] { 1 }, Loaded<HSPGameLog>().Select(log => log.GetGameNo()));
    }
}
