/// <summary>
/// 코인 사용 내역이 있는 클래스.
/// </summary>
public class HSPCoinHistory
{
	private int mCoinHistoryNum;

	public HSPCoinHistory(int coinHistoryNum)
	{
		HSPUnityPlugin.Log ("[HSPCoinHistory] HSPCoinHistory : " + coinHistoryNum);
		mCoinHistoryNum = coinHistoryNum;
	}

	/// <summary>
	/// When the garbage collector finalizes this object, its number is appended to the controller's
	/// shared release list.
	/// </summary>
	~HSPCoinHistory()
	{
		HSPUnityPlugin.Log ("[HSPCoinHistory] ~HSPCoinHistory : " + mCoinHistoryNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mCoinHistoryNum);
	}
}
