/*
 * UserMsg business entity, inheriting UserMsgEntity and adding only an empty constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 会员管理信息BusEntity
	/// </summary>
	public class UserMsg : ObraLio.DataEntity.UserMsgEntity
	{
		public UserMsg()
		{
		}
		
	}
}
