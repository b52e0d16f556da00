/*
 * Implements the callback and listener interfaces listed on the class, each with a one-line method
 * that records its name and arguments so tests can assert on exact call text. Got stores the raw
 * arguments in Last, which tests index to pull out objects such as a transaction id or a profile,
 * and appends a rendered line to Calls. Text renders each argument recursively, trying specific
 * types before the general collection and reflection cases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

// A game's callbacks and listeners: each call is kept as it arrived (Last) and as text (Calls),
// a handle object written as its class and handle, a result as its code.
class Recorder :
    HSPCore.HSPLoginCB, HSPCore.HSPLogoutCB, HSPCore.HSPRequestServerUTCCB,
    HSPCore.HSPReceiveBeforeLoginListener, HSPCore.HSPReceiveAfterLoginListener,
    HSPCoin.HSPMigrateCoinCB, HSPCoin.HSPQueryCoinBalanceCB, HSPCoin.HSPQueryCoinHistoryCB,
    HSPMessage.HSPSendTextMessageCB, HSPMessage.HSPLoadMessagesCB, HSPMessage.HSPQueryNewMessageCountCB,
    HSPMessage.HSPReceivePacketListener, HSPMessage.HSPReceivePushNotificationListener,
    HSPMyProfile.HSPLoadMyProfileCB, HSPMyProfile.HSPReportNicknameCB, HSPMyProfile.HSPConfirmToExposeAgeCB,
    HSPMyProfile.HSPChangeMyProfileListener,
    HSPPayment.HSPPurchaseCB, HSPPayment.HSPRedeemCB,
    HSPRanking.HSPLoadRankingsCB, HSPRanking.HSPLoadRankingCB, HSPRanking.HSPQueryScoresByScopeCB, HSPRanking.HSPQueryScoresAroundMemberNoCB,
    HSPLine.HSPQueryLineFriendsCB, HSPLine.HSPQueryMidsCB, HSPLine.HSPRequestMissionStickerCB,
    HSPKakao.HSPQueryHSPMemberNosCB, HSPKakao.HSPQueryKakaoIDsCB,
    HSPProfile.HSPRequestProileImageUrlsCB, HSPProfile.HSPLoadProfilesCB, HSPProfile.HSPQueryCurrentGameNosCB, HSPProfile.HSPLoadDetailedProfileCB,
    HSPGame.HSPLoadGamesCB, HSPGameLog.HSPLoadGameLogsCB,
    HSPGameMail.HSPLoadGameMailsForPageCB, HSPGameMail.HSPQueryNewGameMailCountCB, HSPGameMail.HSPSendGameMailCB, HSPGameMail.HSPRemoveGameMailCB, HSPGameMail.HSPModifyGameMailCB,
    HSPItemDelivery.HSPRequestItemDeliveryCB,
    HSPFacebook.HSPFacebookLoginCB, HSPFacebook.HSPFacebookLogoutCB, HSPFacebook.HSPFacebookVerifyAuthenticationCB, HSPFacebook.HSPFacebookFeedCB,
    HSPFacebook.HSPFacebookFeedByUICB, HSPFacebook.HSPFacebookUploadImageCB, HSPFacebook.HSPFacebookUploadImageByUICB, HSPFacebook.HSPFacebookUploadScreenShotCB,
    HSPFacebook.HSPFacebookUploadScreenShotByUICB, HSPFacebook.HSPFacebookRequestUserNameCB, HSPFacebook.HSPFacebookQueryHSPMemberNosCB, HSPFacebook.HSPFacebookSendAppRequestCB
{
    // Rendered calls in arrival order, e.g. "OnQueryCoinBalance(100, 70, 30, result 0)"; never
    // cleared, so a test sees all calls made on this instance.
    public List<string> Calls = new List<string>();
    // Null until the first call; a call with no arguments leaves an empty array.
    public object[] Last;

    // Last is replaced rather than appended, so only the latest call's objects are reachable;
    // params lets argument-less callbacks record just "Name()".
    void Got(string name, params object[] args)
    {
        Last = args;
        Calls.Add(name + "(" + string.Join(", ", args.Select(Text)) + ")");
    }

    // Renders one value as text, recursing into collections and dictionary entries, with null as
    // "null". The order of checks matters: string is IEnumerable and would otherwise print as a
    // list of characters, and byte arrays and dictionaries are enumerable too, so each is handled
    // before the general IEnumerable case.
    static string Text(object value)
    {
        if (value == null) return "null";
        if (value is string) return (string)value;
        // Any HSPResult prints only as its code, e.g. "result 0", so tests match on codes alone.
        if (value is HSPResult) return "result " + ((HSPResult)value).GetCode();
        // Fixed digit-only format with invariant culture, so expected strings don't depend on the
        // machine's culture.
        if (value is DateTime) return ((DateTime)value).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        // Hex pairs joined by dashes, e.g. bytes 1 and 171 give "01-AB".
        if (value is byte[]) return BitConverter.ToString((byte[])value);
        IDictionary map = value as IDictionary;
        // Entries come in the dictionary's own enumeration order, e.g. pairs 11 to 1 and 12 to 2
        // give "{11=1, 12=2}".
        if (map != null) return "{" + string.Join(", ", map.Keys.Cast<object>().Select(key => Text(key) + "=" + Text(map[key]))) + "}";
        if (value is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Text)) + "]";
        if (value is HSPLine.HSPLineProfile)
        {
            HSPLine.HSPLineProfile p = (HSPLine.HSPLineProfile)value;
            // Display name, mid, picture url, status message and member number joined by single
            // spaces.
            return string.Join(" ", p.GetDisplayName(), p.GetMid(), p.GetPictureUrl(), p.GetStatusMessage(), p.GetMemberNo());
        }
        // Game mails print as content alone, so other mail fields are not compared.
        if (value is HSPGameMail) return ((HSPGameMail)value).GetContent();
        if (value is HSPItemDelivery.HSPItemInfo)
        {
            HSPItemDelivery.HSPItemInfo item = (HSPItemDelivery.HSPItemInfo)value;
            // E.g. item ball, sequence 501, quantity 3 renders "ball 501 3", the form the item
            // delivery tests expect.
            return string.Join(" ", item.GetItemId(), item.GetItemSequence(), item.GetQuantity());
        }
        if (value is HSPFacebookProfile)
        {
            HSPFacebookProfile profile = (HSPFacebookProfile)value;
            return string.Join(" ", profile.GetFacebookId(), profile.GetMemberNo(), profile.IsMyFriend());
        }
        // Fallback for SDK objects: a type from the HSPResult assembly holding exactly one private
        // instance field prints as its type name and that field, e.g. "HSPProfile 81". Anything
        // else uses its ToString, so a bool prints as True.
        FieldInfo[] fields = value.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
        if (value.GetType().Assembly == typeof(HSPResult).Assembly && fields.Length == 1) return value.GetType().Name + " " + fields[0].GetValue(value);
        return value.ToString();
    }

    // Core login carries isNewUser; the Facebook OnLogin overload further down records under the
    // same name with one argument, so tests tell them apart by argument count.
    public void OnLogin(HSPResult result, bool isNewUser) { Got("OnLogin", result, isNewUser); }
    public void OnLogout(HSPResult result) { Got("OnLogout", result); }
    // Server time prints through the DateTime rule in Text, as fourteen digits.
    public void OnServerUTCReceive(DateTime serverUTC, HSPResult result) { Got("OnServerUTCReceive", serverUTC, result); }
    public void OnBeforeLogin() { Got("OnBeforeLogin"); }
    public void OnAfterLogin() { Got("OnAfterLogin"); }

    public void OnCoinMigration(long deposit, long withdraw, long balance, HSPResult result) { Got("OnCoinMigration", deposit, withdraw, balance, result); }
    public void OnQueryCoinBalance(long total, long buy, long promotion, HSPResult result) { Got("OnQueryCoinBalance", total, buy, promotion, result); }
    // Histories come first, then the three amounts in OnQueryCoinBalance's order, then the result.
    public void OnQueryCoinHistory(List<HSPCoinHistory> histories, long total, long buy, long promotion, HSPResult result) { Got("OnQueryCoinHistory", histories, total, buy, promotion, result); }

    public void OnMessageSend(HSPMessage message, HSPResult result) { Got("OnMessageSend", message, result); }
    public void OnMessagesLoad(List<HSPMessage> messages, HSPResult result) { Got("OnMessagesLoad", messages, result); }
    public void OnNewMessageCountReceive(int count, HSPResult result) { Got("OnNewMessageCountReceive", count, result); }
    // result here is a plain int, so it renders as a number rather than "result n", and the packet
    // bytes render as hex.
    public void OnPacketReceive(int packetId, int result, long memberNo, byte[] packet) { Got("OnPacketReceive", packetId, result, memberNo, packet); }
    // Push notifications print as "{key=value, ...}" through the dictionary rule.
    public void OnPushNotificationReceive(Dictionary<string, string> notification) { Got("OnPushNotificationReceive", notification); }

    public void OnMyProfileLoad(HSPMyProfile myProfile, HSPResult result) { Got("OnMyProfileLoad", myProfile, result); }
    public void OnReport(HSPResult result) { Got("OnReport", result); }
    public void OnConfirm(HSPResult result) { Got("OnConfirm", result); }
    public void OnMyProfileAllPropertiesChange() { Got("OnMyProfileAllPropertiesChange"); }
    public void OnMyProfileBirthDateChange(int birthDate) { Got("OnMyProfileBirthDateChange", birthDate); }
    public void OnMyProfileExposeAgeChange(bool exposeAge) { Got("OnMyProfileExposeAgeChange", exposeAge); }
    public void OnMyProfileExposeGenderChange(bool exposeGender) { Got("OnMyProfileExposeGenderChange", exposeGender); }
    public void OnMyProfileExposeIdpIDChange() { Got("OnMyProfileExposeIdpIDChange"); }
    public void OnMyProfileExposeOnlineChange(bool exposeOnline) { Got("OnMyProfileExposeOnlineChange", exposeOnline); }
    public void OnMyProfileGameUserDataChange(string gameUserData) { Got("OnMyProfileGameUserDataChange", gameUserData); }
    public void OnMyProfileGenderChange(HSPDetailedProfile.HSPGender gender) { Got("OnMyProfileGenderChange", gender); }
    public void OnMyProfileIdpIDChange() { Got("OnMyProfileIdpIDChange"); }
    public void OnMyProfileImageChange() { Got("OnMyProfileImageChange"); }
    public void OnMyProfileNicknameChange(string nickname) { Got("OnMyProfileNicknameChange", nickname); }
    public void OnMyProfilePhoneNoChange(string phoneNo) { Got("OnMyProfilePhoneNoChange", phoneNo); }
    public void OnMyProfileTodayWordsChange(string todayWords) { Got("OnMyProfileTodayWordsChange", todayWords); }
    public void OnMyProfileUseAddressBookChange(bool useAddressBook) { Got("OnMyProfileUseAddressBookChange", useAddressBook); }

    public void OnPurchase(HSPResult result) { Got("OnPurchase", result); }
    public void OnRedeem(HSPResult result) { Got("OnRedeem", result); }

    public void OnRankingsLoad(List<HSPRanking> rankings, int value, HSPRanking.HSPRankingPeriod period, HSPResult result) { Got("OnRankingsLoad", rankings, value, period, result); }
    public void OnRankingLoad(HSPRanking ranking, HSPResult result) { Got("OnRankingLoad", ranking, result); }
    // Both OnScoresReceive overloads record under one name; the one with myScore has three
    // arguments, the other two.
    public void OnScoresReceive(HSPScore myScore, List<HSPScore> scores, HSPResult result) { Got("OnScoresReceive", myScore, scores, result); }
    public void OnScoresReceive(List<HSPScore> scores, HSPResult result) { Got("OnScoresReceive", scores, result); }

    public void OnFriendsReceive(List<HSPLine.HSPLineProfile> friends, int total, HSPResult result) { Got("OnFriendsReceive", friends, total, result); }
    public void OnMidsReceive(Dictionary<long, string> mids, HSPResult result) { Got("OnMidsReceive", mids, result); }
    public void OnMissionStickerRequest(HSPResult result) { Got("OnMissionStickerRequest", result); }

    // The name keeps its lowercase first letter as declared, so in Calls it stays distinct from
    // the Facebook OnHSPMemberNosReceive.
    public void onHSPMemberNosReceive(Dictionary<string, long> memberNos, HSPResult result) { Got("onHSPMemberNosReceive", memberNos, result); }
    public void OnKakaoIDsReceive(Dictionary<long, string> kakaoIDs, HSPResult result) { Got("OnKakaoIDsReceive", kakaoIDs, result); }

    public void OnProfileImageUrlsReceive(List<string> imageUrls, HSPResult result) { Got("OnProfileImageUrlsReceive", imageUrls, result); }
    public void OnProfilesLoad(List<HSPProfile> profiles, HSPResult result) { Got("OnProfilesLoad", profiles, result); }
    public void OnCurrentGameNosReceive(Dictionary<long, int> currentGameNos, HSPResult result) { Got("OnCurrentGameNosReceive", currentGameNos, result); }
    public void OnDetailedProfileLoad(HSPDetailedProfile detailedProfile, HSPResult result) { Got("OnDetailedProfileLoad", detailedProfile, result); }

    public void OnGamesLoad(List<HSPGame> games, HSPResult result) { Got("OnGamesLoad", games, result); }
    public void OnGameLogsLoad(List<HSPGameLog> gameLogs, HSPResult result) { Got("OnGameLogsLoad", gameLogs, result); }

    public void OnGameMailsLoad(List<HSPGameMail> mails, int totalCount, HSPResult result) { Got("OnGameMailsLoad", mails, totalCount, result); }
    public void OnGameMailCountReceive(int count, HSPResult result) { Got("OnGameMailCountReceive", count, result); }
    public void OnGameMailSend(HSPGameMail sentMail, HSPResult result) { Got("OnGameMailSend", sentMail, result); }
    public void OnGameMailRemove(HSPResult result) { Got("OnGameMailRemove", result); }
    public void OnGameMailModify(HSPResult result) { Got("OnGameMailModify", result); }

    // Argument order fixes the indices tests use: Last[1] is the transaction id and Last[2] the
    // item list.
    public void OnRequestItemDelivery(HSPResult result, long transactionId, List<HSPItemDelivery.HSPItemInfo> items, string receipt) { Got("OnRequestItemDelivery", result, transactionId, items, receipt); }

    // Facebook login takes only a result; see the core OnLogin above.
    public void OnLogin(HSPResult result) { Got("OnLogin", result); }
    public void OnAuthenticationVerify(HSPResult result) { Got("OnAuthenticationVerify", result); }
    public void OnFeed(HSPResult result) { Got("OnFeed", result); }
    public void OnImageUpload(HSPResult result) { Got("OnImageUpload", result); }
    public void OnUserNameReceive(string name, HSPResult result) { Got("OnUserNameReceive", name, result); }
    // Facebook profiles render as id, member number and friend flag.
    public void OnHSPMemberNosReceive(List<HSPFacebookProfile> fbFriendList, HSPResult result) { Got("OnHSPMemberNosReceive", fbFriendList, result); }
    public void OnAppRequestSend(HSPResult result) { Got("OnAppRequestSend", result); }
}
