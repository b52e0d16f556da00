/*
 * Receives callback payloads from the Android side as single strings and turns each one into a
 * call on a C# callback object or listener. Each public method logs the raw string, then reads
 * typed fields from it in a fixed order through the HSPUnityPlugin Get*Value helpers. From those
 * fields it builds the values the callback expects: HSPResult codes, wrapper objects created from
 * native reference ints, lists, dictionaries, a DateTime or a byte array. Replies to requests
 * carry, as their first field, an index into the static sHandlerMap, and the stored object is
 * invoked only if it has the expected callback type. Event notifications carry no index and are
 * broadcast to every member of one of the static listener sets. Because the reads consume res in
 * sequence, the order of reads in each method must match the order in which the native side wrote
 * the fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Android 端 Callback 接收
/// </summary>
public partial class HSPUnityPluginController : MonoBehaviour
{
    #region Callback 接收
    // ==========================================================================================

    // Coin Callback >
    public void hsp_coin_resetCoin_onCoinAction(string res)
    {
        // Handles the reply to a coin reset request. The raw payload is logged before any field is
        // consumed, so the whole string is recorded even if a later read or conversion throws.
        HSPUnityPlugin.Log("hsp_coin_resetCoin_onCoinAction : " + res);
        int handlerMapIndex = -1;
        // The handler index is the first field in every index-based method in this file. res is
        // passed by ref, so each Get*Value call reads the next field in turn, and every later read
        // depends on the ones before it.
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        // If the stored object is not an HSPCoin.HSPCoinActionCB, nothing else is read and the
        // reply is dropped without any callback.
        if (tmpObject != null && tmpObject is HSPCoin.HSPCoinActionCB)
        {
            long coin = 0;
            // After the index the layout is the coin amount as a long, then the result code as an
            // int. HSPResult is built from that int, so the callback never sees the raw code.
            HSPUnityPlugin.GetLongValue(ref res, ref coin);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCoin.HSPCoinActionCB)tmpObject).OnCoinAction(coin, result);
        }
    }

    /// <summary>
    /// Coin migration reply. After the index come three longs in the order deposit, withdraw,
    /// balance, followed by the result code.
    /// </summary>
    public void hsp_coin_migrateCoin_onCoinMigration(string res)
    {
        HSPUnityPlugin.Log("hsp_coin_migrateCoin_onCoinMigration : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCoin.HSPMigrateCoinCB)
        {
            long deposit = 0;
            // All three amounts have the same type, so swapping two of these reads would not fail.
            // It would silently pass the wrong amounts to OnCoinMigration.
            HSPUnityPlugin.GetLongValue(ref res, ref deposit);
            long withdraw = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref withdraw);
            long balance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref balance);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCoin.HSPMigrateCoinCB)tmpObject).OnCoinMigration(deposit, withdraw, balance, result);
        }
    }

    /// <summary>
    /// Balance query reply. After the index come three longs in the order total, buy and promotion
    /// balance, and the result code is read last.
    /// </summary>
    public void hsp_coin_queryCoinBalance_onQueryCoinBalance(string res)
    {
        HSPUnityPlugin.Log("hsp_coin_queryCoinBalance_onQueryCoinBalance : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCoin.HSPQueryCoinBalanceCB)
        {
            long totalCoinBalance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref totalCoinBalance);
            long buyCoinBalance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref buyCoinBalance);
            long promotionCoinBalance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref promotionCoinBalance);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCoin.HSPQueryCoinBalanceCB)tmpObject).OnQueryCoinBalance(totalCoinBalance, buyCoinBalance, promotionCoinBalance, result);
        }
    }

    /// <summary>
    /// Cached-balance replies check for the same HSPCoin.HSPQueryCoinBalanceCB type and read the
    /// same four fields in the same order as the live balance query. One callback implementation
    /// can therefore serve both requests, and a layout change must be copied to whichever of the
    /// two methods it affects.
    /// </summary>
    public void hsp_coin_queryCachedCoinBalance_onQueryCoinBalance(string res)
    {
        HSPUnityPlugin.Log("hsp_coin_queryCachedCoinBalance_onQueryCoinBalance : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCoin.HSPQueryCoinBalanceCB)
        {
            long totalCoinBalance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref totalCoinBalance);
            long buyCoinBalance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref buyCoinBalance);
            long promotionCoinBalance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref promotionCoinBalance);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCoin.HSPQueryCoinBalanceCB)tmpObject).OnQueryCoinBalance(totalCoinBalance, buyCoinBalance, promotionCoinBalance, result);
        }
    }

    /// <summary>
    /// Coin history reply: a list of entries followed by the three balances and the result code.
    /// </summary>
    public void hsp_coin_queryCoinHistory_onQueryCoinHistory(string res)
    {
        HSPUnityPlugin.Log("hsp_coin_queryCoinHistory_onQueryCoinHistory : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCoin.HSPQueryCoinHistoryCB)
        {
            // The list is encoded as a count followed by that many native reference ints. For a
            // count of 2, the fields after the index are 2, ref, ref, total, buy, promotion,
            // result, so the whole payload holds eight fields.
            List<HSPCoinHistory> list = new List<HSPCoinHistory>();
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            // A count of zero or less skips the loop, and an empty list is passed on. The balances
            // are still read after the list.
            for (int i = 0; i < count; i++)
            {
                int nativeRef = 0;
                HSPUnityPlugin.GetIntValue(ref res, ref nativeRef);
                // Each history entry is a wrapper built from its int reference alone; no other
                // entry data travels in res.
                HSPCoinHistory d = new HSPCoinHistory(nativeRef);
                list.Add(d);
            }
            long totalCoinBalance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref totalCoinBalance);
            long buyCoinBalance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref buyCoinBalance);
            long promotionCoinBalance = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref promotionCoinBalance);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCoin.HSPQueryCoinHistoryCB)tmpObject).OnQueryCoinHistory(list, totalCoinBalance, buyCoinBalance, promotionCoinBalance, result);
        }
    }

    // Coin Callback <

    // Core Callback >

    public void hsp_core_login_onLogin(string res)
    {
        // Login reply. Unlike most handlers, the result code comes directly after the index and
        // the extra value follows it: index, result, then isNewUser as a bool.
        HSPUnityPlugin.Log("hsp_core_login_onLogin : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCore.HSPLoginCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            bool isNewUser = false;
            // isNewUser keeps its false default only in the local initialisation. Whatever
            // GetBoolValue writes is what OnLogin receives.
            HSPUnityPlugin.GetBoolValue(ref res, ref isNewUser);
            ((HSPCore.HSPLoginCB)tmpObject).OnLogin(result, isNewUser);
        }
    }

    /// <summary>
    /// Logout reply. Like the suspend, account reset, account withdrawal and account mapping
    /// replies below, it carries only the index and the result code.
    /// </summary>
    public void hsp_core_logout_onLogout(string res)
    {
        HSPUnityPlugin.Log("hsp_core_logout_onLogout : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        // Each of these short handlers checks its own callback type, so an object stored for one
        // kind of request is not invoked by another kind of reply.
        if (tmpObject != null && tmpObject is HSPCore.HSPLogoutCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCore.HSPLogoutCB)tmpObject).OnLogout(result);
        }
    }

    /// <summary>
    /// Suspend reply: index and result code only.
    /// </summary>
    public void hsp_core_suspend_onSuspend(string res)
    {
        HSPUnityPlugin.Log("hsp_core_suspend_onSuspend : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCore.HSPSuspendCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCore.HSPSuspendCB)tmpObject).OnSuspend(result);
        }
    }

    /// <summary>
    /// Account reset reply: index and result code only, delivered through OnAccountReset.
    /// </summary>
    public void hsp_core_resetAccount_onAccountReset(string res)
    {
        HSPUnityPlugin.Log("hsp_core_resetAccount_onAccountReset : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCore.HSPResetAccountCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCore.HSPResetAccountCB)tmpObject).OnAccountReset(result);
        }
    }

    /// <summary>
    /// Account withdrawal reply: index and result code only, delivered through OnAccountWithdraw.
    /// </summary>
    public void hsp_core_withdrawAccount_onAccountWithdraw(string res)
    {
        HSPUnityPlugin.Log("hsp_core_withdrawAccount_onAccountWithdraw : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCore.HSPWithdrawAccountCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCore.HSPWithdrawAccountCB)tmpObject).OnAccountWithdraw(result);
        }
    }

    /// <summary>
    /// Account mapping reply: index and result code only, delivered through OnIdpIDMap.
    /// </summary>
    public void hsp_core_requestMappingToAccount_onIdpIDMap(string res)
    {
        HSPUnityPlugin.Log("hsp_core_requestMappingToAccount_onIdpIDMap : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCore.HSPRequestMappingToAccountCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCore.HSPRequestMappingToAccountCB)tmpObject).OnIdpIDMap(result);
        }
    }

    /// <summary>
    /// Server time reply. The time arrives as a string field and is read before the result code.
    /// </summary>
    public void hsp_core_requestServerUTC_onServerUTCReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_core_requestServerUTC_onServerUTCReceive : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPCore.HSPRequestServerUTCCB)
        {
            string utcFormat = string.Empty;
            HSPUnityPlugin.GetStringValue(ref res, ref utcFormat);
            // The string must match yyyyMMddHHmmss exactly: 14 digits giving a four-digit year,
            // then two digits each for month, day, hour on a 24-hour clock, minute and second. The
            // invariant culture keeps parsing independent of the device locale. A mismatch makes
            // ParseExact throw FormatException before the result code is read, so the callback is
            // not invoked. The resulting DateTime has Kind Unspecified even though the method name
            // speaks of UTC.
            DateTime dateTime = DateTime.ParseExact(utcFormat, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPCore.HSPRequestServerUTCCB)tmpObject).OnServerUTCReceive(dateTime, result);
        }
    }

    /// <summary>
    /// Event notification with no handler index. res is only logged, and every listener in
    /// sReceiveAfterLoginListenerSet is called with no arguments. With an empty set the event is
    /// just logged.
    /// </summary>
    public void hsp_core_addAfterLoginListener_onAfterLogin(string res)
    {
        HSPUnityPlugin.Log("hsp_core_addAfterLoginListener_onAfterLogin : " + res);
        foreach (var tmpObject in HSPUnityPluginController.sReceiveAfterLoginListenerSet)
        {
            tmpObject.OnAfterLogin();
        }
    }

    /// <summary>
    /// Same broadcast pattern for the after-logout event, using sReceiveAfterLogoutListenerSet. The
    /// payload is not parsed.
    /// </summary>
    public void hsp_core_addAfterLogoutListener_onAfterLogout(string res)
    {
        HSPUnityPlugin.Log("hsp_core_addAfterLogoutListener_onAfterLogout : " + res);
        foreach (var tmpObject in HSPUnityPluginController.sReceiveAfterLogoutListenerSet)
        {
            tmpObject.OnAfterLogout();
        }
    }

    /// <summary>
    /// Broadcasts the after-reset-account event to every member of
    /// sReceiveAfterResetAccountListenerSet. The payload is not parsed.
    /// </summary>
    public void hsp_core_addAfterResetAccountListener_onAfterResetAccount(string res)
    {
        HSPUnityPlugin.Log("hsp_core_addAfterResetAccountListener_onAfterResetAccount : " + res);
        foreach (var tmpObject in HSPUnityPluginController.sReceiveAfterResetAccountListenerSet)
        {
            tmpObject.OnAfterResetAccount();
        }
    }

    /// <summary>
    /// Broadcasts the after-mapping event to sReceiveAfterMappingToAccountListenerSet. The payload
    /// is not parsed.
    /// </summary>
    public void hsp_core_addAfterMappingToAccountListener_onAfterMappingToAccount(string res)
    {
        HSPUnityPlugin.Log("hsp_core_addAfterMappingToAccountListener_onAfterMappingToAccount : " + res);
        foreach (var tmpObject in HSPUnityPluginController.sReceiveAfterMappingToAccountListenerSet)
        {
            tmpObject.OnAfterMappingToAccount();
        }
    }

    /// <summary>
    /// Before-login event: each listener in sReceiveBeforeLoginListenerSet gets OnBeforeLogin. The
    /// payload is not parsed.
    /// </summary>
    public void hsp_core_addBeforeLoginListener_onBeforeLogin(string res)
    {
        HSPUnityPlugin.Log("hsp_core_addBeforeLoginListener_onBeforeLogin : " + res);
        foreach (var tmpObject in HSPUnityPluginController.sReceiveBeforeLoginListenerSet)
        {
            tmpObject.OnBeforeLogin();
        }
    }

    /// <summary>
    /// Before-logout event: each listener in sReceiveBeforeLogoutListenerSet gets OnBeforeLogout.
    /// The payload is not parsed.
    /// </summary>
    public void hsp_core_addBeforeLogoutListener_onBeforeLogout(string res)
    {
        HSPUnityPlugin.Log("hsp_core_addBeforeLogoutListener_onBeforeLogout : " + res);
        foreach (var tmpObject in HSPUnityPluginController.sReceiveBeforeLogoutListenerSet)
        {
            tmpObject.OnBeforeLogout();
        }
    }

    /// <summary>
    /// Before-reset-account event: each listener in sReceiveBeforeResetAccountListenerSet gets
    /// OnBeforeResetAccount.
    /// </summary>
    public void hsp_core_addBeforeResetAccountListener_onBeforeResetAccount(string res)
    {
        HSPUnityPlugin.Log("hsp_core_addBeforeResetAccountListener_onBeforeResetAccount : " + res);
        foreach (var tmpObject in HSPUnityPluginController.sReceiveBeforeResetAccountListenerSet)
        {
            tmpObject.OnBeforeResetAccount();
        }
    }

    /// <summary>
    /// Before-mapping event: each listener in sReceiveBeforeMappingToAccountListenerSet gets
    /// OnBeforeMappingToAccount.
    /// </summary>
    public void hsp_core_addBeforeMappingToAccountListener_onBeforeMappingToAccount(string res)
    {
        HSPUnityPlugin.Log("hsp_core_addBeforeMappingToAccountListener_onBeforeMappingToAccount : " + res);
        foreach (var tmpObject in HSPUnityPluginController.sReceiveBeforeMappingToAccountListenerSet)
        {
            tmpObject.OnBeforeMappingToAccount();
        }
    }

    // Core Callback <

    // Facebook Callback >

    public void hsp_facebook_login_onLogin(string res)
    {
        // Facebook login reply: index, then the result code only. It is routed to
        // HSPFacebook.HSPFacebookLoginCB, not to the core login callback, which also reads an
        // isNewUser flag.
        HSPUnityPlugin.Log("hsp_facebook_login_onLogin : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookLoginCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookLoginCB)tmpObject).OnLogin(result);
        }
    }

    /// <summary>
    /// Facebook logout reply: index and result code only.
    /// </summary>
    public void hsp_facebook_logout_onLogout(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_logout_onLogout : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookLogoutCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookLogoutCB)tmpObject).OnLogout(result);
        }
    }

    /// <summary>
    /// Authentication check reply: index and result code only.
    /// </summary>
    public void hsp_facebook_verifyAuthentication_onAuthenticationVerify(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_verifyAuthentication_onAuthenticationVerify : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookVerifyAuthenticationCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookVerifyAuthenticationCB)tmpObject).OnAuthenticationVerify(result);
        }
    }

    /// <summary>
    /// Feed reply. The plain and UI-driven feed calls use distinct callback types,
    /// HSPFacebookFeedCB and HSPFacebookFeedByUICB, even though both end in OnFeed with the same
    /// single result field.
    /// </summary>
    public void hsp_facebook_feed_onFeed(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_feed_onFeed : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookFeedCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookFeedCB)tmpObject).OnFeed(result);
        }
    }

    /// <summary>
    /// UI-driven feed reply. The object stored at the index must be an HSPFacebookFeedByUICB; a
    /// plain feed callback stored there would be skipped.
    /// </summary>
    public void hsp_facebook_feedByUI_onFeed(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_feedByUI_onFeed : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookFeedByUICB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookFeedByUICB)tmpObject).OnFeed(result);
        }
    }

    /// <summary>
    /// Image-upload reply for an upload by path: index and result code only.
    /// </summary>
    public void hsp_facebook_uploadImagePath_onImageUpload(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_uploadImagePath_onImageUpload : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookUploadImageCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookUploadImageCB)tmpObject).OnImageUpload(result);
        }
    }

    /// <summary>
    /// UI variant of the path upload, checked against HSPFacebookUploadImageByUICB.
    /// </summary>
    public void hsp_facebook_uploadImagePathByUI_onImageUpload(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_uploadImagePathByUI_onImageUpload : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookUploadImageByUICB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookUploadImageByUICB)tmpObject).OnImageUpload(result);
        }
    }

    /// <summary>
    /// Screenshot upload reply. It has its own callback type even though the method it calls has
    /// the same OnImageUpload name as the path uploads.
    /// </summary>
    public void hsp_facebook_uploadScreenShot_onImageUpload(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_uploadScreenShot_onImageUpload : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookUploadScreenShotCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookUploadScreenShotCB)tmpObject).OnImageUpload(result);
        }
    }

    /// <summary>
    /// UI variant of the screenshot upload, checked against HSPFacebookUploadScreenShotByUICB.
    /// </summary>
    public void hsp_facebook_uploadScreenShotByUI_onImageUpload(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_uploadScreenShotByUI_onImageUpload : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookUploadScreenShotByUICB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookUploadScreenShotByUICB)tmpObject).OnImageUpload(result);
        }
    }

    /// <summary>
    /// User name reply: the name string is read before the result code.
    /// </summary>
    public void hsp_facebook_requestUserName_onUserNameReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_requestUserName_onUserNameReceive : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookRequestUserNameCB)
        {
            string name = string.Empty;
            HSPUnityPlugin.GetStringValue(ref res, ref name);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookRequestUserNameCB)tmpObject).OnUserNameReceive(name, result);
        }
    }

    /// <summary>
    /// Member number query reply: a count, that many profile references, then the result code. A
    /// count of 3 makes the fields after the index 3, ref, ref, ref, result.
    /// </summary>
    public void hsp_facebook_queryHSPMemberNos_onHSPMemberNosReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_queryHSPMemberNos_onHSPMemberNosReceive : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookQueryHSPMemberNosCB)
        {
            List<HSPFacebookProfile> list = new List<HSPFacebookProfile>();
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++)
            {
                int nativeRef = 0;
                HSPUnityPlugin.GetIntValue(ref res, ref nativeRef);
                // Each profile is a wrapper created from a single int reference.
                HSPFacebookProfile d = new HSPFacebookProfile(nativeRef);
                list.Add(d);
            }
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookQueryHSPMemberNosCB)tmpObject).OnHSPMemberNosReceive(list, result);
        }
    }

    /// <summary>
    /// App request reply: index and result code only.
    /// </summary>
    public void hsp_facebook_sendAppRequest_onAppRequestSend(string res)
    {
        HSPUnityPlugin.Log("hsp_facebook_sendAppRequest_onAppRequestSend : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPFacebook.HSPFacebookSendAppRequestCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPFacebook.HSPFacebookSendAppRequestCB)tmpObject).OnAppRequestSend(result);
        }
    }

    // Facebook Callback <

    // Game Callback >

    public void hsp_game_loadGames_onGamesLoad(string res)
    {
        // Game list reply: a count, that many native references each wrapped in an HSPGame, then
        // the result code. A non-positive count yields an empty list.
        HSPUnityPlugin.Log("hsp_game_loadGames_onGamesLoad : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPGame.HSPLoadGamesCB)
        {
            List<HSPGame> list = new List<HSPGame>();
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++)
            {
                int nativeRef = 0;
                HSPUnityPlugin.GetIntValue(ref res, ref nativeRef);
                HSPGame d = new HSPGame(nativeRef);
                list.Add(d);
            }
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPGame.HSPLoadGamesCB)tmpObject).OnGamesLoad(list, result);
        }
    }

    // Game Callback <

    // GameLog Callback >

    public void hsp_gameLog_loadGameLogs_onGameLogsLoad(string res)
    {
        // Game log reply, using the same count-then-references layout, with each reference wrapped
        // in an HSPGameLog.
        HSPUnityPlugin.Log("hsp_gameLog_loadGameLogs_onGameLogsLoad : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPGameLog.HSPLoadGameLogsCB)
        {
            List<HSPGameLog> list = new List<HSPGameLog>();
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++)
            {
                int nativeRef = 0;
                HSPUnityPlugin.GetIntValue(ref res, ref nativeRef);
                HSPGameLog d = new HSPGameLog(nativeRef);
                list.Add(d);
            }
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPGameLog.HSPLoadGameLogsCB)tmpObject).OnGameLogsLoad(list, result);
        }
    }

    // GameLog Callback <

    // GameMail Callback >

    public void hsp_gameMail_loadGameMails_onGameMailsLoad(string res)
    {
        // Game mail page reply. After the list of mail references comes an unread count, then the
        // result code. The unread count is a separate field, not the length of the list.
        HSPUnityPlugin.Log("hsp_gameMail_loadGameMails_onGameMailsLoad : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPGameMail.HSPLoadGameMailsForPageCB)
        {
            List<HSPGameMail> list = new List<HSPGameMail>();
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++)
            {
                int nativeRef = 0;
                HSPUnityPlugin.GetIntValue(ref res, ref nativeRef);
                HSPGameMail d = new HSPGameMail(nativeRef);
                list.Add(d);
            }
            // This read must stay between the list and the result code. Moving it would make the
            // result code and the unread count trade values.
            int unreadCount = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref unreadCount);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPGameMail.HSPLoadGameMailsForPageCB)tmpObject).OnGameMailsLoad(list, unreadCount, result);
        }
    }

    /// <summary>
    /// New-mail count reply: the count, then the result code.
    /// </summary>
    public void hsp_gameMail_queryNewGameMailCount_onGameMailCountReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_gameMail_queryNewGameMailCount_onGameMailCountReceive : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPGameMail.HSPQueryNewGameMailCountCB)
        {
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPGameMail.HSPQueryNewGameMailCountCB)tmpObject).OnGameMailCountReceive(count, result);
        }
    }

    /// <summary>
    /// Send-mail reply: a single native reference for the sent mail, wrapped in an HSPGameMail,
    /// then the result code.
    /// </summary>
    public void hsp_gameMail_sendGameMail_onGameMailSend(string res)
    {
        HSPUnityPlugin.Log("hsp_gameMail_sendGameMail_onGameMailSend : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPGameMail.HSPSendGameMailCB)
        {
            int nativeRef = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref nativeRef);
            HSPGameMail gameMail = new HSPGameMail(nativeRef);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPGameMail.HSPSendGameMailCB)tmpObject).OnGameMailSend(gameMail, result);
        }
    }

    /// <summary>
    /// Remove-mail reply: index and result code only.
    /// </summary>
    public void hsp_gameMail_removeGameMail_onGameMailRemove(string res)
    {
        HSPUnityPlugin.Log("hsp_gameMail_removeGameMail_onGameMailRemove : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPGameMail.HSPRemoveGameMailCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPGameMail.HSPRemoveGameMailCB)tmpObject).OnGameMailRemove(result);
        }
    }

	public void hsp_gameMail_modifyGameMail_onGameMailModify(string res)
	{
        // Modify-mail reply: index and result code only, delivered through OnGameMailModify.
        HSPUnityPlugin.Log("hsp_gameMail_modifyGameMail_onGameMailModify : " + res);
		int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
		object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
		if (tmpObject != null && tmpObject is HSPGameMail.HSPModifyGameMailCB)
        {
            int resultInt = 0;
			HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPGameMail.HSPModifyGameMailCB)tmpObject).OnGameMailModify(result);
		}
	}
	
    // GameMail Callback <

    // ItemDelivery Callback >

    public void hsp_itemDelivery_requestItemDelivery_onRequestItemDelivery(string res)
    {
        // Item delivery reply. Here the result code comes right after the index, followed by the
        // transaction id, the item list and finally a receipt string.
        HSPUnityPlugin.Log("hsp_itemDelivery_requestItemDelivery_onRequestItemDelivery : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPItemDelivery.HSPRequestItemDeliveryCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            long transactionId = 0;
            HSPUnityPlugin.GetLongValue(ref res, ref transactionId);
            // Each item occupies three fields: code as a string, sequence as a long and quantity
            // as an int. With 2 items the payload is index, result, transactionId, 2, code, seq,
            // qty, code, seq, qty, receipt, eleven fields in all.
            List<HSPItemDelivery.HSPItemInfo> itemInfoList = new List<HSPItemDelivery.HSPItemInfo>();
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++)
            {
                string itemCode = string.Empty;
                HSPUnityPlugin.GetStringValue(ref res, ref itemCode);
                long itemSequence = 0;
                HSPUnityPlugin.GetLongValue(ref res, ref itemSequence);
                int quantity = 0;
                HSPUnityPlugin.GetIntValue(ref res, ref quantity);
                // Unlike most lists in this file, the items are built in C# from the values read
                // here rather than wrapped from a native reference.
                HSPItemDelivery.HSPItemInfo info = new HSPItemDelivery.HSPItemInfo(itemCode, itemSequence, quantity);
                itemInfoList.Add(info);
            }
            string receipt = string.Empty;
            // The receipt is read only after every item, so a wrong count shifts this read onto
            // item data.
            HSPUnityPlugin.GetStringValue(ref res, ref receipt);
            ((HSPItemDelivery.HSPRequestItemDeliveryCB)tmpObject).OnRequestItemDelivery(result, transactionId, itemInfoList, receipt);
        }
    }

    // ItemDelivery Callback <

    // Line Callback >

    public void hsp_line_sendAppLinkMessageWithMid_onMessageSend(string res)
    {
        // Reply to a LINE app-link message sent by mid: index and result code only.
        HSPUnityPlugin.Log("hsp_line_sendAppLinkMessageWithMid_onMessageSend : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPLine.HSPSendAppLinkMessageCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPLine.HSPSendAppLinkMessageCB)tmpObject).OnMessageSend(result);
        }
	}

	/// <summary>
	/// The send-by-member-number variant expects the same HSPLine.HSPSendAppLinkMessageCB type and
	/// reads the same fields, so one callback object can serve either request.
	/// </summary>
	public void hsp_line_sendAppLinkMessageWithMemberNo_onMessageSend(string res)
	{
        HSPUnityPlugin.Log("hsp_line_sendAppLinkMessageWithMemberNo_onMessageSend : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPLine.HSPSendAppLinkMessageCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPLine.HSPSendAppLinkMessageCB)tmpObject).OnMessageSend(result);
        }      
	}

	/// <summary>
	/// Friend list reply. Each friend takes five fields: display name, mid, picture URL and status
	/// message as strings, then the member number as a long. With a count of 3 the loop consumes 15
	/// fields.
	/// </summary>
	public void hsp_line_queryLineFriends_onFriendsReceive(string res)
	{
        HSPUnityPlugin.Log("hsp_line_queryLineFriends_onFriendsReceive : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPLine.HSPQueryLineFriendsCB)
        {
            List<HSPLine.HSPLineProfile> lineFriendsList = new List<HSPLine.HSPLineProfile>();
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++)
            {
                string displayName = string.Empty;
                HSPUnityPlugin.GetStringValue(ref res, ref displayName);
                string mid = string.Empty;
                HSPUnityPlugin.GetStringValue(ref res, ref mid);
                string pictureUrl = string.Empty;
                HSPUnityPlugin.GetStringValue(ref res, ref pictureUrl);
                string statusMessage = string.Empty;
                HSPUnityPlugin.GetStringValue(ref res, ref statusMessage);
                long memberNo = 0;
                HSPUnityPlugin.GetLongValue(ref res, ref memberNo);
                HSPLine.HSPLineProfile d = new HSPLine.HSPLineProfile(displayName, mid, pictureUrl, statusMessage, memberNo);
                lineFriendsList.Add(d);
            }
            // total is a separate field read after the list, so it can differ from the number of
            // profiles returned in this reply.
            int total = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref total);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPLine.HSPQueryLineFriendsCB)tmpObject).OnFriendsReceive(lineFriendsList, total, result);
        }       
	}

	/// <summary>
	/// Mid lookup reply: a count of pairs, each a member number (long) followed by its mid
	/// (string), then the result code.
	/// </summary>
	public void hsp_line_queryMids_onMidsReceive(string res)
	{
        HSPUnityPlugin.Log("hsp_line_queryMids_onMidsReceive : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPLine.HSPQueryMidsCB)
        {
            Dictionary<long, string> resultDict = new Dictionary<long, string>();
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++)
            {
                long memberNo = 0;
                string mid = string.Empty;
                HSPUnityPlugin.GetLongValue(ref res, ref memberNo);
                HSPUnityPlugin.GetStringValue(ref res, ref mid);
                // Dictionary.Add throws ArgumentException on a repeated member number. That stops
                // the method before the result code is read, and OnMidsReceive is not called.
                resultDict.Add(memberNo, mid);
            }
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPLine.HSPQueryMidsCB)tmpObject).OnMidsReceive(resultDict, result);
        }   
	}

	/// <summary>
	/// Timeline activity registration reply: index and result code only.
	/// </summary>
	public void hsp_line_registerLineTimelineActivity_onLineTimelineActivityRegistered(string res)
	{
        HSPUnityPlugin.Log("hsp_line_registerLineTimelineActivity_onLineTimelineActivityRegistered : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPLine.HSPRegisterLineTimelineActivityCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPLine.HSPRegisterLineTimelineActivityCB)tmpObject).OnLineTimelineActivityRegistered(result);
        }      
	}

	/// <summary>
	/// Mission sticker reply: index and result code only.
	/// </summary>
	public void hsp_line_requestMissionSticker_onMissionStickerRequest(string res)
	{
        HSPUnityPlugin.Log("hsp_line_requestMissionSticker_onMissionStickerRequest : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPLine.HSPRequestMissionStickerCB)
        {
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPLine.HSPRequestMissionStickerCB)tmpObject).OnMissionStickerRequest(result);
        }
	}
	
	// Line Callback <

    // Kakao Callback >

    public void hsp_kakao_queryHSPMemberNos_onHSPMemberNosReceive(string res)
    {
        // Kakao id to member number reply. Each pair is read as a string key, then a long value,
        // the reverse of the order in the member-number-to-id reply below.
        HSPUnityPlugin.Log("hsp_kakao_queryHSPMemberNos_onHSPMemberNosReceive : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPKakao.HSPQueryHSPMemberNosCB)
        {
            int dictionarySize = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref dictionarySize);
            Dictionary<string, long> kakaoIDNoMapDict = new Dictionary<string, long>();
            for (int i = 0; i < dictionarySize; i++)
            {
                string key = string.Empty;
                long value = 0;
                HSPUnityPlugin.GetStringValue(ref res, ref key);
                HSPUnityPlugin.GetLongValue(ref res, ref value);
                // A repeated Kakao id makes Add throw ArgumentException, and the callback is not
                // invoked.
                kakaoIDNoMapDict.Add(key, value);
            }
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPKakao.HSPQueryHSPMemberNosCB)tmpObject).onHSPMemberNosReceive(kakaoIDNoMapDict, result);
        }
    }

    /// <summary>
    /// Member number to Kakao id reply. Each pair is a long key followed by a string value.
    /// </summary>
    public void hsp_kakao_queryKakaoIds_onKakaoIDsReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_kakao_queryKakaoIds_onKakaoIDsReceive : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPKakao.HSPQueryKakaoIDsCB)
        {
            int dictionarySize = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref dictionarySize);
            Dictionary<long, string> hspMemberNoMapDict = new Dictionary<long, string>();
            for (int i = 0; i < dictionarySize; i++)
            {
                long key = 0;
                string value = string.Empty;
                HSPUnityPlugin.GetLongValue(ref res, ref key);
                HSPUnityPlugin.GetStringValue(ref res, ref value);
                // Duplicate member numbers throw here in the same way, before the result code is
                // read.
                hspMemberNoMapDict.Add(key, value);
            }
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPKakao.HSPQueryKakaoIDsCB)tmpObject).OnKakaoIDsReceive(hspMemberNoMapDict, result);
        }
    }

    // Kakao Callback <

    // Message Callback >

    public void hsp_message_addMessageReceiveListener_onMessageReceive(string res)
    {
        // Message event with no handler index. The payload is a single native reference, so one
        // HSPMessage instance is created and the same instance goes to every listener in
        // sReceiveMessageListenerSet.
        HSPUnityPlugin.Log("hsp_message_addMessageReceiveListener_onMessageReceive : " + res);
        int nativeRef = 0;
        HSPUnityPlugin.GetIntValue(ref res, ref nativeRef);
        HSPMessage message = new HSPMessage(nativeRef);
        foreach (var tmpObject in HSPUnityPluginController.sReceiveMessageListenerSet)
        {
            tmpObject.OnMessageReceive(message);
        }
    }

    /// <summary>
    /// Packet event. The fields are packet id, result as a raw int (not wrapped in HSPResult),
    /// member number, then the packet body as a Base64 string.
    /// </summary>
    public void hsp_message_addPacketReceiveListener_onPacketReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_message_addPacketReceiveListener_onPacketReceive : " + res);
        int packetId = 0;
        HSPUnityPlugin.GetIntValue(ref res, ref packetId);
        int result = 0;
        HSPUnityPlugin.GetIntValue(ref res, ref result);
        long memberNo = 0;
        HSPUnityPlugin.GetLongValue(ref res, ref memberNo);
        string packetBase64 = string.Empty;
        HSPUnityPlugin.GetStringValue(ref res, ref packetBase64);
        // Convert.FromBase64String throws FormatException on malformed input, and that happens
        // before any listener runs. The decoded array is one instance shared by every listener, so
        // a change one listener makes to it is seen by those called after it.
        byte[] packet = Convert.FromBase64String(packetBase64);
        foreach (var tmpObject in HSPUnityPluginController.sReceivePacketListenerSet)
        {
            tmpObject.OnPacketReceive(packetId, result, memberNo, packet);
        }
    }

    /// <summary>
    /// Push notification event: a count of string key/value pairs read as key then value. The count
    /// of 2 gives the fields 2, key, value, key, value.
    /// </summary>
    public void hsp_message_addPushNotificationReceiveListener_onPushNotificationReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_message_addPushNotificationReceiveListener_onPushNotificationReceive : " + res);
        Dictionary<string, string> dict = new Dictionary<string, string>();
        int size = 0;
        HSPUnityPlugin.GetIntValue(ref res, ref size);
        for (int i = 0; i < size; i++)
        {
            string key = string.Empty;
            string value = string.Empty;
            HSPUnityPlugin.GetStringValue(ref res, ref key);
            HSPUnityPlugin.GetStringValue(ref res, ref value);
            // A repeated key makes Add throw ArgumentException, and no listener is called. The
            // finished dictionary is a single instance handed to every listener.
            dict.Add(key, value);
        }
        foreach (var tmpObject in HSPUnityPluginController.sReceivePushNotificationListenerSet)
        {
            tmpObject.OnPushNotificationReceive(dict);
        }
    }

    /// <summary>
    /// Message list reply: a count, that many references each wrapped in an HSPMessage, then the
    /// result code.
    /// </summary>
    public void hsp_message_loadMessagesFromMessageNo_onMessagesLoad(string res)
    {
        HSPUnityPlugin.Log("hsp_message_loadMessagesFromMessageNo_onMessagesLoad : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPMessage.HSPLoadMessagesCB)
        {
            List<HSPMessage> list = new List<HSPMessage>();
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++)
            {
                int nativeRef = 0;
                HSPUnityPlugin.GetIntValue(ref res, ref nativeRef);
                HSPMessage d = new HSPMessage(nativeRef);
                list.Add(d);
            }
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPMessage.HSPLoadMessagesCB)tmpObject).OnMessagesLoad(list, result);
        }
    }

    /// <summary>
    /// Unread message count reply: the count, then the result code.
    /// </summary>
    public void hsp_message_queryNewMessageCount_onNewMessageCountReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_message_queryNewMessageCount_onNewMessageCountReceive : " + res);
        int handlerMapIndex = -1;
        HSPUnityPlugin.GetIntValue(ref res, ref handlerMapIndex);
        object tmpObject = HSPUnityPluginController.sHandlerMap[handlerMapIndex];
        if (tmpObject != null && tmpObject is HSPMessage.HSPQueryNewMessageCountCB)
        {
            int count = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref count);
            int resultInt = 0;
            HSPUnityPlugin.GetIntValue(ref res, ref resultInt);
            HSPResult result = new HSPResult(resultInt);
            ((HSPMessage.HSPQueryNewMessageCountCB)tmpObject).OnNewMessageCountReceive(count, result);
        }
    }
	
	// Message Callback <

    // ==========================================================================================
    #endregion
}
