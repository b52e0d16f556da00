/*
 * Drives the profile callbacks with raw answer strings and checks what reaches the recorder. It
 * then hands over a detailed profile built on the Android side and reads its fields back through
 * the HSPDetailedProfile getters. Each answer payload lists a count, the entries, then the result
 * code last.
 */
using System;
using com.hangame.hsp.unity;
using Xunit;
using Android = com.hangame.hsp.unity.HSPUnityPluginAndroid;

public class ProfileTests
{
    Recorder recorder = new Recorder();

    public ProfileTests()
    {
        Host.Start();
    }

    [Fact]
    public void ProfileCallbacksAndTheDetailedProfileHandedOver()
    {
        Host.Answer(recorder, "hsp_profile_requestProfileImageUrls_onProfileImageUrlsReceive", "2|http://img/1|http://img/2|0");
        Host.Answer(recorder, "hsp_profile_loadProfiles_onProfilesLoad", "2|81|82|0");
        Host.Answer(recorder, "hsp_profile_queryCurrentGameNos_onCurrentGameNosReceive", "2|11|1|12|2|0");
        // The -1 handle comes back as a null profile, and 5 as the result code.
        Host.Answer(recorder, "hsp_profile_loadDetailedProfile_onDetailedProfileLoad", "-1|5");
        // HSPProfile entries print as class name and handle through the recorder's reflection
        // fallback, and game numbers arrive as key, value pairs.
        Assert.Equal(new[] { "OnProfileImageUrlsReceive([http://img/1, http://img/2], result 0)", "OnProfilesLoad([HSPProfile 81, HSPProfile 82], result 0)",
            "OnCurrentGameNosReceive({11=1, 12=2}, result 0)", "OnDetailedProfileLoad(null, result 5)" }, recorder.Calls);

        DetailedProfile data = new DetailedProfile { Admin = true, RelationTypeFromMe = 1, RelationTypeToMe = 2, NicknameChanged = true, Age = 31, Gender = 2,
            TodayWords = "Fore!", AgeExposed = true, GameUserData = "level=7" };
        data.PunishmentCounts[1] = 3;
        data.PunishmentEndDates[1] = new DateTime(2026, 12, 31, 23, 59, 0);
        data.IdpIDExposed[2] = true;
        data.IdpIDs[2] = "fb.amy";
        data.PlayedGameNos.AddRange(new[] { 10289, 10301 });
        // AddObject's return value is used as the handle in the payload.
        Host.Answer(recorder, "hsp_profile_loadDetailedProfile_onDetailedProfileLoad", Android.AddObject(data) + "|0");

        HSPDetailedProfile profile = (HSPDetailedProfile)recorder.Last[0];
        HSPDetailedProfile.HSPPunishmentType image = HSPDetailedProfile.HSPPunishmentType.HSP_PUNISHTYPE_PROFILEIMAGE;
        HSPDetailedProfile.HSPIDPCode facebook = HSPDetailedProfile.HSPIDPCode.HSP_IDP_FACEBOOK;
        // Raw numbers map to enums here: 1 and 2 become FOLLOW and BLOCK, Gender 2 becomes FEMALE,
        // index 1 of the punishment maps is read through the profile-image type and IdpID slot 2
        // through Facebook; gender exposure and Twitter, never set, read false.
        Assert.Equal(new object[] { true, HSPDetailedProfile.HSPRelationType.HSP_RELATIONTYPE_FOLLOW, HSPDetailedProfile.HSPRelationType.HSP_RELATIONTYPE_BLOCK, true, 31,
                HSPDetailedProfile.HSPGender.HSP_GENDER_FEMALE, "Fore!", true, false, 3, new DateTime(2026, 12, 31, 23, 59, 0), true, "fb.amy", false, "10289,10301", "level=7" },
            new object[] { profile.IsAdmin(), profile.GetRelationTypeFromMe(), profile.GetRelationTypeToMe(), profile.IsNicknameChanged(), profile.GetAge(),
                profile.GetGender(), profile.GetTodayWords(), profile.IsAgeExposed(), profile.IsGenderExposed(), profile.GetPunishmentCount(image),
                profile.GetPunishmentEndDate(image), profile.IsIdpIDExposed(facebook), profile.GetIdpID(facebook),
                profile.IsIdpIDExposed(HSPDetailedProfile.HSPIDPCode.HSP_IDP_TWITTER), string.Join(",", profile.GetPlayedGameNoList()), profile.GetGameUserData() });
        Assert.Contains("TodayWords=Fore!", profile.ToString());
    }
}
