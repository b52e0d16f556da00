using System;
using System.Collections.Generic;

/// <summary>
/// 페이스북 관련 기능을 위한 클래스.
/// </summary>
public class HSPFacebook{
	
	/// <summary>
	/// Callback interfaces. An instance is kept in sHandlerMap under the same handler number that
	/// is passed to the native call.
	/// </summary>
	public interface HSPFacebookLoginCB
	{
		void OnLogin(HSPResult result);
	}

	public interface HSPFacebookLogoutCB
	{
		void OnLogout(HSPResult result);
	}

	public interface HSPFacebookVerifyAuthenticationCB
	{
		void OnAuthenticationVerify(HSPResult result);
	}

	public interface HSPFacebookFeedCB
	{
		void OnFeed(HSPResult result);
	}

	public interface HSPFacebookUploadImageCB
	{
		void OnImageUpload(HSPResult result);
	}

	public interface HSPFacebookUploadScreenShotCB
	{
		void OnImageUpload(HSPResult result);
	}

	public interface HSPFacebookFeedByUICB
	{
		void OnFeed(HSPResult result);
	}

	public interface HSPFacebookUploadScreenShotByUICB
	{
		void OnImageUpload(HSPResult result);
	}

	public interface HSPFacebookUploadImageByUICB
	{
		void OnImageUpload(HSPResult result);
	}

	public interface HSPFacebookRequestUserNameCB
	{
		void OnUserNameReceive(String name, HSPResult result);
	}

	public interface HSPFacebookQueryHSPMemberNosCB
	{
		void OnHSPMemberNosReceive(List<HSPFacebookProfile> fbFriendList, HSPResult result);
	}

	public interface HSPFacebookSendAppRequestCB
	{
		void OnAppRequestSend(HSPResult result);
	}

	/// <summary>
	/// HSP 클라이언트에 로그인되어 있는 계정으로 Facebook API Client 에 로그인합니다. <br/>
	/// 만약 Browser로 Facebook에 로그인되어 있는 경우에는 자동 로그인이 되지 않고 ID/PW를 입력 받는 화면으로 연결됩니다. <br/>
	/// 입력 화면에서 정상적으로 로그인하였을 경우에는 Facebook API Client에 로그인 상태를 유지할 수 있습니다.<br/>
	/// 단, 페이스북 앱의 일부 이벤트들은 Browser를 통한 로그인이 정상적으로 반영되지 않기 때문에 HSP 클라이언트를 통해 로그인이 되어야 정상적으로 이벤트가 발행됩니다.
	/// </summary>
	/// <param name="force">true:로그아웃후 로그인 처리, false:이미 로그인 되어 있으면 반환</param>
	/// <param name="callback">서버 콜백</param>
	public static void Login(bool force, HSPFacebookLoginCB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] Login force[" + force + "]");

		// A handler number is taken even when callback is null, because the native call always
		// takes one. The callback is stored before the call so it is already registered whenever a
		// reply arrives.
		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_facebook_login (force, handlerNum);
	}

	/// <summary>
	/// Facebook API Client 로그인 상태를 로그아웃 처리합니다.
	/// </summary>
	/// <param name="callback">서버 콜백</param>
	public static void Logout(HSPFacebookLogoutCB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] Logout");

		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_facebook_logout (handlerNum);
	}

	/// <summary>
	/// Facebook API Client에 마지막으로 로그인한 OAuth Token이 유효한지 확인합니다. <br/>
	/// 만약 Browser로 Facebook에 로그인되어 있는 경우에는 자동 로그인이 되지 않고 ID/PW를 입력 받는 화면으로 연결됩니다.<br/>
	/// 입력 화면에서 정상적으로 로그인하였을 경우에는 Facebook API Client에 로그인 상태를 유지할 수 있습니다. 
	/// </summary>
	/// <param name="callback">서버 응답. 0:성공</param>
	public static void VerifyAuthentication(HSPFacebookVerifyAuthenticationCB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] VerifyAuthentication");

		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_facebook_verifyAuthentication (handlerNum);
	}

	/// <summary>
	/// 자신의 페이스북에 feed를 전송합니다.
	/// </summary>
	/// <param name="doAuthentication">로그인 요청 여부</param>
	/// <param name="message">사용자가 이 포스트에 추가한 메시지</param>
	/// <param name="imageURL">사용자가 이 포스트에 추가한 이미지</param>
	/// <param name="name">포스트의 이름(링크 텍스트) 기본값 = "Facebook for Android".</param>
	/// <param name="link">이 포스트의 target 링크</param>
	/// <param name="captionLink">캡션의 변경 target 값</param>
	/// <param name="descriptionLink">설명의 변경 target 값</param>
	/// <param name="callback">서버 콜백</param>
	public static void Feed(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, HSPFacebookFeedCB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] Feed doAuthentication[" + doAuthentication + "] message[" + message + "] imageURL[" + imageURL + "] name[" + name + "] link[" + link + "] captionLink[" + captionLink + "] descriptionLink[" + descriptionLink + "]");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_facebook_feed (doAuthentication, message, imageURL, name, link, captionLink, descriptionLink, handlerNum);
	}

	/// <summary>
	/// 자신의 페이스북에 이미지를 업로드 합니다.
	/// 먼저 이미지를 URI형태로 저장한 방식에서는 이미지 URI를 인수로 넘기고 그렇지 않은 형태의 이미지에서는 이미지 파일의 full path를 넘깁니다.
	/// </summary>
	/// <param name="doAuthentication">로그인 요청 여부</param>
	/// <param name="message">이미지에 추가 할 메시지</param>
	/// <param name="imagePath">이미지 location</param>
	/// <param name="callback">서버 콜백</param>
	public static void UploadImage(bool doAuthentication, string message, string imagePath, HSPFacebookUploadImageCB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] UploadImage doAuthentication[" + doAuthentication + "] message[" + message + "] imagePath[" + imagePath + "]");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_facebook_uploadImagePath (doAuthentication, message, imagePath, handlerNum);
	}

	/// <summary>
	/// 스크린샷을 업로드
	/// </summary>
	/// <param name="doAuthentication">로그인 요청 여부</param>
	/// <param name="message">이미지에 추가 할 메시지</param>
	/// <param name="callback">서버 콜백</param>
	public static void UploadScreenShot(bool doAuthentication, string message, HSPFacebookUploadScreenShotCB callback)
	{
		// The file name is fixed, so each capture replaces the previous file of that name. The
		// deferred upload below needs a HSPUnityPluginController in the scene. Without one,
		// FindObjectOfType returns null and StartCoroutine throws.
		UnityEngine.Application.CaptureScreenshot ("facebookScreenShot.png");			

		HSPUnityPlugin.Log ("[HSPFacebook] UploadScreenShot doAuthentication[" + doAuthentication + "] message[" + message + "]");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		// 스크린샷은 프레임이 끝날 때 저장되므로, 업로드는 그 뒤에 시작합니다.
		UnityEngine.Object.FindObjectOfType<HSPUnityPluginController>().StartCoroutine (AtEndOfFrame (delegate { HSPUnityPluginController.hsp_facebook_uploadScreenShot (doAuthentication, message, handlerNum); }));
	}

	/// <summary>
	/// 자신의 페이스북에 feed를 UI를 사용하여 전송합니다.
	/// </summary>
	/// <param name="doAuthentication">로그인 요청 여부</param>
	/// <param name="message">사용자가 이 포스트에 추가한 메시지</param>
	/// <param name="imageURL">사용자가 이 포스트에 추가한 이미지</param>
	/// <param name="name">포스트의 이름(링크 텍스트) 기본값 = "Facebook for Android".</param>
	/// <param name="link">이 포스트의 target 링크</param>
	/// <param name="captionLink">캡션의 변경 target 값</param>
	/// <param name="descriptionLink">설명의 변경 target 값</param>
	/// <param name="callback">서버 콜백</param>
	public static void FeedByUI(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, HSPFacebookFeedByUICB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] FeedByUI doAuthentication[" + doAuthentication + "] message[" + message + "] imageURL[" + imageURL + "] name[" + name + "] link[" + link + "] captionLink[" + captionLink + "] descriptionLink[" + descriptionLink + "]");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_facebook_feedByUI (doAuthentication, message, imageURL, name, link, captionLink, descriptionLink, handlerNum);
	}

	/// <summary>
	/// 자신의 페이스북에 스크린샷을 UI를 사용하여 업로드 합니다.
	/// </summary>
	/// <param name="doAuthentication">로그인 요청 여부</param>
	/// <param name="message">이미지에 추가 할 메시지</param>
	/// <param name="callback">서버 콜백</param>
	public static void UploadScreenShotByUI(bool doAuthentication, string message, HSPFacebookUploadScreenShotByUICB callback)
	{
		// Uses the same fixed file name as UploadScreenShot, so a capture from either method
		// replaces the other's file.
		UnityEngine.Application.CaptureScreenshot ("facebookScreenShot.png");			

		HSPUnityPlugin.Log ("[HSPFacebook] UploadScreenShotByUI[" + doAuthentication + "] message[" + message + "]");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		// 스크린샷은 프레임이 끝날 때 저장되므로, 업로드는 그 뒤에 시작합니다.
		UnityEngine.Object.FindObjectOfType<HSPUnityPluginController>().StartCoroutine (AtEndOfFrame (delegate { HSPUnityPluginController.hsp_facebook_uploadScreenShotByUI (doAuthentication, message, handlerNum); }));
	}

	/// <summary>
	/// 자신의 페이스북에 이미지를 업로드 하는 UI 를 띄웁니다
	/// 먼저 이미지를 URI형태로 저장한 방식에서는 이미지 URI를 인수로 넘기고 그렇지 않은 형태의 이미지에서는 이미지 파일의 full path를 넘깁니다.
	/// </summary>
	/// <param name="doAuthentication">로그인 요청 여부</param>
	/// <param name="message">이미지에 추가 할 메시지</param>
	/// <param name="imagePath">이미지 location</param>
	/// <param name="callback">서버 콜백</param>
	public static void UploadImageByUI(bool doAuthentication, string message, string imagePath, HSPFacebookUploadImageByUICB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] UploadImageByUI[" + doAuthentication + "] message[" + message + "] imagePath[" + imagePath + "]");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_facebook_uploadImagePathByUI (doAuthentication, message, imagePath, handlerNum);
	}

	/// <summary>
	/// Facebook ID 코드로 Facebook 사용자명을 조회합니다.
	/// </summary>
	/// <param name="idCode">조회할 Facebook ID 코드</param>
	/// <param name="callback">서버 콜백</param>
	public static void RequestUserName(string idCode, HSPFacebookRequestUserNameCB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] RequestUserName idCode[" + idCode + "]");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_facebook_requestUserName (idCode, handlerNum);
	}

	/// <summary>
	/// Facebook ID 코드 리스트로 Facebook 친구의 HSP 회원번호와 Facebook ID 코드, Facebook 이름, hsp context, hsp 유저 진행상태 이벤트를 반환합니다.
	/// </summary>
	/// <param name="fbIds">조회할 Facebook ID 코드</param>
	/// <param name="callback">서버 콜백</param>
	public static void QueryHSPMemberNos(List<string> fbIds, HSPFacebookQueryHSPMemberNosCB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] QueryHSPMemberNos");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		// Copies fbIds into an array in list order because the native call takes string[]. fbIds
		// must not be null, and an empty list sends an empty array.
		string[] queryFbIDs = new string[fbIds.Count];

		int num = 0;
		foreach (string str in fbIds)
		{
			queryFbIDs[num] = str;
			num ++;
		}

		HSPUnityPluginController.hsp_facebook_queryHSPMemberNos (queryFbIDs, handlerNum);
	}

	/// <summary>
	/// 현재 게임을 다운로드/설치하도록 권유하는 새로운 요청을 보냅니다.
	/// 비게임앱(혹은 게임앱은 구버전이거나)을 FB앱 미설치 시에는 설치 창으로, FB앱 설치시에는 request 창으로 연결됩니다.
	/// 비게임앱(혹은 게임앱은 구버전이거나)을 isStore=true로 요청시 설치시에는 request창으로 연결되며, 게임앱 최신버전을 FB앱 설치 시에는 request 창으로, 미설치 시에는 설치창으로 연결됩니다.
	/// </summary>
	/// <param name="fbIds">추천 받을 친구 fb코드 리스트(1회 최대 50명만 가능하며 초과 시 에러)</param>
	/// <param name="message">추천 메시지(최대 60자, hsp icon 텍스트 삽입)</param>
	/// <param name="callback">서버 콜백</param>
	public static void SendAppRequest(List<string> fbIds, string message, HSPFacebookSendAppRequestCB callback)
	{
		HSPUnityPlugin.Log ("[HSPFacebook] SendAppRequest");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		// Same copy as in QueryHSPMemberNos. The 50-friend and 60-character limits in the summary
		// are not checked in this method.
		string[] queryFbIDs = new string[fbIds.Count];

		int num = 0;
		foreach (string str in fbIds)
		{
			queryFbIDs[num] = str;
			num ++;
		}

		HSPUnityPluginController.hsp_facebook_sendAppRequest (queryFbIDs, message, handlerNum);
	}

	/// <summary>
	/// 마지막으로 Facebook API Client에 로그인 후 인증 처리된 OAuth Token/Secret 정보를 반환합니다.
	/// OAuth Token정보가 없으면 null을 반환합니다.
	/// </summary>
	/// <returns>OAuth Token/Secret 정보를 가진 HSPOAuth20. 없으면 null 반환</returns>
	public static HSPOAuth20 GetOAuthInfo()
	{
		HSPUnityPlugin.Log ("[HSPFacebook] GetOAuthInfo");

		int result = HSPUnityPluginController.hsp_facebook_getOAuthInfo ();
		// A result of -1 means no token is stored. Any other value is taken as the number of a
		// native OAuth object and wrapped.
		if (result == -1)
		{
			return null;
		}
		return new HSPOAuth20 (result);
	}

	/// <summary>
	/// 프레임이 끝난 뒤에 call을 실행합니다.
	/// </summary>
	private static System.Collections.IEnumerator AtEndOfFrame(Action call)
	{
		yield return new UnityEngine.WaitForEndOfFrame();
		call();
	}
}
