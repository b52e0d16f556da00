// Stand-in for the HSP SDK's Java side, the class that the plug-in's AndroidJavaClass names, and for
// the HSP and Facebook servers behind it, which can't be had here. It holds the objects that it hands
// out in a table of int handles, computes every answer from its public data and the call's arguments,
// and answers by UnitySendMessage to "HSPUnityPluginController" in the plug-in's callback format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.unity3d.player;

namespace com.hangame.hsp.unity
{
    public static class HSPUnityPluginAndroid
    {
        public const int SUCCESS = 0;
        public const int FAILURE = 1;

        // The signed-in member.
        public static long MemberNo;
        public static List<Game> Games = new List<Game>();
        public static List<GameLog> GameLogs = new List<GameLog>();

        private static readonly Dictionary<int, object> sObjects = new Dictionary<int, object>();
        private static int sLastHandle;

        public static int AddObject(object value)
        {
            sObjects[++sLastHandle] = value;
            return sLastHandle;
        }

        private static T Get<T>(int handle)
        {
            return (T)sObjects[handle];
        }

        private static string Token(object value)
        {
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is DateTime) return ((DateTime)value).ToString("yyyyMMddHHmmss");
            if (value is IEnumerable && !(value is string)) return "[" + string.Join(",", ((IEnumerable)value).Cast<object>().Select(Token)) + "]";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // The count, then a new handle for each object.
        private static string Handles(IEnumerable<object> values)
        {
            List<object> tokens = new List<object> { values.Count() };
            tokens.AddRange(values.Select(value => (object)AddObject(value)));
            return string.Join("|", tokens);
        }

        private static void Send(string callback, params object[] tokens)
        {
            UnityPlayer.UnitySendMessage("HSPUnityPluginController", callback, string.Join("|", tokens.Select(Token)));
        }

        // An object's public fields, for its toString.
        private static string Describe(int handle)
        {
            object value = sObjects[handle];
            return value.GetType().Name + "{" + string.Join(", ", value.GetType().GetFields().Select(field => field.Name + "=" + Token(field.GetValue(value)))) + "}";
        }

        // Game >

        public static string hsp_game_toString(int gameNum) { return Describe(gameNum); }
        public static int hsp_game_getGameNo(int gameNum) { return Get<Game>(gameNum).GameNo; }
        public static string hsp_game_getGameID(int gameNum) { return Get<Game>(gameNum).GameID; }
        public static string hsp_game_getGameName(int gameNum) { return Get<Game>(gameNum).GameName; }
        public static string hsp_game_getGameIconURL(int gameNum) { return Get<Game>(gameNum).GameIconURL; }
        public static string hsp_game_getStatusCode(int gameNum) { return Get<Game>(gameNum).StatusCode; }
        public static long hsp_game_getAdminMemberNo(int gameNum) { return Get<Game>(gameNum).AdminMemberNo; }
        public static string hsp_game_getRedirectionURL(int gameNum) { return Get<Game>(gameNum).RedirectionURL; }
        public static string hsp_game_getBundleID(int gameNum) { return Get<Game>(gameNum).BundleID; }
        public static string hsp_game_getCustomURL(int gameNum) { return Get<Game>(gameNum).CustomURL; }
        public static bool hsp_game_isSupported(int gameNum) { return Get<Game>(gameNum).Supported; }
        public static bool hsp_game_isInstalled(int gameNum) { return Get<Game>(gameNum).Installed; }

        public static bool hsp_game_launchApp(int gameNum, string requesterURI)
        {
            return Get<Game>(gameNum).Installed;
        }

        // The store page can only be reached from an http URI.
        public static bool hsp_game_launchStore(int gameNum, string requesterURI)
        {
            return requesterURI != null && requesterURI.StartsWith("http");
        }

        public static bool hsp_game_launchAppOrStore(int gameNum, string requesterURI)
        {
            return hsp_game_launchApp(gameNum, requesterURI) || hsp_game_launchStore(gameNum, requesterURI);
        }

        // count -1: every game from index on.
        public static void hsp_game_loadGames(int index, int count, int handlerNum)
        {
            IEnumerable<Game> games = Games.Skip(index);
            if (count != -1)
            {
                games = games.Take(count);
            }
            Send("hsp_game_loadGames_onGamesLoad", handlerNum, Handles(games), SUCCESS);
        }

        public static void hsp_game_loadGames2(int[] gameNos, int handlerNum)
        {
            Send("hsp_game_loadGames_onGamesLoad", handlerNum, Handles(Games.Where(game => gameNos.Contains(game.GameNo))), SUCCESS);
        }

        // Game <

        // GameLog >

        public static string hsp_gameLog_toString(int gameLogNum) { return Describe(gameLogNum); }
        public static int hsp_gameLog_getGameNo(int gameLogNum) { return Get<GameLog>(gameLogNum).GameNo; }
        public static string hsp_gameLog_getFirstPlayedDate(int gameLogNum) { return Token(Get<GameLog>(gameLogNum).FirstPlayedDate); }
        public static string hsp_gameLog_getLastPlayedDate(int gameLogNum) { return Token(Get<GameLog>(gameLogNum).LastPlayedDate); }

        // memberNo 0: the signed-in member. In order of first play.
        public static void hsp_gameLog_loadGameLogs(int[] gameNos, long memberNo, int handlerNum)
        {
            long member = memberNo == 0 ? MemberNo : memberNo;
            IEnumerable<GameLog> logs = GameLogs.Where(log => log.MemberNo == member && gameNos.Contains(log.GameNo)).OrderBy(log => log.FirstPlayedDate);
            Send("hsp_gameLog_loadGameLogs_onGameLogsLoad", handlerNum, Handles(logs), SUCCESS);
        }

        // GameLog <

        // DetailedProfile >

        public static string hsp_detailedProfile_toString(int detailedProfileNum) { return Describe(detailedProfileNum); }
        public static bool hsp_detailedProfile_isAdmin(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).Admin; }
        public static int hsp_detailedProfile_getRelationTypeFromMe(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).RelationTypeFromMe; }
        public static int hsp_detailedProfile_getRelationTypeToMe(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).RelationTypeToMe; }
        public static bool hsp_detailedProfile_isNicknameChanged(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).NicknameChanged; }
        public static int hsp_detailedProfile_getAge(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).Age; }
        public static int hsp_detailedProfile_getGender(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).Gender; }
        public static string hsp_detailedProfile_getTodayWords(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).TodayWords; }
        public static bool hsp_detailedProfile_isAgeExposed(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).AgeExposed; }
        public static bool hsp_detailedProfile_isGenderExposed(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).GenderExposed; }
        public static int hsp_detailedProfile_getPunishmentCount(int detailedProfileNum, int type) { return Get<DetailedProfile>(detailedProfileNum).PunishmentCounts[type]; }
        public static string hsp_detailedProfile_getPunishmentEndDate(int detailedProfileNum, int type) { return Token(Get<DetailedProfile>(detailedProfileNum).PunishmentEndDates[type]); }
        public static bool hsp_detailedProfile_isIdpIDExposed(int detailedProfileNum, int code) { return Get<DetailedProfile>(detailedProfileNum).IdpIDExposed[code]; }
        public static string hsp_detailedProfile_getIdpID(int detailedProfileNum, int code) { return Get<DetailedProfile>(detailedProfileNum).IdpIDs[code]; }
        public static string hsp_detailedProfile_getGameUserData(int detailedProfileNum) { return Get<DetailedProfile>(detailedProfileNum).GameUserData; }

        // "count|no|no…"
        public static string hsp_detailedProfile_getPlayedGameNoList(int detailedProfileNum)
        {
            List<int> gameNos = Get<DetailedProfile>(detailedProfileNum).PlayedGameNos;
            return string.Join("|", new[] { gameNos.Count }.Concat(gameNos));
        }

        // DetailedProfile <
    }
}
