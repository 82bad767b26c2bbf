namespace ObraLio.BusEntity
{
	/// <summary>
	/// ObraLioContentUC 的摘要说明。
	/// </summary>
	public class ObraLioContentUC : ObraLio.DataEntity.ObraLioContentUC
	{
		/// <summary>
		/// This question variant wraps its base record without adding members.
		/// </summary>
		public ObraLioContentUC()
		{
		}
	}
}
