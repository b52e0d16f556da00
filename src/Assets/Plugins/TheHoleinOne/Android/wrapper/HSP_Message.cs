using System.Collections.Generic;

/// <summary>
/// 회원 간 메시지와 패킷, 푸시 알림을 위한 클래스.
/// </summary>
public class HSPMessage
{
	/// <summary>
	/// 새 공지 건수 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryNewNoticeCountCB
	{
		void OnNewNoticeCountReceive(int count, HSPResult result);
	}

	/// <summary>
	/// 메시지 전송 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPSendTextMessageCB
	{
		void OnMessageSend(HSPMessage message, HSPResult result);
	}

	/// <summary>
	/// 패킷 전송 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPSendPacketCB
	{
		void OnPacketSend(HSPResult result);
	}

	/// <summary>
	/// 메시지 목록 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPLoadMessagesCB
	{
		void OnMessagesLoad(List<HSPMessage> messages, HSPResult result);
	}

	/// <summary>
	/// 새 메시지 건수 조회 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPQueryNewMessageCountCB
	{
		void OnNewMessageCountReceive(int count, HSPResult result);
	}

	/// <summary>
	/// 메시지 수신 리스너입니다.
	/// </summary>
	public interface HSPReceiveMessageListener
	{
		void OnMessageReceive(HSPMessage message);
	}

	/// <summary>
	/// 패킷 수신 리스너입니다.
	/// </summary>
	public interface HSPReceivePacketListener
	{
		void OnPacketReceive(int packetId, int result, long memberNo, byte[] packet);
	}

	/// <summary>
	/// 푸시 알림 수신 리스너입니다.
	/// </summary>
	public interface HSPReceivePushNotificationListener
	{
		void OnPushNotificationReceive(Dictionary<string, string> notification);
	}

	private int mMessageNum;

	public HSPMessage(int messageNum)
	{
		HSPUnityPlugin.Log ("[HSPMessage] HSPMessage : " + messageNum);
		mMessageNum = messageNum;
	}

	~HSPMessage()
	{
		HSPUnityPlugin.Log ("[HSPMessage] ~HSPMessage : " + mMessageNum);
		HSPUnityPluginController.sReleaseObjectList.Add (mMessageNum);
	}
}
