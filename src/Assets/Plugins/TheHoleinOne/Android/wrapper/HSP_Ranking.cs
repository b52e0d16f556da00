using System.Collections.Generic;

/// <summary>
/// 랭킹 정보가 있는 클래스.
/// </summary>
public class HSPRanking
{
	public enum HSPRankingPeriod
	{
		HSP_RANKINGPERIOD_DAILY = 0,	// 일간 랭킹
		HSP_RANKINGPERIOD_WEEKLY,		// 주간 랭킹
		HSP_RANKINGPERIOD_MONTHLY,		// 월간 랭킹
		HSP_RANKINGPERIOD_TOTAL,		// 전체 랭킹
	};

	/// <summary>
	/// 랭킹 목록 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPLoadRankingsCB
	{
		void OnRankingsLoad(List<HSPRanking> rankings, int value, HSPRankingPeriod period, HSPResult result);
	}

	/// <summary>
	/// 랭킹 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPLoadRankingCB
	{
		void OnRankingLoad(HSPRanking ranking, HSPResult result);
	}

	/// <summary>
	/// 점수 목록 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryScoresCB
	{
		void OnScoresReceive(List<HSPScore> scores, HSPResult result);
	}

	/// <summary>
	/// 점수 보고 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPReportRankingCB
	{
		void OnRankingReport(HSPResult result);
	}

	/// <summary>
	/// 범위별 점수 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryScoresByScopeCB
	{
		void OnScoresReceive(HSPScore myScore, List<HSPScore> scores, HSPResult result);
	}

	/// <summary>
	/// 회원 주변 점수 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryScoresAroundMemberNoCB
	{
		void OnScoresReceive(List<HSPScore> scores, HSPResult result);
	}

	private int mRankingNum;

	public HSPRanking(int rankingNum)
	{
		HSPUnityPlugin.Log ("[HSPRanking] HSPRanking : " + rankingNum);
		mRankingNum = rankingNum;
	}

	~HSPRanking()
	{
		HSPUnityPlugin.Log ("[HSPRanking] ~HSPRanking : " + mRankingNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mRankingNum);
	}
}
