namespace ObraLio.BusEntity
{
	/// <summary>
	/// 会员的审核与删除状态（IsAudit_Flag、Del_Flag）
	/// </summary>
	public enum UserState
	{
		NOAUDITED = 0,
		AUDITED = 1,
		NODELETED = 0
	}

	/// <summary>
	/// 礼品状态（IsUp_flag）：1 为已审核上架
	/// </summary>
	public enum PresentState
	{
		AUDITED = 1
	}

	/// <summary>
	/// 礼品订单状态（State_flag）：0 为未处理
	/// </summary>
	public enum PresentOrderState
	{
		NOpay = 0
	}
}
