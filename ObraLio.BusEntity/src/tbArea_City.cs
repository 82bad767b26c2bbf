namespace ObraLio.BusEntity
{
	/// <summary>
	/// tbArea_City 的摘要说明。
	/// </summary>
	public class tbArea_City:ObraLio.DataEntity.tbArea_City
	{
		/// <summary>
		/// The city entity adds nothing beyond the inherited region fields.
		/// </summary>
		public tbArea_City()
		{
		}
	}
}
