/// <summary>
/// OAuth 2.0 인증 정보가 있는 클래스.
/// </summary>
public class HSPOAuth20
{
	private int mOAuth20Num;

	public HSPOAuth20(int oAuth20Num)
	{
		HSPUnityPlugin.Log ("[HSPOAuth20] HSPOAuth20 : " + oAuth20Num);
		mOAuth20Num = oAuth20Num;
	}

	~HSPOAuth20()
	{
		HSPUnityPlugin.Log ("[HSPOAuth20] ~HSPOAuth20 : " + mOAuth20Num);
		HSPUnityPluginController.sReleaseObjectList.Add (mOAuth20Num);
	}

	/// <summary>
	/// 인증 정보를 문자열로 변환해서 반환합니다.
	/// </summary>
	/// <returns>문자열 형태의 인증 정보</returns>
	public override string ToString()
	{
		string result = HSPUnityPluginController.hsp_oAuth20_toString (mOAuth20Num);
		HSPUnityPlugin.Log ("[HSPOAuth20] ToString : " + result);
		return result;
	}
}
