/// <summary>
/// 랭킹 점수 정보가 있는 클래스.
/// </summary>
public class HSPScore
{
	private int mScoreNum;

	public HSPScore(int scoreNum)
	{
		HSPUnityPlugin.Log ("[HSPScore] HSPScore : " + scoreNum);
		mScoreNum = scoreNum;
	}

	~HSPScore()
	{
		HSPUnityPlugin.Log ("[HSPScore] ~HSPScore : " + mScoreNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mScoreNum);
	}
}
