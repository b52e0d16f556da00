/*
 * Turns result strings from the native plugin layer into calls on C# callback objects for the
 * message, my-profile, payment, profile and ranking features. Each one-shot result handler logs
 * the raw string and reads a request id from it. It then looks up the object stored under that id
 * in sHandlerMap and, only if it is the expected callback type, reads the remaining fields in a
 * fixed order and calls the callback with them and an HSPResult. Integer handles in the string
 * become HSPMessage, HSPMyProfile, HSPProfile, HSPRanking or HSPScore wrappers, and a few handlers
 * treat a handle of -1 as no object. The my-profile change handlers carry no id and instead notify
 * every listener in sChangeMyProfileListenerSet, the other piece of shared state here.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class HSPUnityPluginController : MonoBehaviour
{
    // ##! HSPMessage_CORE_CALLBACK
    public void hsp_message_queryNewNoticeCount_onNewNoticeCountReceive(string res)
    {
        // The whole raw string is logged before any field is read, so the log shows the payload
        // even when no matching callback is found and nothing else happens.
        HSPUnityPlugin.Log("hsp_message_queryNewNoticeCount_onNewNoticeCountReceive : " + res);

        // GetIntValue takes res by ref, and each later read in a handler picks up a later field,
        // so the id must be read first and every remaining read must follow the order the string
        // carries. Swapping two reads would hand each value to the wrong variable without any
        // error.
        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        // The id selects the callback object stored for this request. Nothing in this handler
        // removes the entry after the callback runs.
        object obj = sHandlerMap[id];

        // A null entry or an entry of another callback type skips the call entirely, and then none
        // of the remaining fields in res are read.
        if (obj != null && obj is HSPMessage.HSPQueryNewNoticeCountCB)
        {
            // For this request the notice count comes right after the id and before the result
            // code.
            int count = 0; HSPUnityPlugin.GetIntValue(ref res, ref count);

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            // In every one-shot handler the result code is the last field read and HSPResult is
            // the last argument passed to the callback.
            HSPResult result = new HSPResult(resultCode);

            ((HSPMessage.HSPQueryNewNoticeCountCB)obj).OnNewNoticeCountReceive(count, result);
        }
    }

    /// <summary>
    /// Text-message send completion: the string holds the id, a message handle and the result code,
    /// in that order.
    /// </summary>
    public void hsp_message_sendTextMessage_onMessageSend(string res)
    {
        HSPUnityPlugin.Log("hsp_message_sendTextMessage_onMessageSend : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMessage.HSPSendTextMessageCB)
        {
            // The handle is wrapped without a -1 check, unlike the detailed-profile, ranking and
            // own-score handlers further down, so this callback always receives a non-null
            // HSPMessage.
            int messageHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref messageHandle);
            HSPMessage message = new HSPMessage(messageHandle);

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMessage.HSPSendTextMessageCB)obj).OnMessageSend(message, result);
        }
    }

    /// <summary>
    /// Packet sends carry only the result code after the id, so the callback gets no message
    /// object, just the HSPResult.
    /// </summary>
    public void hsp_message_sendPacket_onPacketSend(string res)
    {
        HSPUnityPlugin.Log("hsp_message_sendPacket_onPacketSend : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMessage.HSPSendPacketCB)
        {
            // The result code sits directly after the id here because no payload fields are sent
            // for packets.
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMessage.HSPSendPacketCB)obj).OnPacketSend(result);
        }
    }

    // ##! END

    // ##! HSPMyProfile_CORE_CALLBACK
    public void hsp_myProfile_loadMyProfile_onMyProfileLoad(string res)
    {
        // Loading my profile returns a profile handle followed by the result code.
        HSPUnityPlugin.Log("hsp_myProfile_loadMyProfile_onMyProfileLoad : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPLoadMyProfileCB)
        {
            // A new HSPMyProfile wrapper is built on every call, so two loads give the callback
            // two distinct objects even if the handle is the same.
            int profileHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref profileHandle);
            HSPMyProfile myProfile = new HSPMyProfile(profileHandle);

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPLoadMyProfileCB)obj).OnMyProfileLoad(myProfile, result);
        }
    }

    /// <summary>
    /// This handler and the report, upload, delete, certification and confirm handlers after it
    /// share one layout, id then result code. They differ only in the callback type checked and the
    /// method called.
    /// </summary>
    public void hsp_myProfile_reportNickname_onReport(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_reportNickname_onReport : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPReportNicknameCB)
        {
            // No payload precedes the result code, so for an id of 3 and code 0 the callback
            // simply gets an HSPResult built from 0.
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPReportNicknameCB)obj).OnReport(result);
        }
    }

    /// <summary>
    /// Same id-then-result layout as the nickname report, checked against HSPReportTodayWordsCB.
    /// </summary>
    public void hsp_myProfile_reportTodayWords_onReport(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_reportTodayWords_onReport : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPReportTodayWordsCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPReportTodayWordsCB)obj).OnReport(result);
        }
    }

    /// <summary>
    /// Image upload completion reports only success or failure through the result code, and no URL
    /// or image data is read back here.
    /// </summary>
    public void hsp_myProfile_uploadProfileImage_onUpload(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_uploadProfileImage_onUpload : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPUploadProfileImageCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPUploadProfileImageCB)obj).OnUpload(result);
        }
    }

    /// <summary>
    /// Image deletion mirrors the upload handler, with HSPDeleteProfileImageCB and OnDelete in
    /// place of the upload callback.
    /// </summary>
    public void hsp_myProfile_deleteProfileImage_onDelete(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_deleteProfileImage_onDelete : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPDeleteProfileImageCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPDeleteProfileImageCB)obj).OnDelete(result);
        }
    }

    /// <summary>
    /// The certification-number request reports through a method named OnReport, the same name the
    /// report handlers use, with only a result.
    /// </summary>
    public void hsp_myProfile_requestCertificationNo_onReport(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_requestCertificationNo_onReport : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPRequestCertificationNoCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPRequestCertificationNoCB)obj).OnReport(result);
        }
    }

    /// <summary>
    /// Phone number, birth date, gender, IdP ID and game user data reports each follow the same
    /// two-field layout with their own callback type.
    /// </summary>
    public void hsp_myProfile_reportPhoneNo_onReport(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_reportPhoneNo_onReport : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPReportPhoneNoCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPReportPhoneNoCB)obj).OnReport(result);
        }
    }

    public void hsp_myProfile_reportBirthDate_onReport(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_reportBirthDate_onReport : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPReportBirthDateCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPReportBirthDateCB)obj).OnReport(result);
        }
    }

    /// <summary>
    /// The reported gender value itself is not echoed back, and only the result code follows the
    /// id.
    /// </summary>
    public void hsp_myProfile_reportGender_onReport(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_reportGender_onReport : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPReportGenderCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPReportGenderCB)obj).OnReport(result);
        }
    }

    public void hsp_myProfile_reportIdpID_onReport(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_reportIdpID_onReport : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPReportIdpIDCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPReportIdpIDCB)obj).OnReport(result);
        }
    }

    /// <summary>
    /// Game user data reports return no data, only the result of the report.
    /// </summary>
    public void hsp_myProfile_reportGameUserData_onReport(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_reportGameUserData_onReport : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPReportGameUserDataCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPReportGameUserDataCB)obj).OnReport(result);
        }
    }

    /// <summary>
    /// The confirm handlers call OnConfirm instead of OnReport but read the same id and result
    /// code.
    /// </summary>
    public void hsp_myProfile_confirmToExposeOnline_onConfirm(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_confirmToExposeOnline_onConfirm : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPConfirmToExposeOnlineCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPConfirmToExposeOnlineCB)obj).OnConfirm(result);
        }
    }

    /// <summary>
    /// Age exposure confirmation, same layout, checked against HSPConfirmToExposeAgeCB.
    /// </summary>
    public void hsp_myProfile_confirmToExposeAge_onConfirm(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_confirmToExposeAge_onConfirm : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPConfirmToExposeAgeCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPConfirmToExposeAgeCB)obj).OnConfirm(result);
        }
    }

    public void hsp_myProfile_confirmToExposeGender_onConfirm(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_confirmToExposeGender_onConfirm : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPConfirmToExposeGenderCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPConfirmToExposeGenderCB)obj).OnConfirm(result);
        }
    }

    /// <summary>
    /// IdP ID exposure confirmation, same layout, checked against HSPConfirmToExposeIdpIDCB.
    /// </summary>
    public void hsp_myProfile_confirmToExposeIdpID_onConfirm(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_confirmToExposeIdpID_onConfirm : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPConfirmToExposeIdpIDCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPConfirmToExposeIdpIDCB)obj).OnConfirm(result);
        }
    }

    /// <summary>
    /// Address book confirmation closes the run of id-then-result handlers for my profile.
    /// </summary>
    public void hsp_myProfile_confirmToUseAddressbook_onConfirm(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_confirmToUseAddressbook_onConfirm : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPMyProfile.HSPConfirmToUseAddressbookCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPMyProfile.HSPConfirmToUseAddressbookCB)obj).OnConfirm(result);
        }
    }

    /// <summary>
    /// The change-listener handlers start here. They read no id and use no handler map, so each
    /// notification goes to every listener in sChangeMyProfileListenerSet in the set's enumeration
    /// order. With no listeners registered the string is only logged.
    /// </summary>
    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileAllPropertiesChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileAllPropertiesChange : " + res);

        // This notification carries no field, so res is logged and otherwise unused, and listeners
        // must read any new values themselves.
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileAllPropertiesChange();
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileBirthDateChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileBirthDateChange : " + res);

        // The birth date arrives as one int and is read once before the loop, so every listener
        // receives the same number unchanged.
        int birthDate = 0; HSPUnityPlugin.GetIntValue(ref res, ref birthDate);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileBirthDateChange(birthDate);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeAgeChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeAgeChange : " + res);

        // Boolean flags use GetBoolValue. The variable starts as false, which is what listeners
        // receive if the read leaves it unchanged.
        bool exposeAge = false; HSPUnityPlugin.GetBoolValue(ref res, ref exposeAge);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileExposeAgeChange(exposeAge);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeGenderChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeGenderChange : " + res);

        // Same single-flag layout as the age exposure change.
        bool exposeGender = false; HSPUnityPlugin.GetBoolValue(ref res, ref exposeGender);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileExposeGenderChange(exposeGender);
        }
    }

    /// <summary>
    /// The IdP ID exposure change, unlike the other exposure flags, carries no value, so listeners
    /// get only the notification.
    /// </summary>
    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeIdpIDChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeIdpIDChange : " + res);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileExposeIdpIDChange();
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeOnlineChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeOnlineChange : " + res);

        // The online exposure flag is read once and shared by all listeners.
        bool exposeOnline = false; HSPUnityPlugin.GetBoolValue(ref res, ref exposeOnline);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileExposeOnlineChange(exposeOnline);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileGameUserDataChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileGameUserDataChange : " + res);

        // The game user data string is read once, before the loop, so every listener sees the same
        // instance.
        string gameUserData = string.Empty; HSPUnityPlugin.GetStringValue(ref res, ref gameUserData);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileGameUserDataChange(gameUserData);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileGenderChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileGenderChange : " + res);

        // Gender travels as an int and is cast to HSPDetailedProfile.HSPGender at the call. C#
        // casts do not check range, so a number with no matching member still reaches listeners as
        // that raw value.
        int gender = 0; HSPUnityPlugin.GetIntValue(ref res, ref gender);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileGenderChange((HSPDetailedProfile.HSPGender)gender);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileIdpIDChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileIdpIDChange : " + res);

        // Like the IdP ID exposure change, the IdP ID change passes no value to listeners.
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileIdpIDChange();
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileImageChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileImageChange : " + res);

        // Image changes carry no URL, and listeners are only told that the image changed.
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileImageChange();
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileNicknameChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileNicknameChange : " + res);

        // The nickname is the only field, read as a string and passed through unchanged.
        string nickname = string.Empty; HSPUnityPlugin.GetStringValue(ref res, ref nickname);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileNicknameChange(nickname);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfilePhoneNoChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfilePhoneNoChange : " + res);

        // The phone number is read as a string and passed through unchanged.
        string phoneNo = string.Empty; HSPUnityPlugin.GetStringValue(ref res, ref phoneNo);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfilePhoneNoChange(phoneNo);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileTodayWordsChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileTodayWordsChange : " + res);

        // The today-words text is read once and handed to each listener in turn.
        string todayWords = string.Empty; HSPUnityPlugin.GetStringValue(ref res, ref todayWords);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileTodayWordsChange(todayWords);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileUseAddressBookChange(string res)
    {
        HSPUnityPlugin.Log("hsp_myProfile_addMyProfileChangeListener_onMyProfileUseAddressBookChange : " + res);

        // The address book flag uses the same GetBoolValue pattern as the exposure flags.
        bool useAddressBook = false; HSPUnityPlugin.GetBoolValue(ref res, ref useAddressBook);

        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in sChangeMyProfileListenerSet)
        {
            listener.OnMyProfileUseAddressBookChange(useAddressBook);
        }
    }

    // ##! END

    // ##! PAYMENT_CORE_CALLBACK
    public void hsp_payment_purchase_onPurchase(string res)
    {
        // Purchase and redeem results carry only the result code after the id.
        HSPUnityPlugin.Log("hsp_payment_purchase_onPurchase : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPPayment.HSPPurchaseCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPPayment.HSPPurchaseCB)obj).OnPurchase(result);
        }
    }

    /// <summary>
    /// Redeem mirrors purchase, with HSPRedeemCB and OnRedeem.
    /// </summary>
    public void hsp_payment_redeem_onRedeem(string res)
    {
        HSPUnityPlugin.Log("hsp_payment_redeem_onRedeem : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPPayment.HSPRedeemCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPPayment.HSPRedeemCB)obj).OnRedeem(result);
        }
    }

    // ##! END

    // ##! PROFILE_CORE_CALLBACK
    public void hsp_profile_requestProfileImageUrls_onProfileImageUrlsReceive(string res)
    {
        // Layout: id, a count, that many URL strings, then the result code. For example, id 4 and
        // count 2 followed by two URLs and code 0 give a two-element list in string order.
        HSPUnityPlugin.Log("hsp_profile_requestProfileImageUrls_onProfileImageUrlsReceive : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPProfile.HSPRequestProileImageUrlsCB)
        {
            // The list is created before the count is read, so a count of 0 or less skips the loop
            // and the callback receives an empty list, never null.
            List<string> imageUrls = new List<string>();
            int count = 0; HSPUnityPlugin.GetIntValue(ref res, ref count);

            for (int i = 0; i < count;i++ )
            {
                // The URL variable is reset to null on each pass, so a value from an earlier
                // element never carries into a later one.
                string imageUrl = null; HSPUnityPlugin.GetStringValue(ref res, ref imageUrl);

                imageUrls.Add(imageUrl);
            }

            // The result code is read only after all counted URLs, so the count must match the
            // number of URLs actually present.
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPProfile.HSPRequestProileImageUrlsCB)obj).OnProfileImageUrlsReceive(imageUrls, result);
        }
    }

    public void hsp_profile_loadProfiles_onProfilesLoad(string res)
    {
        HSPUnityPlugin.Log("hsp_profile_loadProfiles_onProfilesLoad : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPProfile.HSPLoadProfilesCB)
        {
            // Layout: id, count, that many profile handles, result code. A count of 3 means five
            // integer fields in all.
            List<HSPProfile> profiles = new List<HSPProfile>();
            int count = 0; HSPUnityPlugin.GetIntValue(ref res, ref count);

            for (int i = 0; i < count;i++ )
            {
                int profileHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref profileHandle);
                // Each handle becomes a new HSPProfile with no -1 check, so every counted entry
                // yields a non-null profile.
                HSPProfile profile = new HSPProfile(profileHandle);

                profiles.Add(profile);
            }

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPProfile.HSPLoadProfilesCB)obj).OnProfilesLoad(profiles, result);
        }
    }

    public void hsp_profile_queryCurrentGameNos_onCurrentGameNosReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_profile_queryCurrentGameNos_onCurrentGameNosReceive : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPProfile.HSPQueryCurrentGameNosCB)
        {
            // Entries arrive as pairs, a long key followed by an int value, and the key read must
            // stay before the value read.
            Dictionary<long, int> currentGameNos = new Dictionary<long, int>();
            int count = 0; HSPUnityPlugin.GetIntValue(ref res, ref count);

            for (int i = 0; i < count;i++ )
            {
                long key = 0; int value = 0;
                HSPUnityPlugin.GetLongValue(ref res, ref key);
                HSPUnityPlugin.GetIntValue(ref res, ref value);

                // Dictionary.Add throws ArgumentException on a repeated key, which would stop the
                // handler before the callback is called. A count of 2 with the same key twice ends
                // here.
                currentGameNos.Add(key, value);
            }

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPProfile.HSPQueryCurrentGameNosCB)obj).OnCurrentGameNosReceive(currentGameNos, result);
        }
    }

    public void hsp_profile_loadDetailedProfile_onDetailedProfileLoad(string res)
    {
        HSPUnityPlugin.Log("hsp_profile_loadDetailedProfile_onDetailedProfileLoad : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPProfile.HSPLoadDetailedProfileCB)
        {
            // A handle of -1 stands for no detailed profile, so the callback then gets null
            // together with the result and has to check before use.
            int profileHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref profileHandle);
            HSPDetailedProfile detailedProfile = null;
            if (profileHandle != -1)
            {
                detailedProfile = new HSPDetailedProfile(profileHandle);
            }

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPProfile.HSPLoadDetailedProfileCB)obj).OnDetailedProfileLoad(detailedProfile, result);
        }
    }

    // ##! END

    // ##! RANKING_CORE_CALLBACK
    public void hsp_ranking_loadRankings_onRankingsLoad(string res)
    {
        // Layout: id, count, that many ranking handles, two ints passed as value and period, then
        // the result code. With count 3 the string carries eight integer fields.
        HSPUnityPlugin.Log("hsp_ranking_loadRankings_onRankingsLoad : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPRanking.HSPLoadRankingsCB)
        {
            List<HSPRanking> rankings = new List<HSPRanking>();
            int count = 0; HSPUnityPlugin.GetIntValue(ref res, ref count);

            for (int i = 0; i < count;i++ )
            {
                int rankingHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref rankingHandle);
                HSPRanking ranking = new HSPRanking(rankingHandle);

                rankings.Add(ranking);
            }

            // The value and period are read only after the whole ranking list, so their position
            // depends on the count being right.
            int value = 0; HSPUnityPlugin.GetIntValue(ref res, ref value);
            // The period int is cast to HSPRanking.HSPRankingPeriod at the call without a range
            // check.
            int period = 0; HSPUnityPlugin.GetIntValue(ref res, ref period);
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPRanking.HSPLoadRankingsCB)obj).OnRankingsLoad(rankings, value, (HSPRanking.HSPRankingPeriod)period, result);
        }
    }

    public void hsp_ranking_loadRanking_onRankingLoad(string res)
    {
        HSPUnityPlugin.Log("hsp_ranking_loadRanking_onRankingLoad : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPRanking.HSPLoadRankingCB)
        {
            // A handle of -1 in place of the ranking means none was found, and the callback
            // receives null.
            int rankingHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref rankingHandle);
            HSPRanking ranking = null;
            if (rankingHandle != -1)
            {
                ranking = new HSPRanking(rankingHandle);
            }

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPRanking.HSPLoadRankingCB)obj).OnRankingLoad(ranking, result);
        }
    }

    public void hsp_ranking_queryScores_onScoresReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_ranking_queryScores_onScoresReceive : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPRanking.HSPQueryScoresCB)
        {
            // Layout: id, count, that many score handles, result code, and each handle is wrapped
            // without a -1 check.
            List<HSPScore> scores = new List<HSPScore>();
            int count = 0; HSPUnityPlugin.GetIntValue(ref res, ref count);

            for (int i = 0; i < count;i++ )
            {
                int scoreHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref scoreHandle);
                HSPScore score = new HSPScore(scoreHandle);

                scores.Add(score);
            }

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPRanking.HSPQueryScoresCB)obj).OnScoresReceive(scores, result);
        }
    }

    /// <summary>
    /// Reporting a score returns no data, only the result code after the id.
    /// </summary>
    public void hsp_ranking_reportRankingScore_onRankingReport(string res)
    {
        HSPUnityPlugin.Log("hsp_ranking_reportRankingScore_onRankingReport : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPRanking.HSPReportRankingCB)
        {
            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPRanking.HSPReportRankingCB)obj).OnRankingReport(result);
        }
    }

    /// <summary>
    /// Layout: id, the caller's own score handle, a count, that many score handles, then the result
    /// code. The own score precedes the list, so it must be read first.
    /// </summary>
    public void hsp_ranking_queryScoresByScope_onScoresReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_ranking_queryScoresByScope_onScoresReceive : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPRanking.HSPQueryScoresByScopeCB)
        {
            int myScoreHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref myScoreHandle);
            HSPScore myScore = null;
            // -1 means no own score, so myScore stays null while the list may still hold entries.
            if (myScoreHandle != -1)
            {
                myScore = new HSPScore(myScoreHandle);
            }
            List<HSPScore> scores = new List<HSPScore>();
            int count = 0; HSPUnityPlugin.GetIntValue(ref res, ref count);

            for (int i = 0; i < count;i++ )
            {
                int scoreHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref scoreHandle);
                HSPScore score = new HSPScore(scoreHandle);

                scores.Add(score);
            }

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPRanking.HSPQueryScoresByScopeCB)obj).OnScoresReceive(myScore, scores, result);
        }
    }

    /// <summary>
    /// The previous-scores query is checked against the same HSPQueryScoresByScopeCB type and reads
    /// the same layout, so one OnScoresReceive serves both and cannot tell them apart from its
    /// arguments.
    /// </summary>
    public void hsp_ranking_queryPreviousScoresByScope_onScoresReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_ranking_queryPreviousScoresByScope_onScoresReceive : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPRanking.HSPQueryScoresByScopeCB)
        {
            // As in the current-scope handler, a -1 own-score handle leaves myScore null.
            int myScoreHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref myScoreHandle);
            HSPScore myScore = null;
            if (myScoreHandle != -1)
            {
                myScore = new HSPScore(myScoreHandle);
            }
            List<HSPScore> scores = new List<HSPScore>();
            int count = 0; HSPUnityPlugin.GetIntValue(ref res, ref count);

            for (int i = 0; i < count;i++ )
            {
                int scoreHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref scoreHandle);
                HSPScore score = new HSPScore(scoreHandle);

                scores.Add(score);
            }

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPRanking.HSPQueryScoresByScopeCB)obj).OnScoresReceive(myScore, scores, result);
        }
    }

    /// <summary>
    /// Unlike the by-scope queries, this layout has no own-score handle: id, count, that many score
    /// handles, result code.
    /// </summary>
    public void hsp_ranking_queryScoresAroundMemberNo_onScoresReceive(string res)
    {
        HSPUnityPlugin.Log("hsp_ranking_queryScoresAroundMemberNo_onScoresReceive : " + res);

        int id = -1; HSPUnityPlugin.GetIntValue(ref res, ref id);

        object obj = sHandlerMap[id];

        if (obj != null && obj is HSPRanking.HSPQueryScoresAroundMemberNoCB)
        {
            List<HSPScore> scores = new List<HSPScore>();
            // A count of 0 gives the callback an empty list and moves straight to the result code.
            int count = 0; HSPUnityPlugin.GetIntValue(ref res, ref count);

            for (int i = 0; i < count;i++ )
            {
                int scoreHandle = 0; HSPUnityPlugin.GetIntValue(ref res, ref scoreHandle);
                HSPScore score = new HSPScore(scoreHandle);

                scores.Add(score);
            }

            int resultCode = 0; HSPUnityPlugin.GetIntValue(ref res, ref resultCode);
            HSPResult result = new HSPResult(resultCode);

            ((HSPRanking.HSPQueryScoresAroundMemberNoCB)obj).OnScoresReceive(scores, result);
        }
    }

    // ##! END
}
