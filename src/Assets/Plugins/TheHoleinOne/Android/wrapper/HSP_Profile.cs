using System.Collections.Generic;

/// <summary>
/// 회원의 프로필 정보가 있는 클래스.
/// </summary>
public class HSPProfile
{
	/// <summary>
	/// 프로필 이미지 URL 요청 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPRequestProileImageUrlsCB
	{
		void OnProfileImageUrlsReceive(List<string> imageUrls, HSPResult result);
	}

	/// <summary>
	/// 프로필 목록 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPLoadProfilesCB
	{
		void OnProfilesLoad(List<HSPProfile> profiles, HSPResult result);
	}

	/// <summary>
	/// 회원별 플레이 중인 게임 번호 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryCurrentGameNosCB
	{
		void OnCurrentGameNosReceive(Dictionary<long, int> currentGameNos, HSPResult result);
	}

	/// <summary>
	/// 상세 프로필 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPLoadDetailedProfileCB
	{
		void OnDetailedProfileLoad(HSPDetailedProfile detailedProfile, HSPResult result);
	}

	private int mProfileNum;

	public HSPProfile(int profileNum)
	{
		HSPUnityPlugin.Log ("[HSPProfile] HSPProfile : " + profileNum);
		mProfileNum = profileNum;
	}

	~HSPProfile()
	{
		HSPUnityPlugin.Log ("[HSPProfile] ~HSPProfile : " + mProfileNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mProfileNum);
	}
}
