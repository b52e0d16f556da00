/// <summary>
/// 요청 결과를 나타내는 클래스.
/// </summary>
public class HSPResult
{
	private int mCode;

	public HSPResult(int code)
	{
		mCode = code;
	}

	/// <summary>
	/// 결과 코드를 반환합니다.
	/// </summary>
	/// <returns> 결과 코드 (0 : 성공)</returns>
	public int GetCode()
	{
		return mCode;
	}

	/// <summary>
	/// 요청의 성공 여부를 반환합니다.
	/// </summary>
	/// <returns> true : 성공. false : 실패</returns>
	public bool IsSuccess()
	{
		return mCode == 0;
	}
}
