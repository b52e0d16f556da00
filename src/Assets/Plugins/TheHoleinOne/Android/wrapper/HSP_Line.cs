using System.Collections.Generic;

/// <summary>
/// LINE 관련 기능을 위한 클래스.
/// </summary>
public class HSPLine
{
	/// <summary>
	/// 앱 링크 메시지 전송 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPSendAppLinkMessageCB
	{
		void OnMessageSend(HSPResult result);
	}

	/// <summary>
	/// LINE 친구 목록 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryLineFriendsCB
	{
		void OnFriendsReceive(List<HSPLineProfile> lineFriends, int total, HSPResult result);
	}

	/// <summary>
	/// HSP 회원번호로 LINE mid 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryMidsCB
	{
		void OnMidsReceive(Dictionary<long, string> mids, HSPResult result);
	}

	/// <summary>
	/// LINE 타임라인 활동 등록 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPRegisterLineTimelineActivityCB
	{
		void OnLineTimelineActivityRegistered(HSPResult result);
	}

	/// <summary>
	/// 미션 스티커 요청 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPRequestMissionStickerCB
	{
		void OnMissionStickerRequest(HSPResult result);
	}

	/// <summary>
	/// LINE 친구 정보 클래스입니다.
	/// </summary>
	public class HSPLineProfile
	{
		private string mDisplayName;
		private string mMid;
		private string mPictureUrl;
		private string mStatusMessage;
		private long mMemberNo;

		/// <summary>
		/// LINE 친구 정보 생성자
		/// </summary>
		/// <param name="displayName">표시 이름</param>
		/// <param name="mid">LINE mid</param>
		/// <param name="pictureUrl">프로필 사진 URL</param>
		/// <param name="statusMessage">상태 메시지</param>
		/// <param name="memberNo">HSP 회원번호</param>
		public HSPLineProfile(string displayName, string mid, string pictureUrl, string statusMessage, long memberNo)
		{
			mDisplayName = displayName;
			mMid = mid;
			mPictureUrl = pictureUrl;
			mStatusMessage = statusMessage;
			mMemberNo = memberNo;
		}

		/// <summary>
		/// 표시 이름을 반환합니다.
		/// </summary>
		/// <returns>표시 이름</returns>
		public string GetDisplayName()
		{
			return mDisplayName;
		}

		/// <summary>
		/// LINE mid를 반환합니다.
		/// </summary>
		/// <returns>LINE mid</returns>
		public string GetMid()
		{
			return mMid;
		}

		/// <summary>
		/// 프로필 사진 URL을 반환합니다.
		/// </summary>
		/// <returns>프로필 사진 URL</returns>
		public string GetPictureUrl()
		{
			return mPictureUrl;
		}

		/// <summary>
		/// 상태 메시지를 반환합니다.
		/// </summary>
		/// <returns>상태 메시지</returns>
		public string GetStatusMessage()
		{
			return mStatusMessage;
		}

		/// <summary>
		/// HSP 회원번호를 반환합니다.
		/// </summary>
		/// <returns>HSP 회원번호</returns>
		public long GetMemberNo()
		{
			return mMemberNo;
		}
	}
}
