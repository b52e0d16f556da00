/*
 * Forwards C# calls to static methods of the Java class
 * com.hangame.hsp.unity.HSPUnityPluginAndroid through one shared AndroidJavaClass, and holds
 * static state for the controller. Wrapper objects such as HSPOAuth20 keep only an int number, and
 * the getters here pass that number to Java and return the value it reports, synchronously.
 * Request methods return void and instead pass a handler number from getHandlerNum, so their
 * outcome does not come back through these calls. The release list and listener sets are public
 * static collections that other classes fill directly, as the wrapper finalizers do with
 * sReleaseObjectList.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Callback 등록과 Android 端 호출
/// </summary>
public partial class HSPUnityPluginController
{
    /// <summary>
    /// Untyped Hashtable, so every value read back from it needs a cast to its real type.
    /// </summary>
    public static Hashtable sHandlerMap = new Hashtable();
    /// <summary>
    /// Filled by the finalizers of wrappers such as HSPMessage, HSPProfile, HSPScore and
    /// HSPCoinHistory; numbers from every wrapper type share this one list, and they arrive
    /// whenever the garbage collector runs, not at a fixed point.
    /// </summary>
    public static List<int> sReleaseObjectList = new List<int>();

    /// <summary>
    /// Listener sets are HashSets, so adding the same listener twice keeps one entry, and iteration
    /// order is not guaranteed.
    /// </summary>
    public static HashSet<HSPCore.HSPReceiveAfterLoginListener> sReceiveAfterLoginListenerSet = new HashSet<HSPCore.HSPReceiveAfterLoginListener>();
    public static HashSet<HSPCore.HSPReceiveAfterLogoutListener> sReceiveAfterLogoutListenerSet = new HashSet<HSPCore.HSPReceiveAfterLogoutListener>();
    public static HashSet<HSPCore.HSPReceiveAfterResetAccountListener> sReceiveAfterResetAccountListenerSet = new HashSet<HSPCore.HSPReceiveAfterResetAccountListener>();
    public static HashSet<HSPCore.HSPReceiveAfterMappingToAccountListener> sReceiveAfterMappingToAccountListenerSet = new HashSet<HSPCore.HSPReceiveAfterMappingToAccountListener>();
    public static HashSet<HSPCore.HSPReceiveBeforeLoginListener> sReceiveBeforeLoginListenerSet = new HashSet<HSPCore.HSPReceiveBeforeLoginListener>();
    public static HashSet<HSPCore.HSPReceiveBeforeLogoutListener> sReceiveBeforeLogoutListenerSet = new HashSet<HSPCore.HSPReceiveBeforeLogoutListener>();
    public static HashSet<HSPCore.HSPReceiveBeforeResetAccountListener> sReceiveBeforeResetAccountListenerSet = new HashSet<HSPCore.HSPReceiveBeforeResetAccountListener>();
    public static HashSet<HSPCore.HSPReceiveBeforeMappingToAccountListener> sReceiveBeforeMappingToAccountListenerSet = new HashSet<HSPCore.HSPReceiveBeforeMappingToAccountListener>();
    public static HashSet<HSPMessage.HSPReceiveMessageListener> sReceiveMessageListenerSet = new HashSet<HSPMessage.HSPReceiveMessageListener>();
    public static HashSet<HSPMessage.HSPReceivePacketListener> sReceivePacketListenerSet = new HashSet<HSPMessage.HSPReceivePacketListener>();
    public static HashSet<HSPMessage.HSPReceivePushNotificationListener> sReceivePushNotificationListenerSet = new HashSet<HSPMessage.HSPReceivePushNotificationListener>();
    /// <summary>
    /// HSPChangeMyProfileListener declares fourteen methods, so each member of this set must
    /// implement all of them.
    /// </summary>
    public static HashSet<HSPMyProfile.HSPChangeMyProfileListener> sChangeMyProfileListenerSet = new HashSet<HSPMyProfile.HSPChangeMyProfileListener>();

    /// <summary>
    /// Counter behind getHandlerNum; it starts at 0 and only goes up, so numbers are not reused
    /// while it stays in range.
    /// </summary>
    private static int sHandlerNum = 0;

    // HSP SDK 의 Java 端 Unity 연동 클래스
    private static AndroidJavaClass sHSPPlugin = new AndroidJavaClass("com.hangame.hsp.unity.HSPUnityPluginAndroid");

    public static int getHandlerNum()
    {
        // Pre-increment returns the new value: with the counter at 0 the first call yields 1 and
        // the second 2, so 0 is never issued. Past int.MaxValue, default unchecked arithmetic
        // wraps it to int.MinValue.
        return ++sHandlerNum;
    }

    // Game Bridge >

    public static string hsp_game_toString(int gameNum)
    {
        // CallStatic<T> finds the Java method by its name together with the argument and return
        // types, so T must match the Java return type; a wrong name or type fails only when the
        // call runs.
        return sHSPPlugin.CallStatic<string>("hsp_game_toString", gameNum);
    }

    public static int hsp_game_getGameNo(int gameNum)
    {
        // gameNum is the wrapper's object number, not the game number this call returns, such as
        // the 10289 used by the sample Program.
        return sHSPPlugin.CallStatic<int>("hsp_game_getGameNo", gameNum);
    }

    public static string hsp_game_getGameID(int gameNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_game_getGameID", gameNum);
    }

    public static string hsp_game_getGameName(int gameNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_game_getGameName", gameNum);
    }

    public static string hsp_game_getGameIconURL(int gameNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_game_getGameIconURL", gameNum);
    }

    public static string hsp_game_getStatusCode(int gameNum)
    {
        // The status code comes back as a string, not an int, so callers compare it as text.
        return sHSPPlugin.CallStatic<string>("hsp_game_getStatusCode", gameNum);
    }

    public static long hsp_game_getAdminMemberNo(int gameNum)
    {
        // long here matches a Java long; declaring int instead would look for a different Java
        // method.
        return sHSPPlugin.CallStatic<long>("hsp_game_getAdminMemberNo", gameNum);
    }

    public static string hsp_game_getRedirectionURL(int gameNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_game_getRedirectionURL", gameNum);
    }

    public static string hsp_game_getBundleID(int gameNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_game_getBundleID", gameNum);
    }

    public static string hsp_game_getCustomURL(int gameNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_game_getCustomURL", gameNum);
    }

    public static bool hsp_game_isSupported(int gameNum)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_game_isSupported", gameNum);
    }

    public static bool hsp_game_isInstalled(int gameNum)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_game_isInstalled", gameNum);
    }

    public static bool hsp_game_launchApp(int gameNum, string requesterURI)
    {
        // requesterURI is passed through unchanged, and the bool is whatever the Java method
        // returns, with no handler involved.
        return sHSPPlugin.CallStatic<bool>("hsp_game_launchApp", gameNum, requesterURI);
    }

    public static bool hsp_game_launchStore(int gameNum, string requesterURI)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_game_launchStore", gameNum, requesterURI);
    }

    public static bool hsp_game_launchAppOrStore(int gameNum, string requesterURI)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_game_launchAppOrStore", gameNum, requesterURI);
    }

    public static void hsp_game_loadGames(int index, int count, int handlerNum)
    {
        // Unlike the getters, this request returns nothing; the handler number is the only link
        // between the request and its later outcome.
        sHSPPlugin.CallStatic("hsp_game_loadGames", index, count, handlerNum);
    }

    public static void hsp_game_loadGames2(int[] gameNos, int handlerNum)
    {
        // The int[] reaches Java as an int array; an empty array is forwarded as is, with no check
        // here.
        sHSPPlugin.CallStatic("hsp_game_loadGames2", gameNos, handlerNum);
    }

    // Game Bridge <

    // GameLog Bridge >

    public static string hsp_gameLog_toString(int gameLogNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_gameLog_toString", gameLogNum);
    }

    public static int hsp_gameLog_getGameNo(int gameLogNum)
    {
        return sHSPPlugin.CallStatic<int>("hsp_gameLog_getGameNo", gameLogNum);
    }

    public static string hsp_gameLog_getFirstPlayedDate(int gameLogNum)
    {
        // Dates come back as strings and nothing here parses them, so their format is whatever the
        // Java side produces.
        return sHSPPlugin.CallStatic<string>("hsp_gameLog_getFirstPlayedDate", gameLogNum);
    }

    public static string hsp_gameLog_getLastPlayedDate(int gameLogNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_gameLog_getLastPlayedDate", gameLogNum);
    }

    public static void hsp_gameLog_loadGameLogs(int[] gameNos, long memberNo, int handlerNum)
    {
        // memberNo is a long placed before handlerNum; arguments are positional, so their order
        // must match the Java signature.
        sHSPPlugin.CallStatic("hsp_gameLog_loadGameLogs", gameNos, memberNo, handlerNum);
    }

    // GameLog Bridge <

    // GameMail Bridge >

    public static string hsp_gameMail_toString(int gameMailNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_gameMail_toString", gameMailNum);
    }

    public static long hsp_gameMail_getMailNo(int gameMailNum)
    {
        // The mail number is a long, distinct from the int gameMailNum that identifies the wrapper
        // object.
        return sHSPPlugin.CallStatic<long>("hsp_gameMail_getMailNo", gameMailNum);
    }

    public static long hsp_gameMail_getSenderMemberNo(int gameMailNum)
    {
        return sHSPPlugin.CallStatic<long>("hsp_gameMail_getSenderMemberNo", gameMailNum);
    }

    public static long hsp_gameMail_getReceiverMemberNo(int gameMailNum)
    {
        return sHSPPlugin.CallStatic<long>("hsp_gameMail_getReceiverMemberNo", gameMailNum);
    }

    public static bool hsp_gameMail_isSenderAdmin(int gameMailNum)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_gameMail_isSenderAdmin", gameMailNum);
    }

    public static bool hsp_gameMail_isReceiverAdmin(int gameMailNum)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_gameMail_isReceiverAdmin", gameMailNum);
    }

    public static int hsp_gameMail_getContentType(int gameMailNum)
    {
        // Content type is a raw int; nothing here maps it to a meaning.
        return sHSPPlugin.CallStatic<int>("hsp_gameMail_getContentType", gameMailNum);
    }

    public static string hsp_gameMail_getContent(int gameMailNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_gameMail_getContent", gameMailNum);
    }

    public static string hsp_gameMail_getSentDate(int gameMailNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_gameMail_getSentDate", gameMailNum);
    }

    public static string hsp_gameMail_getReceivedDate(int gameMailNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_gameMail_getReceivedDate", gameMailNum);
    }

    public static string hsp_gameMail_getReserved(int gameMailNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_gameMail_getReserved", gameMailNum);
    }

    public static void hsp_gameMail_loadGameMails(int contentType, int targetMailBox, string baseDate, int pageNo, int pageSize, bool updateReadTime, int handlerNum)
    {
        // Seven arguments go through positionally; baseDate is a string and updateReadTime a bool,
        // so the Java parameters must be String and boolean in that place.
        sHSPPlugin.CallStatic("hsp_gameMail_loadGameMails", contentType, targetMailBox, baseDate, pageNo, pageSize, updateReadTime, handlerNum);
    }

    public static void hsp_gameMail_queryNewGameMailCount(int contentType, int handlerNum)
    {
        sHSPPlugin.CallStatic("hsp_gameMail_queryNewGameMailCount", contentType, handlerNum);
    }

    public static void hsp_gameMail_sendGameMail(long receiverMemberNo, int contentType, string content, int handlerNum)
    {
        // Sending takes the receiver's member number, while remove and modify below take the
        // number of an existing mail wrapper.
        sHSPPlugin.CallStatic("hsp_gameMail_sendGameMail", receiverMemberNo, contentType, content, handlerNum);
    }

    public static void hsp_gameMail_removeGameMail(int gameMailNum, int targetMailBox, int handlerNum)
    {
        sHSPPlugin.CallStatic("hsp_gameMail_removeGameMail", gameMailNum, targetMailBox, handlerNum);
    }

    public static void hsp_gameMail_modifyGameMail(int gameMailNum, int contentType, string content, int handlerNum)
    {
        sHSPPlugin.CallStatic("hsp_gameMail_modifyGameMail", gameMailNum, contentType, content, handlerNum);
    }

    // GameMail Bridge <

    // ItemDelivery Bridge >

    public static void hsp_itemDelivery_requestItemDelivery(int handlerNum)
    {
        // Starts delivery under the handler number; finishing is a separate synchronous call
        // below.
        sHSPPlugin.CallStatic("hsp_itemDelivery_requestItemDelivery", handlerNum);
    }

    public static bool hsp_itemDelivery_finishItemDelivery(long transactionId, long[] itemSequences)
    {
        // Returns its bool directly with no handler number; the long[] goes to Java as a long
        // array.
        return sHSPPlugin.CallStatic<bool>("hsp_itemDelivery_finishItemDelivery", transactionId, itemSequences);
    }

    // ItemDelivery Bridge <

    // Facebook Bridge >

    public static void hsp_facebook_login(bool force, int handlerNum)
    {
        // force is forwarded as a Java boolean; the login outcome is not returned here.
        sHSPPlugin.CallStatic("hsp_facebook_login", force, handlerNum);
    }

    public static void hsp_facebook_logout(int handlerNum)
    {
        sHSPPlugin.CallStatic("hsp_facebook_logout", handlerNum);
    }

    public static void hsp_facebook_verifyAuthentication(int handlerNum)
    {
        sHSPPlugin.CallStatic("hsp_facebook_verifyAuthentication", handlerNum);
    }

    public static void hsp_facebook_feed(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, int handlerNum)
    {
        // The seven content arguments and the handler number are positional, so swapping two
        // strings such as link and captionLink would still compile and reach Java unnoticed.
        sHSPPlugin.CallStatic("hsp_facebook_feed", doAuthentication, message, imageURL, name, link, captionLink, descriptionLink, handlerNum);
    }

    public static void hsp_facebook_feedByUI(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, int handlerNum)
    {
        // Same argument list as hsp_facebook_feed; only the Java method name differs.
        sHSPPlugin.CallStatic("hsp_facebook_feedByUI", doAuthentication, message, imageURL, name, link, captionLink, descriptionLink, handlerNum);
    }

    public static void hsp_facebook_uploadImagePath(bool doAuthentication, string message, string imagePath, int handlerNum)
    {
        // imagePath is a string sent as is, in place of the imageURL, name and link arguments of
        // the feed calls.
        sHSPPlugin.CallStatic("hsp_facebook_uploadImagePath", doAuthentication, message, imagePath, handlerNum);
    }

    public static void hsp_facebook_uploadImagePathByUI(bool doAuthentication, string message, string imagePath, int handlerNum)
    {
        sHSPPlugin.CallStatic("hsp_facebook_uploadImagePathByUI", doAuthentication, message, imagePath, handlerNum);
    }

    public static void hsp_facebook_uploadScreenShot(bool doAuthentication, string message, int handlerNum)
    {
        // No image argument: only the flag, the message and the handler number are sent.
        sHSPPlugin.CallStatic("hsp_facebook_uploadScreenShot", doAuthentication, message, handlerNum);
    }

    public static void hsp_facebook_uploadScreenShotByUI(bool doAuthentication, string message, int handlerNum)
    {
        sHSPPlugin.CallStatic("hsp_facebook_uploadScreenShotByUI", doAuthentication, message, handlerNum);
    }

    public static void hsp_facebook_requestUserName(string idCode, int handlerNum)
    {
        sHSPPlugin.CallStatic("hsp_facebook_requestUserName", idCode, handlerNum);
    }

    public static void hsp_facebook_queryHSPMemberNos(string[] fbIds, int handlerNum)
    {
        // string[] becomes a Java String array; the lookup result does not come back as a return
        // value.
        sHSPPlugin.CallStatic("hsp_facebook_queryHSPMemberNos", fbIds, handlerNum);
    }

    public static void hsp_facebook_sendAppRequest(string[] fbIds, string message, int handlerNum)
    {
        sHSPPlugin.CallStatic("hsp_facebook_sendAppRequest", fbIds, message, handlerNum);
    }

    public static int hsp_facebook_getOAuthInfo()
    {
        // Takes no handler number and returns an int at once.
        return sHSPPlugin.CallStatic<int>("hsp_facebook_getOAuthInfo");
    }

    // Facebook Bridge <

    // FacebookProfile Bridge >

    public static string hsp_facebookProfile_toString(int facebookProfileNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_facebookProfile_toString", facebookProfileNum);
    }

    public static string hsp_facebookProfile_getFacebookId(int facebookProfileNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_facebookProfile_getFacebookId", facebookProfileNum);
    }

    public static long hsp_facebookProfile_getMemberNo(int facebookProfileNum)
    {
        // Member number is a long, like the other member numbers in this class.
        return sHSPPlugin.CallStatic<long>("hsp_facebookProfile_getMemberNo", facebookProfileNum);
    }

    public static bool hsp_facebookProfile_isMyFriend(int facebookProfileNum)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_facebookProfile_isMyFriend", facebookProfileNum);
    }

    // FacebookProfile Bridge <

    // DetailedProfile Bridge >

    public static string hsp_detailedProfile_toString(int detailedProfileNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_detailedProfile_toString", detailedProfileNum);
    }

    public static bool hsp_detailedProfile_isAdmin(int detailedProfileNum)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_detailedProfile_isAdmin", detailedProfileNum);
    }

    public static int hsp_detailedProfile_getRelationTypeFromMe(int detailedProfileNum)
    {
        // Relation type is a raw int; FromMe and ToMe are separate Java calls and their values
        // need not agree.
        return sHSPPlugin.CallStatic<int>("hsp_detailedProfile_getRelationTypeFromMe", detailedProfileNum);
    }

    public static int hsp_detailedProfile_getRelationTypeToMe(int detailedProfileNum)
    {
        return sHSPPlugin.CallStatic<int>("hsp_detailedProfile_getRelationTypeToMe", detailedProfileNum);
    }

    public static bool hsp_detailedProfile_isNicknameChanged(int detailedProfileNum)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_detailedProfile_isNicknameChanged", detailedProfileNum);
    }

    public static int hsp_detailedProfile_getAge(int detailedProfileNum)
    {
        return sHSPPlugin.CallStatic<int>("hsp_detailedProfile_getAge", detailedProfileNum);
    }

    public static int hsp_detailedProfile_getGender(int detailedProfileNum)
    {
        // Returned as a raw int; turning it into HSPDetailedProfile.HSPGender is left to the
        // caller.
        return sHSPPlugin.CallStatic<int>("hsp_detailedProfile_getGender", detailedProfileNum);
    }

    public static string hsp_detailedProfile_getTodayWords(int detailedProfileNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_detailedProfile_getTodayWords", detailedProfileNum);
    }

    public static bool hsp_detailedProfile_isAgeExposed(int detailedProfileNum)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_detailedProfile_isAgeExposed", detailedProfileNum);
    }

    public static bool hsp_detailedProfile_isGenderExposed(int detailedProfileNum)
    {
        return sHSPPlugin.CallStatic<bool>("hsp_detailedProfile_isGenderExposed", detailedProfileNum);
    }

    public static int hsp_detailedProfile_getPunishmentCount(int detailedProfileNum, int type)
    {
        // type selects which count is returned; getPunishmentEndDate takes the same type value.
        return sHSPPlugin.CallStatic<int>("hsp_detailedProfile_getPunishmentCount", detailedProfileNum, type);
    }

    public static string hsp_detailedProfile_getPunishmentEndDate(int detailedProfileNum, int type)
    {
        return sHSPPlugin.CallStatic<string>("hsp_detailedProfile_getPunishmentEndDate", detailedProfileNum, type);
    }

    public static bool hsp_detailedProfile_isIdpIDExposed(int detailedProfileNum, int code)
    {
        // code selects which ID is checked; getIdpID below takes the same code.
        return sHSPPlugin.CallStatic<bool>("hsp_detailedProfile_isIdpIDExposed", detailedProfileNum, code);
    }

    public static string hsp_detailedProfile_getIdpID(int detailedProfileNum, int code)
    {
        return sHSPPlugin.CallStatic<string>("hsp_detailedProfile_getIdpID", detailedProfileNum, code);
    }

    public static string hsp_detailedProfile_getPlayedGameNoList(int detailedProfileNum)
    {
        // The whole list comes back as one string, and splitting it is up to the caller.
        return sHSPPlugin.CallStatic<string>("hsp_detailedProfile_getPlayedGameNoList", detailedProfileNum);
    }

    public static string hsp_detailedProfile_getGameUserData(int detailedProfileNum)
    {
        return sHSPPlugin.CallStatic<string>("hsp_detailedProfile_getGameUserData", detailedProfileNum);
    }

    // DetailedProfile Bridge <

    // OAuth20 Bridge >

    public static string hsp_oAuth20_toString(int oAuth20Num)
    {
        // Called by HSPOAuth20.ToString, which passes its stored number and logs the text
        // returned.
        return sHSPPlugin.CallStatic<string>("hsp_oAuth20_toString", oAuth20Num);
    }

    // OAuth20 Bridge <
}
