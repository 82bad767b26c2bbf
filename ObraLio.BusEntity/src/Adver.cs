namespace ObraLio.BusEntity
{
	// <summary>
	// 广告管理BusEntity 
	// </summary>
	public class Adver : ObraLio.DataEntity.AdverEntity
	{
		/// <summary>
		/// The adverts entity adds nothing; all fields come from the base record.
		/// </summary>
		public Adver()
		{
		}
	}
}
