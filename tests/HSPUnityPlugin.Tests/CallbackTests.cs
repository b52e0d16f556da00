/*
 * Each test feeds raw answers to the controller that Host.Start puts on the scene and checks how
 * they are decoded. Host.Answer registers the recorder under a new handler number and puts that
 * number before the pipe-separated tokens. Listener events go through Host.Send with no handler
 * number and reach what is in the controller's static listener sets. Delivery is immediate, so
 * Calls holds the decoded callbacks in send order.
 */
using System;
using Xunit;
using C = HSPUnityPluginController;

// The components with no wrapper here: their answers arrive by name and reach the game's callbacks and listeners.
public class CallbackTests
{
    Recorder recorder = new Recorder();

    public CallbackTests()
    {
        Host.Start();
    }

    [Fact]
    public void Core()
    {
        C.sReceiveBeforeLoginListenerSet.Add(recorder);
        C.sReceiveAfterLoginListenerSet.Add(recorder);

        Host.Answer(recorder, "hsp_core_login_onLogin", "0|true");
        Host.Answer(recorder, "hsp_core_requestServerUTC_onServerUTCReceive", "20261210143005|0");
        // A bare token is the result code alone: "7" becomes OnLogout(result 7).
        Host.Answer(recorder, "hsp_core_logout_onLogout", "7");
        Host.Send("hsp_core_addBeforeLoginListener_onBeforeLogin", "");
        Host.Send("hsp_core_addAfterLoginListener_onAfterLogin", "");

        Assert.Equal(new[] { "OnLogin(result 0, True)", "OnServerUTCReceive(20261210143005, result 0)", "OnLogout(result 7)", "OnBeforeLogin()", "OnAfterLogin()" }, recorder.Calls);
    }

    [Fact]
    public void Coin()
    {
        // The result code is the last token: 10, 4 and 6 pass through as they are and the final 0
        // becomes result 0.
        Host.Answer(recorder, "hsp_coin_migrateCoin_onCoinMigration", "10|4|6|0");
        // A list is led by its count: 2 makes 31 and 32 into two history items, and then 100, 70
        // and 30 follow as plain numbers.
        Host.Answer(recorder, "hsp_coin_queryCoinHistory_onQueryCoinHistory", "2|31|32|100|70|30|0");

        Assert.Equal(new[] { "OnCoinMigration(10, 4, 6, result 0)", "OnQueryCoinHistory([HSPCoinHistory 31, HSPCoinHistory 32], 100, 70, 30, result 0)" }, recorder.Calls);
    }

    [Fact]
    public void Message()
    {
        C.sReceivePacketListenerSet.Add(recorder);
        C.sReceivePushNotificationListenerSet.Add(recorder);

        Host.Answer(recorder, "hsp_message_sendTextMessage_onMessageSend", "41|0");
        Host.Answer(recorder, "hsp_message_loadMessagesFromMessageNo_onMessagesLoad", "2|42|43|0");
        Host.Answer(recorder, "hsp_message_queryNewMessageCount_onNewMessageCountReceive", "3|0");
        // The payload goes as Base64 and comes back as bytes: {1, 2, 255} prints as 01-02-FF.
        Host.Send("hsp_message_addPacketReceiveListener_onPacketReceive", "5|0|1001|" + Convert.ToBase64String(new byte[] { 1, 2, 255 }));
        // After the count 2 come key and value pairs, giving a dictionary of two entries.
        Host.Send("hsp_message_addPushNotificationReceiveListener_onPushNotificationReceive", "2|title|Hi|badge|3");

        Assert.Equal(new[] { "OnMessageSend(HSPMessage 41, result 0)", "OnMessagesLoad([HSPMessage 42, HSPMessage 43], result 0)", "OnNewMessageCountReceive(3, result 0)",
            "OnPacketReceive(5, 0, 1001, 01-02-FF)", "OnPushNotificationReceive({title=Hi, badge=3})" }, recorder.Calls);
    }

    [Fact]
    public void MyProfile()
    {
        Recorder other = new Recorder();
        C.sChangeMyProfileListenerSet.Add(recorder);
        C.sChangeMyProfileListenerSet.Add(other);

        Host.Send("hsp_myProfile_addMyProfileChangeListener_onMyProfileNicknameChange", "Neo");
        Host.Send("hsp_myProfile_addMyProfileChangeListener_onMyProfileBirthDateChange", "19900101");
        Host.Send("hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeAgeChange", "true");
        // The gender arrives as a number and is turned into the enum: 2 becomes HSP_GENDER_FEMALE.
        Host.Send("hsp_myProfile_addMyProfileChangeListener_onMyProfileGenderChange", "2");
        // The answers below go by handler number to the recorder alone, so other ends with just
        // the four change events.
        C.sChangeMyProfileListenerSet.Remove(other);
        Host.Answer(recorder, "hsp_myProfile_loadMyProfile_onMyProfileLoad", "51|0");
        Host.Answer(recorder, "hsp_myProfile_reportNickname_onReport", "0");
        Host.Answer(recorder, "hsp_myProfile_confirmToExposeAge_onConfirm", "4");

        string[] changes = { "OnMyProfileNicknameChange(Neo)", "OnMyProfileBirthDateChange(19900101)", "OnMyProfileExposeAgeChange(True)", "OnMyProfileGenderChange(HSP_GENDER_FEMALE)" };
        Assert.Equal(changes, other.Calls);
        Assert.Equal(new[] { changes[0], changes[1], changes[2], changes[3], "OnMyProfileLoad(HSPMyProfile 51, result 0)", "OnReport(result 0)", "OnConfirm(result 4)" }, recorder.Calls);
    }

    [Fact]
    public void Payment()
    {
        Host.Answer(recorder, "hsp_payment_purchase_onPurchase", "0");
        Host.Answer(recorder, "hsp_payment_redeem_onRedeem", "3");

        Assert.Equal(new[] { "OnPurchase(result 0)", "OnRedeem(result 3)" }, recorder.Calls);
    }

    [Fact]
    public void Ranking()
    {
        // Two rankings, 61 and 62, then 5, then the period code 1, which decodes as
        // HSP_RANKINGPERIOD_WEEKLY.
        Host.Answer(recorder, "hsp_ranking_loadRankings_onRankingsLoad", "2|61|62|5|1|0");
        // -1 in place of the ranking gives null; the result code still follows.
        Host.Answer(recorder, "hsp_ranking_loadRanking_onRankingLoad", "-1|0");
        Host.Answer(recorder, "hsp_ranking_queryScoresByScope_onScoresReceive", "-1|2|71|72|0");
        Host.Answer(recorder, "hsp_ranking_queryScoresAroundMemberNo_onScoresReceive", "2|73|74|0");

        Assert.Equal(new[] { "OnRankingsLoad([HSPRanking 61, HSPRanking 62], 5, HSP_RANKINGPERIOD_WEEKLY, result 0)", "OnRankingLoad(null, result 0)",
            "OnScoresReceive(null, [HSPScore 71, HSPScore 72], result 0)", "OnScoresReceive([HSPScore 73, HSPScore 74], result 0)" }, recorder.Calls);
    }

    [Fact]
    public void Line()
    {
        // Each friend takes five tokens after the count of 2, and 40 comes after the list, before
        // the result.
        Host.Answer(recorder, "hsp_line_queryLineFriends_onFriendsReceive", "2|Amy|m1|http://p/1|hi|11|Bob|m2|http://p/2|yo|12|40|0");
        // Pairs of member number and id fill a dictionary keyed by the first of each pair.
        Host.Answer(recorder, "hsp_line_queryMids_onMidsReceive", "2|11|m1|12|m2|0");
        Host.Answer(recorder, "hsp_line_requestMissionSticker_onMissionStickerRequest", "9");

        Assert.Equal(new[] { "OnFriendsReceive([Amy m1 http://p/1 hi 11, Bob m2 http://p/2 yo 12], 40, result 0)", "OnMidsReceive({11=m1, 12=m2}, result 0)",
            "OnMissionStickerRequest(result 9)" }, recorder.Calls);
    }

    [Fact]
    public void Kakao()
    {
        // The pairs come the other way round here: the id is the key and the member number is the
        // value.
        Host.Answer(recorder, "hsp_kakao_queryHSPMemberNos_onHSPMemberNosReceive", "2|k1|11|k2|12|0");
        Host.Answer(recorder, "hsp_kakao_queryKakaoIds_onKakaoIDsReceive", "2|11|k1|12|k2|0");

        Assert.Equal(new[] { "onHSPMemberNosReceive({k1=11, k2=12}, result 0)", "OnKakaoIDsReceive({11=k1, 12=k2}, result 0)" }, recorder.Calls);
    }
}
