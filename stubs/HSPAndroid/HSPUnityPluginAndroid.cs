// Stand-in for the HSP SDK's Java side, the class that the plug-in's AndroidJavaClass names, and for
// the HSP and Facebook servers behind it, which can't be had here. It holds the objects that it hands
// out in a table of int handles, computes every answer from its public data and the call's arguments,
// and answers by UnitySendMessage to "HSPUnityPluginController" in the plug-in's callback format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using com.unity3d.player;

namespace com.hangame.hsp.unity
{
    public static class HSPUnityPluginAndroid
    {
        private const int SUCCESS = 0;
        private const int FAILURE = 1;

        // The signed-in member.
        public static long MemberNo;
        public static List<Game> Games = new List<Game>();
        public static List<GameLog> GameLogs = new List<GameLog>();
        public static List<GameMail> Mails = new List<GameMail>();
        public static List<Item> Items = new List<Item>();
        public static List<FacebookUser> FacebookUsers = new List<FacebookUser>();
        // The Facebook session's token; null when signed out.
        public static string FacebookAccessToken;

        private static readonly Dictionary<int, object> sObjects = new Dictionary<int, object>();
        private static int sLastHandle;
        private static long sLastMailNo;
        private static long sTransactionId;
        private static List<Item> sDeliveredItems = new List<Item>();
        private static FacebookUser sFacebookUser;

        // The file that HSPFacebook has Application.CaptureScreenshot write before an upload of the screen.
        private const string SCREENSHOT = "facebookScreenShot.png";

        // HSPGameMailBoxType
        private const int OUTGOING = 0;
        private const int INCOMING = 1;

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
            if (value is DateTime) return ((DateTime)value).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            if (value is IEnumerable && !(value is string)) return "[" + string.Join(",", ((IEnumerable)value).Cast<object>().Select(Token)) + "]";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Counted(int count, IEnumerable<object> tokens)
        {
            return string.Join("|", new object[] { count }.Concat(tokens).Select(Token));
        }

        // The count, then a new handle for each object.
        private static string Handles(IEnumerable<object> values)
        {
            return Counted(values.Count(), values.Select(value => (object)AddObject(value)));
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

        // GameMail >

        public static string hsp_gameMail_toString(int gameMailNum) { return Describe(gameMailNum); }
        public static long hsp_gameMail_getMailNo(int gameMailNum) { return Get<GameMail>(gameMailNum).MailNo; }
        public static long hsp_gameMail_getSenderMemberNo(int gameMailNum) { return Get<GameMail>(gameMailNum).SenderMemberNo; }
        public static long hsp_gameMail_getReceiverMemberNo(int gameMailNum) { return Get<GameMail>(gameMailNum).ReceiverMemberNo; }
        public static bool hsp_gameMail_isSenderAdmin(int gameMailNum) { return Get<GameMail>(gameMailNum).SenderAdmin; }
        public static bool hsp_gameMail_isReceiverAdmin(int gameMailNum) { return Get<GameMail>(gameMailNum).ReceiverAdmin; }
        public static int hsp_gameMail_getContentType(int gameMailNum) { return Get<GameMail>(gameMailNum).ContentType; }
        public static string hsp_gameMail_getContent(int gameMailNum) { return Get<GameMail>(gameMailNum).Content; }
        public static string hsp_gameMail_getSentDate(int gameMailNum) { return Token(Get<GameMail>(gameMailNum).SentDate); }
        public static string hsp_gameMail_getReceivedDate(int gameMailNum) { return Token(Get<GameMail>(gameMailNum).ReceivedDate); }
        public static string hsp_gameMail_getReserved(int gameMailNum) { return Get<GameMail>(gameMailNum).Reserved; }

        // Outgoing: sent by the signed-in member; incoming: sent to the signed-in member.
        private static bool InBox(GameMail mail, int targetMailBox)
        {
            if (targetMailBox == OUTGOING)
            {
                return mail.SenderMemberNo == MemberNo && !mail.RemovedFromOutgoing;
            }
            return mail.ReceiverMemberNo == MemberNo && !mail.RemovedFromIncoming;
        }

        // From the signed-in member, dated now (to the second, as the dates travel).
        public static void hsp_gameMail_sendGameMail(long receiverMemberNo, int contentType, string content, int handlerNum)
        {
            DateTime now = DateTime.ParseExact(Token(DateTime.Now), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            GameMail mail = new GameMail { MailNo = ++sLastMailNo, SenderMemberNo = MemberNo, ReceiverMemberNo = receiverMemberNo,
                ContentType = contentType, Content = content, SentDate = now, ReceivedDate = now };
            Mails.Add(mail);
            Send("hsp_gameMail_sendGameMail_onGameMailSend", handlerNum, AddObject(mail), SUCCESS);
        }

        // The box's mails of that content type sent at or before baseDate, newest first: one page, then the total count.
        public static void hsp_gameMail_loadGameMails(int contentType, int targetMailBox, string baseDate, int pageNo, int pageSize, bool updateReadTime, int handlerNum)
        {
            DateTime date = DateTime.ParseExact(baseDate, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            List<GameMail> mails = Mails.Where(mail => InBox(mail, targetMailBox) && mail.ContentType == contentType && mail.SentDate <= date)
                .OrderByDescending(mail => mail.SentDate).ThenByDescending(mail => mail.MailNo).ToList();
            List<GameMail> page = mails.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
            if (updateReadTime)
            {
                page.ForEach(mail => mail.Read = true);
            }
            Send("hsp_gameMail_loadGameMails_onGameMailsLoad", handlerNum, Handles(page), mails.Count, SUCCESS);
        }

        public static void hsp_gameMail_queryNewGameMailCount(int contentType, int handlerNum)
        {
            int count = Mails.Count(mail => InBox(mail, INCOMING) && mail.ContentType == contentType && !mail.Read);
            Send("hsp_gameMail_queryNewGameMailCount_onGameMailCountReceive", handlerNum, count, SUCCESS);
        }

        public static void hsp_gameMail_removeGameMail(int gameMailNum, int targetMailBox, int handlerNum)
        {
            GameMail mail = Get<GameMail>(gameMailNum);
            bool mine = InBox(mail, targetMailBox);
            if (mine && targetMailBox == OUTGOING)
            {
                mail.RemovedFromOutgoing = true;
            }
            else if (mine)
            {
                mail.RemovedFromIncoming = true;
            }
            Send("hsp_gameMail_removeGameMail_onGameMailRemove", handlerNum, mine ? SUCCESS : FAILURE);
        }

        // Only the sender changes a mail.
        public static void hsp_gameMail_modifyGameMail(int gameMailNum, int contentType, string content, int handlerNum)
        {
            GameMail mail = Get<GameMail>(gameMailNum);
            bool mine = InBox(mail, OUTGOING);
            if (mine)
            {
                mail.ContentType = contentType;
                mail.Content = content;
            }
            Send("hsp_gameMail_modifyGameMail_onGameMailModify", handlerNum, mine ? SUCCESS : FAILURE);
        }

        // GameMail <

        // ItemDelivery >

        // The items waiting for the signed-in member, under a new transaction id; this stand-in signs no receipt.
        public static void hsp_itemDelivery_requestItemDelivery(int handlerNum)
        {
            sDeliveredItems = Items.Where(item => item.MemberNo == MemberNo).ToList();
            string items = Counted(sDeliveredItems.Count, sDeliveredItems.SelectMany(item => new object[] { item.ItemId, item.ItemSequence, item.Quantity }));
            Send("hsp_itemDelivery_requestItemDelivery_onRequestItemDelivery", handlerNum, SUCCESS, ++sTransactionId, items, string.Empty);
        }

        // Only for the last transaction: its items of those sequences are delivered.
        public static bool hsp_itemDelivery_finishItemDelivery(long transactionId, long[] itemSequences)
        {
            if (transactionId != sTransactionId)
            {
                return false;
            }
            Items.RemoveAll(item => sDeliveredItems.Contains(item) && itemSequences.Contains(item.ItemSequence));
            return true;
        }

        // ItemDelivery <

        // Facebook >

        private static FacebookUser FindFacebookUser(string facebookId)
        {
            return FacebookUsers.Find(user => user.Id == facebookId);
        }

        // The signed-in member's Facebook user, with a new token; a session that is open stays as it is.
        private static bool SignIn()
        {
            if (sFacebookUser == null)
            {
                sFacebookUser = FacebookUsers.Find(user => user.MemberNo == MemberNo);
                FacebookAccessToken = sFacebookUser == null ? null : Guid.NewGuid().ToString("N");
            }
            return sFacebookUser != null;
        }

        private static void SignOut()
        {
            sFacebookUser = null;
            FacebookAccessToken = null;
        }

        // Signs in first when doAuthentication is set, else needs the session; the post goes on the user's wall.
        private static int Post(bool doAuthentication, string message, string image)
        {
            if (!(doAuthentication ? SignIn() : sFacebookUser != null))
            {
                return FAILURE;
            }
            sFacebookUser.Wall.Add(message + " [" + image + "]");
            return SUCCESS;
        }

        private static int Upload(bool doAuthentication, string message, string imagePath)
        {
            return File.Exists(imagePath) ? Post(doAuthentication, message, imagePath) : FAILURE;
        }

        public static void hsp_facebook_login(bool force, int handlerNum)
        {
            if (force)
            {
                SignOut();
            }
            Send("hsp_facebook_login_onLogin", handlerNum, SignIn() ? SUCCESS : FAILURE);
        }

        public static void hsp_facebook_logout(int handlerNum)
        {
            SignOut();
            Send("hsp_facebook_logout_onLogout", handlerNum, SUCCESS);
        }

        public static void hsp_facebook_verifyAuthentication(int handlerNum)
        {
            Send("hsp_facebook_verifyAuthentication_onAuthenticationVerify", handlerNum, sFacebookUser != null ? SUCCESS : FAILURE);
        }

        public static void hsp_facebook_feed(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, int handlerNum)
        {
            Send("hsp_facebook_feed_onFeed", handlerNum, Post(doAuthentication, message, imageURL));
        }

        public static void hsp_facebook_feedByUI(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, int handlerNum)
        {
            Send("hsp_facebook_feedByUI_onFeed", handlerNum, Post(doAuthentication, message, imageURL));
        }

        public static void hsp_facebook_uploadImagePath(bool doAuthentication, string message, string imagePath, int handlerNum)
        {
            Send("hsp_facebook_uploadImagePath_onImageUpload", handlerNum, Upload(doAuthentication, message, imagePath));
        }

        public static void hsp_facebook_uploadImagePathByUI(bool doAuthentication, string message, string imagePath, int handlerNum)
        {
            Send("hsp_facebook_uploadImagePathByUI_onImageUpload", handlerNum, Upload(doAuthentication, message, imagePath));
        }

        public static void hsp_facebook_uploadScreenShot(bool doAuthentication, string message, int handlerNum)
        {
            Send("hsp_facebook_uploadScreenShot_onImageUpload", handlerNum, Upload(doAuthentication, message, SCREENSHOT));
        }

        public static void hsp_facebook_uploadScreenShotByUI(bool doAuthentication, string message, int handlerNum)
        {
            Send("hsp_facebook_uploadScreenShotByUI_onImageUpload", handlerNum, Upload(doAuthentication, message, SCREENSHOT));
        }

        public static void hsp_facebook_requestUserName(string idCode, int handlerNum)
        {
            FacebookUser user = FindFacebookUser(idCode);
            Send("hsp_facebook_requestUserName_onUserNameReceive", handlerNum, user == null ? string.Empty : user.Name, user == null ? FAILURE : SUCCESS);
        }

        // An unknown id is left out.
        public static void hsp_facebook_queryHSPMemberNos(string[] fbIds, int handlerNum)
        {
            Send("hsp_facebook_queryHSPMemberNos_onHSPMemberNosReceive", handlerNum, Handles(fbIds.Select(FindFacebookUser).Where(user => user != null)), SUCCESS);
        }

        // At most 50 ids at a time.
        public static void hsp_facebook_sendAppRequest(string[] fbIds, string message, int handlerNum)
        {
            Send("hsp_facebook_sendAppRequest_onAppRequestSend", handlerNum, fbIds.Length > 50 ? FAILURE : SUCCESS);
        }

        // -1 when signed out.
        public static int hsp_facebook_getOAuthInfo()
        {
            return sFacebookUser == null ? -1 : AddObject(FacebookAccessToken);
        }

        public static string hsp_oAuth20_toString(int oAuth20Num) { return Get<string>(oAuth20Num); }

        public static string hsp_facebookProfile_toString(int facebookProfileNum) { return Describe(facebookProfileNum); }
        public static string hsp_facebookProfile_getFacebookId(int facebookProfileNum) { return Get<FacebookUser>(facebookProfileNum).Id; }
        public static long hsp_facebookProfile_getMemberNo(int facebookProfileNum) { return Get<FacebookUser>(facebookProfileNum).MemberNo; }
        public static bool hsp_facebookProfile_isMyFriend(int facebookProfileNum) { return Get<FacebookUser>(facebookProfileNum).IsMyFriend; }

        // Facebook <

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
            return Counted(gameNos.Count, gameNos.Cast<object>());
        }

        // DetailedProfile <
    }
}
