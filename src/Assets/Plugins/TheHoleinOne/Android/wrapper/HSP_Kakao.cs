using System.Collections.Generic;

/// <summary>
/// 카카오 관련 기능을 위한 클래스.
/// </summary>
public class HSPKakao
{
	/// <summary>
	/// 카카오 ID로 HSP 회원번호 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryHSPMemberNosCB
	{
		void onHSPMemberNosReceive(Dictionary<string, long> memberNos, HSPResult result);
	}

	/// <summary>
	/// HSP 회원번호로 카카오 ID 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryKakaoIDsCB
	{
		void OnKakaoIDsReceive(Dictionary<long, string> kakaoIDs, HSPResult result);
	}
}
