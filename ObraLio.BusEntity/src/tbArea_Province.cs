namespace ObraLio.BusEntity
{
	/// <summary>
	/// tbArea_Province 的摘要说明。
	/// </summary>
	public class tbArea_Province:ObraLio.DataEntity.tbArea_Province
	{
		/// <summary>
		/// The province entity adds nothing beyond the inherited region fields.
		/// </summary>
		public tbArea_Province()
		{
		}
	}
}
