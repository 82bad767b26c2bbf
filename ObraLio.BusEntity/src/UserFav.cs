/*
 * UserFav business entity, inheriting UserFavEntity and adding only an empty constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 会员管理BusEntity
	/// </summary>
	public class UserFav : ObraLio.DataEntity.UserFavEntity
	{
		public UserFav()
		{ 
		}
	}
}
