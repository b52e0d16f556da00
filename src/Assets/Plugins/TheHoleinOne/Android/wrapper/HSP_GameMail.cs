using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// 회원과 회원 간 Mail을 주고 받을 수 있는 기능들이 있는 클래스.
/// </summary>
public class HSPGameMail
{
	/// <summary>
	/// The int value, 0 for outgoing and 1 for incoming, is what reaches the native calls, so the
	/// member order must not change.
	/// </summary>
	public enum HSPGameMailBoxType
	{
		HSP_GAMEMAIL_BOX_OUTGOING = 0,	// 보낸 메일함
		HSP_GAMEMAIL_BOX_INCOMING,		// 받은 메일함
	};

	public interface HSPLoadGameMailsForPageCB
	{
		void OnGameMailsLoad(List<HSPGameMail> mails, int totalCount, HSPResult result);
	}

	public interface HSPQueryNewGameMailCountCB
	{
		void OnGameMailCountReceive(int count, HSPResult result);
	}

	public interface HSPSendGameMailCB
	{
		void OnGameMailSend(HSPGameMail sentMail, HSPResult result);
	}

	public interface HSPRemoveGameMailCB
	{
		void OnGameMailRemove(HSPResult result);
	}

	public interface HSPModifyGameMailCB
	{
		void OnGameMailModify(HSPResult result);
	}

	/// <summary>
	/// Number of the native mail object. RemoveGameMail and ModifyGameMail send it so the native
	/// call acts on this mail.
	/// </summary>
	private int mGameMailNum;

	public HSPGameMail (int gameMailNum)
	{
		HSPUnityPlugin.Log ("[HSPGameMail] HSPGameMail : " + gameMailNum);

		mGameMailNum = gameMailNum;
	}

	/// <summary>
	/// Only queues the number on sReleaseObjectList when the GC reclaims this wrapper; the native
	/// mail object lives until that list is processed.
	/// </summary>
	~HSPGameMail ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] ~HSPGameMail : " + mGameMailNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mGameMailNum);
	}

	public override string ToString ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] ToString");
		return HSPUnityPluginController.hsp_gameMail_toString (mGameMailNum);
	}

	/// <summary>
	/// 메일 번호를 반환합니다.
	/// </summary>
	/// <returns> 메일 번호</returns>
	public long GetMailNo ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] GetMailNo");
		return HSPUnityPluginController.hsp_gameMail_getMailNo (mGameMailNum);
	}

	/// <summary>
	/// 메일을 보낸사람의 회원번호를 반환합니다.
	/// </summary>
	/// <returns> 보낸사람 회원번호</returns>
	public long GetSenderMemberNo ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] GetSenderMemberNo");
		return HSPUnityPluginController.hsp_gameMail_getSenderMemberNo (mGameMailNum);
	}

	/// <summary>
	/// 메일을 받는 사람의 회원번호를 반환합니다.
	/// </summary>
	/// <returns> 메일을 받는 사람 회원번호</returns>
	public long GetReceiverMemberNo ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] GetReceiverMemberNo");
		return HSPUnityPluginController.hsp_gameMail_getReceiverMemberNo (mGameMailNum);
	}

	/// <summary>
	/// 메일을 보낸 사용자가 어드민인지 반환합니다.
	/// </summary>
	/// <returns> true : 메일을 보낸 사용자는 어드민임, false : 메일을 보낸 사용자는 어드민이 아님</returns>
	public bool IsSenderAdmin ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] IsSenderAdmin");
		return HSPUnityPluginController.hsp_gameMail_isSenderAdmin (mGameMailNum);
	}

	/// <summary>
	/// 메일을 받은 사용자가 어드민인지 반환합니다.
	/// </summary>
	/// <returns> true : 메일을 받은 사용자는 어드민임, false : 메일을 받은 사용자는 어드민이 아님</returns>
	public bool IsReceiverAdmin ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] IsReceiverAdmin");
		return HSPUnityPluginController.hsp_gameMail_isReceiverAdmin (mGameMailNum);
	}

	/// <summary>
	/// 메일 내용의 형식을 지정하는 컨텐츠 형식 번호를 반환합니다.
	/// </summary>
	/// <returns> 컨텐츠 형식 번호</returns>
	public int GetContentType ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] GetContentType");
		return HSPUnityPluginController.hsp_gameMail_getContentType (mGameMailNum);
	}

	/// <summary>
	/// 메일의 내용을 반환합니다.
	/// </summary>
	/// <returns>메일의 내용</returns>
	public string GetContent ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] GetContent");
		return HSPUnityPluginController.hsp_gameMail_getContent (mGameMailNum);
	}

	/// <summary>
	/// 메일이 보내진 날짜를 반환합니다.
	/// </summary>
	/// <returns>메일이 보내진 날짜</returns>
	public DateTime GetSentDate ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] GetSentDate");
		string from = HSPUnityPluginController.hsp_gameMail_getSentDate (mGameMailNum);
		// Parses 14 digits in year, month, day, hour, minute, second order. Null throws
		// ArgumentNullException, any other shape throws FormatException, and the result has
		// DateTimeKind.Unspecified.
		return DateTime.ParseExact (from, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// 메일이 수신된 날짜를 반환합니다.
	/// </summary>
	/// <returns>메일이 수신된 날짜</returns>
	public DateTime GetReceivedDate ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] GetReceivedDate");
		string from = HSPUnityPluginController.hsp_gameMail_getReceivedDate (mGameMailNum);
		return DateTime.ParseExact (from, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// 예약된 문자열을 반환합니다.
	/// </summary>
	/// <returns>예약된 문자열</returns>
	public string GetReserved ()
	{
		HSPUnityPlugin.Log ("[HSPGameMail] GetReserved");
		return HSPUnityPluginController.hsp_gameMail_getReserved (mGameMailNum);
	}

	/// <summary>
	/// 메일 목록을 페이지 단위로 취득합니다.
	/// </summary>
	/// <param name="contentType">검색할 메일의 컨텐츠 규격 - 0등 숫자는 게임개발자가 문의함</param>
	/// <param name="targetMailBox">메일 소속 메일박스 위치</param>
	/// <param name="baseDate">조회 시작일</param>
	/// <param name="pageNo">조회할 페이지 번호 0으로 요청시 서버에서 자동세팅하지 못하므로 1을 디폴트 값으로 설정</param>
	/// <param name="pageSize">한 페이지 당 메일의 숫자 : 권장 20건(정수형)</param>
	/// <param name="updateReadTime">읽은 시간 갱신 여부(true => 갱신)</param>
	/// <param name="callback">콜백 함수 인자를 사용하지 않으면 null 사용. 자세한 내용은 가이드 문서 참조</param>
	public static void LoadGameMails(int contentType, HSPGameMailBoxType targetMailBox, DateTime baseDate, int pageNo, int pageSize, bool updateReadTime, HSPLoadGameMailsForPageCB callback)
	{
		HSPUnityPlugin.Log ("[HSPGameMail] LoadGameMails");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}

		// baseDate is written in the same 14-digit pattern the getters parse. The invariant
		// culture keeps the output from following the device locale. The time is not converted to
		// another zone, so a local 3:05:09 PM is sent as "150509" in the last six digits. pageNo
		// is passed unchanged; the summary says to start at 1.
		HSPUnityPluginController.hsp_gameMail_loadGameMails (contentType, (int)targetMailBox, baseDate.ToString ("yyyyMMddHHmmss", CultureInfo.InvariantCulture), pageNo, pageSize, updateReadTime, handlerNum);
	}

	/// <summary>
	/// 새로운 메일 건수를 조회합니다.
	/// </summary>
	/// <param name="contentType">검색할 메일의 컨텐츠 규격 - 0등 숫자는 게임개발자가 문의함</param>
	/// <param name="callback">콜백 함수 인자를 사용하지 않으면 null 사용. 자세한 내용은 가이드 문서 참조</param>
	public static void QueryNewGameMailCount(int contentType, HSPQueryNewGameMailCountCB callback)
	{
		HSPUnityPlugin.Log ("[HSPGameMail] QueryNewGameMailCount");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}

		HSPUnityPluginController.hsp_gameMail_queryNewGameMailCount (contentType, handlerNum);
	}

	/// <summary>
	/// 메일을 전달합니다.
	/// </summary>
	/// <param name="receiverMemberNo">신규 메일 수신자 회원번호</param>
	/// <param name="contentType">메일에 전송할 문자열의 컨텐츠 규격 - 0등 숫자는 문의</param>
	/// <param name="content">메일에 전송할 내용</param>
	/// <param name="callback">콜백 함수 인자를 사용하지 않으면 null 사용. 자세한 내용은 가이드 문서 참조</param>
	public static void SendGameMail(long receiverMemberNo, int contentType, string content, HSPSendGameMailCB callback)
	{
		HSPUnityPlugin.Log ("[HSPGameMail] SendGameMail");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}

		// contentType and content are passed through unchanged. The meaning of each contentType
		// number is not defined in this code.
		HSPUnityPluginController.hsp_gameMail_sendGameMail (receiverMemberNo, contentType, content, handlerNum);
	}

	/// <summary>
	/// 메일을 삭제합니다.
	/// </summary>
	/// <param name="targetMailBox">메일 소속 메일박스 위치</param>
	/// <param name="callback">콜백 함수 인자를 사용하지 않으면 null 사용. 자세한 내용은 가이드 문서 참조</param>
	public void RemoveGameMail(HSPGameMailBoxType targetMailBox, HSPRemoveGameMailCB callback)
	{
		// Acts on this mail by sending its own number together with the mailbox; the mailbox value
		// is the int form of HSPGameMailBoxType.
		HSPUnityPlugin.Log ("[HSPGameMail] RemoveGameMail");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}

		HSPUnityPluginController.hsp_gameMail_removeGameMail (mGameMailNum, (int)targetMailBox, handlerNum);
	}

	/// <summary>
	/// 메일을 수정합니다.
	/// </summary>
	/// <param name="contentType">수정할 메일에 전송할 문자열의 컨텐츠 규격 - 0등 숫자는 문의</param>
	/// <param name="content">수정할 메일에 전송할 내용</param>
	/// <param name="callback">콜백 함수 인자를 사용하지 않으면 null 사용. 자세한 내용은 가이드 문서 참조</param>
	public void ModifyGameMail(int contentType, string content, HSPModifyGameMailCB callback)
	{
		HSPUnityPlugin.Log ("[HSPGameMail] ModifyGameMail");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}

		// Sends this mail's number with the new contentType and content, so this wrapper must
		// still refer to the mail being changed.
		HSPUnityPluginController.hsp_gameMail_modifyGameMail (mGameMailNum, contentType, content, handlerNum);
	}
}
