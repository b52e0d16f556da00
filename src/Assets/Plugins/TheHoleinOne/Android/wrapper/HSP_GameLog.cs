using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// 게임 플레이 로그 정보가 있는 클래스.
/// </summary>
public class HSPGameLog
{
	public interface HSPLoadGameLogsCB
	{
		void OnGameLogsLoad(List<HSPGameLog> gameLogs, HSPResult result);
	}

	private int mGameLogNum;

	public HSPGameLog(int gameLogNum)
	{
		HSPUnityPlugin.Log ("[HSPGameLog] HSPGameLog : " + gameLogNum);
		mGameLogNum = gameLogNum;
	}

	/// <summary>
	/// Queues the number for native release once the GC collects this wrapper; the native object is
	/// not freed here.
	/// </summary>
	~HSPGameLog()
	{
		HSPUnityPlugin.Log ("[HSPGameLog] ~HSPGameLog : " + mGameLogNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mGameLogNum);
	}

	public override string ToString()
	{
		HSPUnityPlugin.Log ("[HSPGameLog] ToString");
		return HSPUnityPluginController.hsp_gameLog_toString (mGameLogNum);
	}

	/// <summary>
	/// 게임 번호를 반환합니다.
	/// </summary>
	/// <returns> 게임 번호</returns>
	public int GetGameNo()
	{
		HSPUnityPlugin.Log ("[HSPGameLog] GetGameNo");
		return HSPUnityPluginController.hsp_gameLog_getGameNo (mGameLogNum);
	}

	/// <summary>
	///  최초 플레이 일시를 반환합니다.
	/// </summary>
	/// <returns> 최초 플레이 일시</returns>
	public DateTime GetFirstPlayedDate()
	{
		HSPUnityPlugin.Log ("[HSPGameLog] GetFirstPlayedDate");
		string from = HSPUnityPluginController.hsp_gameLog_getFirstPlayedDate (mGameLogNum);
		// Needs exactly 14 digits in year, month, day, hour, minute, second order. Null throws
		// ArgumentNullException and any other shape throws FormatException.
		return DateTime.ParseExact(from, "yyyyMMddHHmmss", CultureInfo.InvariantCulture );
	}

	/// <summary>
	/// 가장 최근에 플레이한 일시를 반환합니다.
	/// </summary>
	/// <returns> 가장 최근에 플레이한 일시</returns>
	public DateTime GetLastPlayedDate()
	{
		HSPUnityPlugin.Log ("[HSPGameLog] GetLastPlayedDate");
		string from = HSPUnityPluginController.hsp_gameLog_getLastPlayedDate (mGameLogNum);
		return DateTime.ParseExact(from, "yyyyMMddHHmmss", CultureInfo.InvariantCulture );
	}

	/// <summary>
	/// 회원이 플레이한 게임 목록을 조회합니다.
	/// </summary>
	/// <param name="gameNos"> 조회할 게임 번호 목록 (회원이 플레이한 게임 목록에서 이 목록과 일치하는 게임을  회원이 최초 플레이 한순서로 조회함)</param>
	/// <param name="memberNo"> 조회 대상 회원번호 로그인한 회원이 플레이한 게임목록을 조회시 0 입력</param>
	/// <param name="callback"> 콜백 함수 인자를 사용하지 않으면 null 사용. 자세한 내용은 가이드 문서 참조</param>
	public static void LoadGameLogs(List<int> gameNos, long memberNo, HSPLoadGameLogsCB callback)
	{
		HSPUnityPlugin.Log ("[HSPGameLog] LoadGameLogs");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		// Copies gameNos into an int[] in list order for the native call. gameNos must not be
		// null, and an empty list sends an empty array. The summary gives memberNo 0 as the
		// logged-in member.
		int[] nos = new int[gameNos.Count];

		int num = 0;
		foreach (int no in gameNos)
		{
			nos [num] = no;
			++num;
		}
		HSPUnityPluginController.hsp_gameLog_loadGameLogs (nos, memberNo, handlerNum);
	}
}
