/// <summary>
/// 결제 관련 기능을 위한 클래스.
/// </summary>
public class HSPPayment
{
	/// <summary>
	/// 구매 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPPurchaseCB
	{
		void OnPurchase(HSPResult result);
	}

	/// <summary>
	/// 쿠폰 사용 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPRedeemCB
	{
		void OnRedeem(HSPResult result);
	}
}
