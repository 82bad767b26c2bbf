using ObraLio.DataEntity;

namespace ObraLio.BusEntity
{
	/// <summary>
	/// UserTitleType 的摘要说明。
	/// </summary>
	public class UserTitleType : ObraLio.DataEntity.UserTitleType
	{
		/// <summary>
		/// The title type entity adds no members beyond its base record.
		/// </summary>
		public UserTitleType()
		{
		}
	}
}
