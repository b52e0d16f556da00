using System;
using System.Collections.Generic;
using System.Globalization;

///<summary>
///회원 정보, 팔로우 정보, 차단 정보, 제제 정보, 특정 SNS의 ID 등 사용자와 연동된 회원의 상세 내용을 알 수 있습니다.
///</summary>
public class HSPDetailedProfile
{
	/// <summary>
	/// Number of the native profile object. Every getter passes it across to read a value, and no
	/// profile data is held on the C# side.
	/// </summary>
	private int mDetailedProfileNum;
	public HSPDetailedProfile(int detailedProfileNum)
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] HSPDetailedProfile : " + detailedProfileNum);
		mDetailedProfileNum = detailedProfileNum;
	}

	/// <summary>
	/// Runs when the garbage collector reclaims this wrapper. The number is only queued on
	/// sReleaseObjectList here, so the native object stays alive until that list is processed.
	/// Nothing else in this class frees it.
	/// </summary>
	~HSPDetailedProfile()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] ~HSPDetailedProfile : " + mDetailedProfileNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mDetailedProfileNum);
	}

	public override string ToString()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] ToString");
		return HSPUnityPluginController.hsp_detailedProfile_toString (mDetailedProfileNum);
	}

	/// <summary>
	/// 관리자 여부를 반환합니다.
	/// </summary>
	/// <returns> true : 관리자 / false : 일반 사용자 </returns>
	public bool IsAdmin()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] IsAdmin");
		return HSPUnityPluginController.hsp_detailedProfile_isAdmin (mDetailedProfileNum);
	}

	/// <summary>
	/// 조회한 대상 회원과의 관계 정보를 반환합니다.
	/// </summary>
	/// <returns> HSPRelationType </returns>
	public HSPRelationType GetRelationTypeFromMe()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetRelationTypeFromMe");
		// The native int is cast straight to the enum. C# does not check the value, so a number
		// outside the declared members comes through as an unnamed HSPRelationType instead of
		// failing.
		return (HSPRelationType)HSPUnityPluginController.hsp_detailedProfile_getRelationTypeFromMe(mDetailedProfileNum);
	}

	/// <summary>
	///  대상 회원이 조회자와 맺고 있는 관계 정보를 반환합니다.
	/// </summary>
	/// <returns> HSPRelationType </returns>
	public HSPRelationType GetRelationTypeToMe()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetRelationTypeToMe");
		return (HSPRelationType)HSPUnityPluginController.hsp_detailedProfile_getRelationTypeToMe(mDetailedProfileNum);
	}

	/// <summary>
	/// 닉네임이 변경된 지 1시간이 지났는지 여부를 반환합니다.
	/// <p>닉네임이 변경된 경우 1시간이 지나야 닉네임이 반영되기 때문에, false 일 때는 닉네임을 서비스에 반영하지 않고 이전 닉네임을 보여줍니다.</p>
	/// </summary>
	/// <returns> true : 닉네임이 변경된 지 1시간이 지났다 / false : 아직 1시간이 지나지 않았다. 아직 닉네임이 변경되지 않았다.</returns>
	public bool IsNicknameChanged()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] IsNicknameChanged");
		return HSPUnityPluginController.hsp_detailedProfile_isNicknameChanged (mDetailedProfileNum);
	}

	/// <summary>
	/// 나이를 반환합니다.
	/// </summary>
	/// <returns> 대상 회원의 나이</returns>
	public int GetAge()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetAge");
		return HSPUnityPluginController.hsp_detailedProfile_getAge (mDetailedProfileNum);
	}

	/// <summary>
	/// 성별을 반환합니다.
	/// </summary>
	/// <returns> HSPGender </returns>
	public HSPGender GetGender()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetGender");
		return (HSPGender)HSPUnityPluginController.hsp_detailedProfile_getGender (mDetailedProfileNum);
	}

	/// <summary>
	/// 자기 소개 글을 반환합니다.
	/// </summary>
	/// <returns> 회원의 자기 소개 글</returns>
	public string GetTodayWords()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetTodayWords");
		return HSPUnityPluginController.hsp_detailedProfile_getTodayWords (mDetailedProfileNum);
	}

	/// <summary>
	/// 나이 공개 여부를 반환합니다. 이 API의 실행은 회원 상세 정보를 조회할 때 결정됩니다. 회원 프로필에서 "나이를 생일로 표시" 옵션을 선택했을 경우, 나이가 표시되지 않습니다. 이때 나이에 대한 함수를 호출하면 0을 반환합니다. 따라서, 이 API를 이용하여 게임 내에서 사용할 공개 옵션을 확인할 수 있습니다.
	/// </summary>
	/// <returns> true : 회원 정보 조회 시 공개하도록 되어 있다. / false : 회원 정보 조회 시 비공개로 되어 있다.</returns>
	public bool IsAgeExposed()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] IsAgeExposed");
		return HSPUnityPluginController.hsp_detailedProfile_isAgeExposed (mDetailedProfileNum);
	}

	/// <summary>
	/// 성별 공개 여부를 반환합니다. 이 API의 실행은 회원 상세 정보를 조회할 때 결정됩니다.
	/// </summary>
	/// <returns> true : 회원 정보 조회 시 공개하도록 되어 있다. / false : 회원 정보 조회 시 비공개로 되어 있다.</returns>
	public bool IsGenderExposed()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] IsGenderExposed");
		return HSPUnityPluginController.hsp_detailedProfile_isGenderExposed (mDetailedProfileNum);
	}

	/// <summary>
	/// 기간제 제제 횟수을 반환합니다. 제제 대상은 자기 소개와 프로필 이미지입니다. 영구 제제인 경우 0을 반환합니다.
	/// </summary>
	/// <param name="type"> 제제 항목</param>
	/// <returns> 기간제 제제 횟수 (0이면 정지기록이 없거나 영구정지입니다)</returns>
	public int GetPunishmentCount(HSPPunishmentType type)
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetPunishmentCount");
		// The enum is sent as its int value, so the member order of HSPPunishmentType is part of
		// the contract with the native call.
		return HSPUnityPluginController.hsp_detailedProfile_getPunishmentCount (mDetailedProfileNum, (int)type);
	}

	/// <summary>
	/// 기간제 제제의 만료 일시를 반환합니다. 제제 대상은 자기 소개와 프로필 이미지입니다.
	/// </summary>
	/// <param name="type"> 제제  항목</param>
	/// <returns> 기간제 제제의 만료 일시</returns>
	public DateTime GetPunishmentEndDate(HSPPunishmentType type)
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetPunishmentEndDate");
		string from = HSPUnityPluginController.hsp_detailedProfile_getPunishmentEndDate (mDetailedProfileNum, (int)type);
		// Expects exactly 14 digits: a four-digit year, then two digits each for month, day, hour,
		// minute and second. A null string throws ArgumentNullException and any other shape throws
		// FormatException. The result has DateTimeKind.Unspecified, so no time zone is applied.
		return DateTime.ParseExact(from, "yyyyMMddHHmmss", CultureInfo.InvariantCulture );
	}

	/// <summary>
	/// 연결 SNS 아이디가 공개되었는지 여부를 반환합니다.
	/// </summary>
	/// <param name="code"> SNS 코드 (2.12 HSPIDPCode)</param>
	/// <returns> true : 해당 ID가 공개받았다. / false : 해당 ID가 비 공개받았다.</returns>
	public bool IsIdpIDExposed(HSPIDPCode code)
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] IsIdpIDExposed");
		return HSPUnityPluginController.hsp_detailedProfile_isIdpIDExposed (mDetailedProfileNum, (int)code);
	}

	/// <summary>
	/// 연동된 SNS의 아이디를 반환합니다.
	/// </summary>
	/// <param name="code"> SNS 코드 (2.12 HSPIDPCode)</param>
	/// <returns> 연동된  SNS의  아이디 </returns>
	public string GetIdpID(HSPIDPCode code)
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetIdpID");
		return HSPUnityPluginController.hsp_detailedProfile_getIdpID (mDetailedProfileNum, (int)code);
	}

	/// <summary>
	/// 플레이 중 게임 번호의 리스트를 반환합니다.
	/// </summary>
	/// <returns> List<int> : 플레이 중인 게임 리스트</returns>
	public List<int> GetPlayedGameNoList()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetPlayedGameNoList");
		List<int> gameNos = new List<int> ();

		string returnString = HSPUnityPluginController.hsp_detailedProfile_getPlayedGameNoList (mDetailedProfileNum);

		// The returned string holds a leading count followed by that many game numbers. It is
		// passed by ref so each GetIntValue call can continue after the value read before it. A
		// count of 0 gives an empty list.
		int count = 0;
		HSPUnityPlugin.GetIntValue (ref returnString, ref count);
		for (int i = 0; i < count; i++)
		{
			int num = 0;
			HSPUnityPlugin.GetIntValue (ref returnString, ref num);
			gameNos.Add (num);
		}

		return gameNos;
	}

	/// <summary>
	/// 게임에 지정된 회원 단위의 임의 데이터를 반환합니다.
	/// <p> 개발사에서 "사용자 데이터(User Data)" 임의의 데이터로 개발사에서 설정한 HSPGame 별로 조회됩니다.</p>
	/// </summary>
	/// <returns> "사용자 데이터(User Data)"</returns>
	public string GetGameUserData()
	{
		HSPUnityPlugin.Log ("[HSPDetailedProfile] GetGameUserData");
		return HSPUnityPluginController.hsp_detailedProfile_getGameUserData (mDetailedProfileNum);
	}

	/// <summary>
	/// Members map to the int returned by the native getter: 0 is unknown, 1 is male and 2 is
	/// female. Reordering the members changes that mapping.
	/// </summary>
	public enum HSPGender
	{
		HSP_GENDER_UNKNOWN = 0, 	// galraren API Client의 회원 상세 정보에 회원의 성별 여부를 알 수 없을 때 반환
		HSP_GENDER_MALE,			// galraren API Client의 회원 상세 정보에 회원의 성별이 남자일 때 반환
		HSP_GENDER_FEMALE,			// galraren API Client의 회원 상세 정보에 회원의 성별이 여자일 때 반환
	};

	/// <summary>
	/// Sent as ints (0 for the self-introduction text, 1 for the profile image), so the member
	/// order must stay as it is.
	/// </summary>
	public enum HSPPunishmentType
	{
		HSP_PUNISHTYPE_TODAYWORDS = 0,	// 자기 소개 글에 대한 기간제 제재
		HSP_PUNISHTYPE_PROFILEIMAGE,	// 프로필 이미지에 대한 기간제 제재
	};

	/// <summary>
	/// Sent as ints starting at 0 in declaration order. Inserting a member shifts every value after
	/// it.
	/// </summary>
	public enum HSPIDPCode
	{
		HSP_IDP_ME2DAY = 0,		// 미투데이
		HSP_IDP_TWITTER,		// 트위터
		HSP_IDP_FACEBOOK, 		// 페이스북
	};

	/// <summary>
	/// Values come back from the native relation getters as ints: 0 none, 1 follow, 2 block.
	/// </summary>
	public enum HSPRelationType
	{
		HSP_RELATIONTYPE_NONE = 0,  // 없음
		HSP_RELATIONTYPE_FOLLOW,	// 팔로우
		HSP_RELATIONTYPE_BLOCK		// 차단
	};
}
