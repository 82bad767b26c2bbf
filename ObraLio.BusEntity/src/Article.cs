/*
 * Article business entity, inheriting ArticleEntity and adding only an empty constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 文章管理BusEntity
	/// </summary>
	public class Article : ObraLio.DataEntity.ArticleEntity
	{
		public Article()
		{
		}
	}
}
