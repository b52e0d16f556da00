using System.Collections.Generic;

/// <summary>
/// 코인 관련 기능을 위한 클래스.
/// </summary>
public class HSPCoin
{
	/// <summary>
	/// 코인 처리 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPCoinActionCB
	{
		void OnCoinAction(long coin, HSPResult result);
	}

	/// <summary>
	/// 코인 이전 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPMigrateCoinCB
	{
		void OnCoinMigration(long deposit, long withdraw, long balance, HSPResult result);
	}

	/// <summary>
	/// 코인 잔액 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryCoinBalanceCB
	{
		void OnQueryCoinBalance(long totalCoinBalance, long buyCoinBalance, long promotionCoinBalance, HSPResult result);
	}

	/// <summary>
	/// 코인 사용 내역 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryCoinHistoryCB
	{
		void OnQueryCoinHistory(List<HSPCoinHistory> histories, long totalCoinBalance, long buyCoinBalance, long promotionCoinBalance, HSPResult result);
	}
}
