using System;

/// <summary>
/// 로그인, 로그아웃 등 HSP 핵심 기능을 위한 클래스.
/// </summary>
public class HSPCore
{
	/// <summary>
	/// 로그인 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPLoginCB
	{
		void OnLogin(HSPResult result, bool isNewUser);
	}

	/// <summary>
	/// 로그아웃 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPLogoutCB
	{
		void OnLogout(HSPResult result);
	}

	/// <summary>
	/// 일시 정지 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPSuspendCB
	{
		void OnSuspend(HSPResult result);
	}

	/// <summary>
	/// 계정 초기화 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPResetAccountCB
	{
		void OnAccountReset(HSPResult result);
	}

	/// <summary>
	/// 회원 탈퇴 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPWithdrawAccountCB
	{
		void OnAccountWithdraw(HSPResult result);
	}

	/// <summary>
	/// 계정 연동 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPRequestMappingToAccountCB
	{
		void OnIdpIDMap(HSPResult result);
	}

	/// <summary>
	/// 서버 UTC 시간 요청 콜백 인터페이스입니다.
	/// </summary>
	public interface HSPRequestServerUTCCB
	{
		void OnServerUTCReceive(DateTime serverUTC, HSPResult result);
	}

	/// <summary>
	/// 로그인 후 이벤트 리스너입니다.
	/// </summary>
	public interface HSPReceiveAfterLoginListener
	{
		void OnAfterLogin();
	}

	/// <summary>
	/// 로그아웃 후 이벤트 리스너입니다.
	/// </summary>
	public interface HSPReceiveAfterLogoutListener
	{
		void OnAfterLogout();
	}

	/// <summary>
	/// 계정 초기화 후 이벤트 리스너입니다.
	/// </summary>
	public interface HSPReceiveAfterResetAccountListener
	{
		void OnAfterResetAccount();
	}

	/// <summary>
	/// 계정 연동 후 이벤트 리스너입니다.
	/// </summary>
	public interface HSPReceiveAfterMappingToAccountListener
	{
		void OnAfterMappingToAccount();
	}

	/// <summary>
	/// 로그인 전 이벤트 리스너입니다.
	/// </summary>
	public interface HSPReceiveBeforeLoginListener
	{
		void OnBeforeLogin();
	}

	/// <summary>
	/// 로그아웃 전 이벤트 리스너입니다.
	/// </summary>
	public interface HSPReceiveBeforeLogoutListener
	{
		void OnBeforeLogout();
	}

	/// <summary>
	/// 계정 초기화 전 이벤트 리스너입니다.
	/// </summary>
	public interface HSPReceiveBeforeResetAccountListener
	{
		void OnBeforeResetAccount();
	}

	/// <summary>
	/// 계정 연동 전 이벤트 리스너입니다.
	/// </summary>
	public interface HSPReceiveBeforeMappingToAccountListener
	{
		void OnBeforeMappingToAccount();
	}
}
