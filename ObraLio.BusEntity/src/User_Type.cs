/*
 * User_Type business entity, inheriting the data-layer type and adding only a constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 会员类别信息BusEntity
	/// </summary>
	public class User_Type : ObraLio.DataEntity.User_Type
	{
		public User_Type()
		{
		}
	}
}
