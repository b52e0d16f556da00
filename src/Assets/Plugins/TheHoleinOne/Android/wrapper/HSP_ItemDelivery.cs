using System;
using System.Collections.Generic;

/// <summary>
/// 아이템 발송 관련 기능을 위한 클래스.
/// </summary>
public class HSPItemDelivery
{
	/// <summary>
	/// 아이템 발송 요청 콜백 인터페이스 클래스입니다.
	/// </summary>
	public interface HSPRequestItemDeliveryCB
	{
		/// <summary>
		/// 콜백으로 응답된 아이템 정보 리스트를 반환합니다. 수령 완료된 아이템은 제거됩니다.
		/// </summary>
		/// <param name="result">요청 결과</param>
		/// <param name="transactionId">발송 트랜젝션 구분 ID</param>
		/// <param name="itemInfoList">발송 아이템 정보 리스트, 요청한 아이템이 없는 경우 null 반환</param>
		/// <param name="receipt">기타 영수증 데이터</param>
		void OnRequestItemDelivery(HSPResult result, long transactionId, List<HSPItemInfo> itemInfoList, String receipt);
	}

	/// <summary>
	/// 아이템 정보 클래스입니다.
	/// </summary>
	public class HSPItemInfo
	{
		private String mItemId;
		private long mItemSequence;
		private int mQuantity;

		/// <summary>
		/// 아이템 정보 생성자
		/// </summary>
		/// <param name="itemId">아이템 ID</param>
		/// <param name="itemSequence">아이템 구매 번호</param>
		/// <param name="quantity">아이템 개수</param>
		public HSPItemInfo(String itemId, long itemSequence, int quantity)
		{
			mItemId = itemId;
			mItemSequence = itemSequence;
			mQuantity = quantity;
		}

		/// <summary>
		/// 아이템 ID를 반환합니다.
		/// </summary>
		/// <returns>아이템 ID</returns>
		public String GetItemId()
		{
			return mItemId;
		}

		/// <summary>
		/// 아이템 구매 번호를 반환합니다.
		/// </summary>
		/// <returns>아이템 구매 번호</returns>
		public long GetItemSequence()
		{
			return mItemSequence;
		}

		/// <summary>
		/// 아이템 개수를 반환합니다.
		/// </summary>
		/// <returns>아이템 개수</returns>
		public int GetQuantity()
		{
			return mQuantity;
		}
	}

	/// <summary>
	/// HSPItemDelivery 생성자
	/// </summary>
	public HSPItemDelivery()
	{
	}

	/// <summary>
	/// 아이템 발송 목록을 요청합니다.
	/// </summary>
	/// <param name="callback">콜백 함수 인자를 사용하지 않으면 null 사용</param>
	public static void RequestItemDelivery(HSPRequestItemDeliveryCB callback)
	{
		HSPUnityPlugin.Log ("[HSPItemDelivery] RequestItemDelivery");

		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null)
		{
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}

		HSPUnityPluginController.hsp_itemDelivery_requestItemDelivery(handlerNum);
	}

	/// <summary>
	/// 요청된 아이템에 대해 아이템 수령 완료 상태를 발송합니다. 아이템 수령 완료를 통보한 아이템은 HSP에서 제거되며 요청 시 조회되지 않습니다.
	/// </summary>
	/// <param name="transactionId">아이템 발송 트랜젝션 ID</param>
	/// <param name="itemSequences">수령완료 처리할 아이템 구매 번호 리스트</param>
	/// <returns>true : 성공 / false : 실패</returns>
	public static bool FinishItemDelivery(long transactionId, List<long> itemSequences)
	{
		HSPUnityPlugin.Log ("[HSPItemDelivery] FinishItemDelivery");

		long[] param = new long[itemSequences.Count];

		int num = 0;
		foreach (long itemSequence in itemSequences)
		{
			param[num] = itemSequence;
			num++;
		}

		return HSPUnityPluginController.hsp_itemDelivery_finishItemDelivery (transactionId, param);
	}
}
