using ObraLio.DataEntity;
namespace ObraLio.BusEntity
{
	/// <summary>
	/// UserTitleList 的摘要说明。
	/// </summary>
	public class UserTitleList : ObraLio.DataEntity.UserTitleList
	{
		/// <summary>
		/// The title list entity wraps its base record and adds nothing.
		/// </summary>
		public UserTitleList()
		{
			
		}
	}
}
