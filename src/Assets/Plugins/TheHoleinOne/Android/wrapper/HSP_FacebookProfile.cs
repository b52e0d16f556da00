/// <summary>
/// 페이스북 친구의 정보를 확인하기 위한 클래스입니다.
/// hsp_Server 1.9.6 버젼 부터 사용가능합니다.
/// </summary>
public class HSPFacebookProfile
{
	/// <summary>
	/// Number of the native profile object that every getter reads through. No profile data is held
	/// on the C# side.
	/// </summary>
	private int mFacebookProfileNum;

	public HSPFacebookProfile(int facebookProfileNum)
	{
		HSPUnityPlugin.Log ("[HSPFacebookProfile] HSPFacebookProfile : " + facebookProfileNum);
		mFacebookProfileNum = facebookProfileNum;
	}

	/// <summary>
	/// Only queues the number for release when the GC reclaims this wrapper. The native object
	/// stays alive until sReleaseObjectList is processed.
	/// </summary>
	~HSPFacebookProfile()
	{
		HSPUnityPlugin.Log ("[HSPFacebookProfile] ~HSPFacebookProfile : " + mFacebookProfileNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mFacebookProfileNum);
	}

	/// <summary>
	/// 페이스북 친구 정보를 클래스 내용을 문자열(xml)로 변환해서 반환합니다.
	/// </summary>
	/// <returns>문자열(XML) 형태의 클래스 정보</returns>
	public override string ToString()
	{
		// The native result is logged as well as returned.
		string result = HSPUnityPluginController.hsp_facebookProfile_toString (mFacebookProfileNum);
		HSPUnityPlugin.Log ("[HSPFacebookProfile] ToString : " + result);
		return result;
	}

	/// <summary>
	/// 페이스북의 고유 ID를 반환합니다.
	/// </summary>
	/// <returns>페이스북 ID</returns>
	public string GetFacebookId()
	{
		string result = HSPUnityPluginController.hsp_facebookProfile_getFacebookId (mFacebookProfileNum);
		HSPUnityPlugin.Log ("[HSPFacebookProfile] GetFacebookId : " + result);
		return result;
	}

	/// <summary>
	/// HSP에 가입된 회원의 회원번호를 반환합니다.
	/// </summary>
	/// <returns>회원번호</returns>
	public long GetMemberNo()
	{
		long result = HSPUnityPluginController.hsp_facebookProfile_getMemberNo (mFacebookProfileNum);
		HSPUnityPlugin.Log ("[HSPFacebookProfile] GetMemberNo : " + result);
		return result;
	}

	/// <summary>
	/// 나와 친구 관계 진행된 상태 이벤트인가?
	/// </summary>
	/// <returns><c>true</c>: 친구 관계 가능, <c>false</c>:친구 관계 불가능</returns>
	public bool IsMyFriend()
	{
		bool result = HSPUnityPluginController.hsp_facebookProfile_isMyFriend (mFacebookProfileNum);
		HSPUnityPlugin.Log ("[HSPFacebookProfile] IsMyFriend : " + result);
		return result;
	}
}
