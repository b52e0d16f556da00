/// <summary>
/// 로그인한 회원 자신의 프로필 정보가 있는 클래스.
/// </summary>
public class HSPMyProfile
{
	/// <summary>
	/// 내 프로필 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPLoadMyProfileCB
	{
		void OnMyProfileLoad(HSPMyProfile myProfile, HSPResult result);
	}

	/// <summary>
	/// 닉네임 변경 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPReportNicknameCB
	{
		void OnReport(HSPResult result);
	}

	/// <summary>
	/// 자기 소개 변경 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPReportTodayWordsCB
	{
		void OnReport(HSPResult result);
	}

	/// <summary>
	/// 인증 번호 요청 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPRequestCertificationNoCB
	{
		void OnReport(HSPResult result);
	}

	/// <summary>
	/// 전화번호 변경 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPReportPhoneNoCB
	{
		void OnReport(HSPResult result);
	}

	/// <summary>
	/// 생일 변경 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPReportBirthDateCB
	{
		void OnReport(HSPResult result);
	}

	/// <summary>
	/// 성별 변경 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPReportGenderCB
	{
		void OnReport(HSPResult result);
	}

	/// <summary>
	/// SNS ID 변경 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPReportIdpIDCB
	{
		void OnReport(HSPResult result);
	}

	/// <summary>
	/// 사용자 데이터 변경 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPReportGameUserDataCB
	{
		void OnReport(HSPResult result);
	}

	/// <summary>
	/// 프로필 이미지 업로드 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPUploadProfileImageCB
	{
		void OnUpload(HSPResult result);
	}

	/// <summary>
	/// 프로필 이미지 삭제 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPDeleteProfileImageCB
	{
		void OnDelete(HSPResult result);
	}

	/// <summary>
	/// 온라인 상태 공개 설정 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPConfirmToExposeOnlineCB
	{
		void OnConfirm(HSPResult result);
	}

	/// <summary>
	/// 나이 공개 설정 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPConfirmToExposeAgeCB
	{
		void OnConfirm(HSPResult result);
	}

	/// <summary>
	/// 성별 공개 설정 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPConfirmToExposeGenderCB
	{
		void OnConfirm(HSPResult result);
	}

	/// <summary>
	/// SNS ID 공개 설정 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPConfirmToExposeIdpIDCB
	{
		void OnConfirm(HSPResult result);
	}

	/// <summary>
	/// 주소록 사용 설정 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPConfirmToUseAddressbookCB
	{
		void OnConfirm(HSPResult result);
	}

	/// <summary>
	/// 내 프로필 변경 리스너입니다.
	/// </summary>
	public interface HSPChangeMyProfileListener
	{
		void OnMyProfileAllPropertiesChange();
		void OnMyProfileBirthDateChange(int birthDate);
		void OnMyProfileExposeAgeChange(bool exposeAge);
		void OnMyProfileExposeGenderChange(bool exposeGender);
		void OnMyProfileExposeIdpIDChange();
		void OnMyProfileExposeOnlineChange(bool exposeOnline);
		void OnMyProfileGameUserDataChange(string gameUserData);
		void OnMyProfileGenderChange(HSPDetailedProfile.HSPGender gender);
		void OnMyProfileIdpIDChange();
		void OnMyProfileImageChange();
		void OnMyProfileNicknameChange(string nickname);
		void OnMyProfilePhoneNoChange(string phoneNo);
		void OnMyProfileTodayWordsChange(string todayWords);
		void OnMyProfileUseAddressBookChange(bool useAddressBook);
	}

	private int mMyProfileNum;

	public HSPMyProfile(int myProfileNum)
	{
		HSPUnityPlugin.Log ("[HSPMyProfile] HSPMyProfile : " + myProfileNum);
		mMyProfileNum = myProfileNum;
	}

	~HSPMyProfile()
	{
		HSPUnityPlugin.Log ("[HSPMyProfile] ~HSPMyProfile : " + mMyProfileNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mMyProfileNum);
	}
}
