using System.Collections.Generic;

/// <summary>
/// 게임에 대한 정보가 있는 클래스.
/// </summary>
public class HSPGame
{
	public interface HSPLoadGamesCB
	{
		void OnGamesLoad(List<HSPGame> games, HSPResult result);
	}

	private int mGameNum;

	public HSPGame(int gameNum)
	{
		HSPUnityPlugin.Log ("[HSPGame] HSPGame : " + gameNum);
		mGameNum = gameNum;
	}

	~HSPGame()
	{
		HSPUnityPlugin.Log ("[HSPGame] ~HSPGame : " + mGameNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mGameNum);
	}

	public override string ToString()
	{
		HSPUnityPlugin.Log ("[HSPGame] ToString");
		return HSPUnityPluginController.hsp_game_toString (mGameNum);
	}

	/// <summary>
	/// 게임 번호를 반환합니다.
	/// </summary>
	/// <returns> 게임 번호</returns>
	public int GetGameNo()
	{
		HSPUnityPlugin.Log ("[HSPGame] GetGameNo");
		return HSPUnityPluginController.hsp_game_getGameNo (mGameNum);
	}

	/// <summary>
	/// 게임 ID를 반환합니다.
	/// </summary>
	/// <returns> 게임 ID</returns>
	public string GetGameID()
	{
		HSPUnityPlugin.Log ("[HSPGame] GetGameID");
		return HSPUnityPluginController.hsp_game_getGameID (mGameNum);
	}

	/// <summary>
	/// 게임의 이름을 반환합니다.
	/// </summary>
	/// <returns> 게임의 이름</returns>
	public string GetGameName()
	{
		HSPUnityPlugin.Log ("[HSPGame] GetGameName");
		return HSPUnityPluginController.hsp_game_getGameName (mGameNum);
	}

	/// <summary>
	/// 게임의 아이콘 이미지에 대한 URL을 반환합니다.
	/// </summary>
	/// <returns> 게임 아이콘 URL</returns>
	public string GetGameIconURL()
	{
		HSPUnityPlugin.Log ("[HSPGame] GetGameIconURL");
		return HSPUnityPluginController.hsp_game_getGameIconURL (mGameNum);
	}

	/// <summary>
	/// 게임의 상태 코드를 반환합니다.
	/// </summary>
	/// <returns> 게임의 상태 코드</returns>
	public string GetStatusCode()
	{
		HSPUnityPlugin.Log ("[HSPGame] GetStatusCode");
		return HSPUnityPluginController.hsp_game_getStatusCode (mGameNum);
	}

	/// <summary>
	/// 게임 데이터를 관리하는 회원번호(어드민)를 반환합니다.
	/// </summary>
	/// <returns> 어드민 회원번호</returns>
	public long GetAdminMemberNo()
	{
		HSPUnityPlugin.Log ("[HSPGame] GetAdminMemberNo");
		return HSPUnityPluginController.hsp_game_getAdminMemberNo (mGameNum);
	}

	/// <summary>
	/// 게임의 최신 스토어 정보를 연결하기 위한 주소를 반환합니다.
	/// </summary>
	/// <returns> 스토어 주소</returns>
	public string GetRedirectionURL()
	{
		HSPUnityPlugin.Log ("[HSPGame] GetRedirectionURL");
		return HSPUnityPluginController.hsp_game_getRedirectionURL (mGameNum);
	}

	/// <summary>
	/// 게임의 Bundle ID를 반환합니다.
	/// </summary>
	/// <returns> 게임 Bundle ID</returns>
	public string GetBundleID()
	{
		HSPUnityPlugin.Log ("[HSPGame] GetBundleID");
		return HSPUnityPluginController.hsp_game_getBundleID (mGameNum);
	}

	/// <summary>
	/// 게임 내에서 사용할 URL Scheme을 나타냅니다.
	/// 예를 들어, HSP 플랫폼에서 게임을 구동하는 시점에 이 값을 아래와 같이 게임내 파라미터로 전달합니다.
	/// "[galraren-game-url-scheme]://[imcidp:request_uri]?key1=val1&key2=val2&key3=val3"
	/// </summary>
	/// <returns> 게임 내에서 사용할 URL Scheme</returns>
	public string GetCustomURL()
	{
		HSPUnityPlugin.Log ("[HSPGame] GetCustomURL");
		return HSPUnityPluginController.hsp_game_getCustomURL (mGameNum);
	}

	/// <summary>
	/// 게임의 지원여부를 반환합니다.
	/// </summary>
	/// <returns> true : 게임이 지원 중임. false : 게임이 안드로이드에서 서비스되지 않음.</returns>
	public bool IsSupported()
	{
		HSPUnityPlugin.Log ("[HSPGame] IsSupported");
		return HSPUnityPluginController.hsp_game_isSupported (mGameNum);
	}

	/// <summary>
	/// 이 게임의 설치 여부를 반환합니다.
	/// </summary>
	/// <returns> true : 게임이 설치됨. false : 게임이 설치되지 않음.</returns>
	public bool IsInstalled()
	{
		HSPUnityPlugin.Log ("[HSPGame] IsInstalled");
		return HSPUnityPluginController.hsp_game_isInstalled (mGameNum);
	}

	/// <summary>
	/// 설치된 게임을 실행합니다.
	/// </summary>
	/// <param name="requesterURI"> 선택 항목으로 게임 실행 후 되돌아 가기 위한 URI 설정 자세한 내용은 게임연동 가이드 문서 참조 원격 주소나 방식 해석을 위한 값으로 유일해야 함</param>
	/// <returns> true : 게임 실행 성공. false : 게임 실행 실패</returns>
	public bool LaunchApp(string requesterURI)
	{
		HSPUnityPlugin.Log ("[HSPGame] LaunchApp");
		return HSPUnityPluginController.hsp_game_launchApp (mGameNum, requesterURI);
	}
	/// <summary>
	/// 게임의 상세 정보가 있는 HSP 우측 상단 게임메뉴>게임 다운로드 페이지로 이동합니다.
	/// uri 가 http 아닐 경우 실행 불가능
	/// </summary>
	/// <param name="requesterURI"> 되돌아 가기 위한 URI 설정. 자세한 내용은 게임연동 가이드 문서 참조 원격 주소나 방식 해석을 위한 값으로 유일해야 함</param>
	/// <returns> true : 게임 실행 성공. false : 게임 실행 실패</returns>
	public bool LaunchStore(string requesterURI)
	{
		HSPUnityPlugin.Log ("[HSPGame] LaunchStore");
		return HSPUnityPluginController.hsp_game_launchStore (mGameNum, requesterURI);
	}

	/// <summary>
	/// 게임을 실행할 때 설치되어 있지 않으면 스토어 페이지로 이동합니다.
	/// </summary>
	/// <param name="requesterURI"> 선택 항목으로 되돌아 가기 위한 URI 설정 자세한 내용은 게임연동 가이드 문서 참조 원격 주소나 방식 해석을 위한 값으로 유일해야 함</param>
	/// <returns> true : 게임 실행 성공. false : 게임 실행 실패</returns>
	public bool LaunchAppOrStore(string requesterURI)
	{
		HSPUnityPlugin.Log ("[HSPGame] LaunchAppOrStore");
		return HSPUnityPluginController.hsp_game_launchAppOrStore (mGameNum, requesterURI);
	}

	/// <summary>
	///  HSP 플랫폼이 지원하는 게임의 정보를 가져옵니다.
	///  서버에서 전체 게임 수를 응답하지 않을 수 있습니다.
	/// </summary>
	/// <param name="index"> 게임 목록을 가져올 첫 번째 요소 위치</param>
	/// <param name="count"> 게임 목록을 가져올 갯수 (-1 : 전체검색) </param>
	/// <param name="callback"> 콜백 함수 인자를 사용하지 않으면 null 사용. 자세한 내용은 가이드 문서 참조</param>
	public static void LoadGames(int index, int count, HSPLoadGamesCB callback)
	{
		HSPUnityPlugin.Log ("[HSPGame] LoadGames");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}

		HSPUnityPluginController.hsp_game_loadGames (index, count, handlerNum);
	}

	/// <summary>
	/// 지원 게임 중 gameNos에서 명시한 게임을 가져옵니다. gameNos의 최대 요소 갯수는 30개입니다.
	/// </summary>
	/// <param name="gameNos"> 가져올 게임의 gameNo 리스트</param>
	/// <param name="callback">콜백 함수 인자를 사용하지 않으면 null 사용. 자세한 내용은 가이드 문서 참조</param>
	public static void LoadGames(List<int> gameNos, HSPLoadGamesCB callback)
	{
		HSPUnityPlugin.Log ("[HSPGame] LoadGames");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}

		int[] nos = new int[gameNos.Count];

		int num = 0;
		foreach (int no in gameNos)
		{
			nos [num] = no;
			++num;
		}

		HSPUnityPluginController.hsp_game_loadGames2 (nos, handlerNum);
	}
}
