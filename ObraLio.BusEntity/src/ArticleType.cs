/*
 * ArticleType business entity, inheriting ArticleTypeEntity and adding only an empty constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 文章分类信息BusEntity
	/// </summary>
	public class ArticleType : ObraLio.DataEntity.ArticleTypeEntity
	{
		public ArticleType()
		{
		}
	}
}
