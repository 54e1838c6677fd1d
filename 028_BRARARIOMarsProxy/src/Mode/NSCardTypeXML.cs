using System;

namespace BRARARIO.MarsProxy.Mode
{
	/// <summary>
	/// Plain settable DTO; properties stay null or zero until configuration populates them.
	/// </summary>
	public class NSCardTypeXML
	{
		/// <summary>
		/// 端口号
		/// </summary>
		public Int32 ProtNumber { get; set; }

		/// <summary>
		/// 板卡名称
		/// </summary>
		public String EqumentName { get; set; }

		/// <summary>
		/// 板卡型号ID
		/// </summary>
		public String EqumentModelId { get; set; }
	}
}
