/*
 * Turns a list of completed read requests into their payloads while keeping positions aligned.
 */
using Nova.Message.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Assistant
{
	public static class DataAnalyst
	{
		/// <summary>
		/// The output has one entry per input, in order. A failed or null request yields null in
		/// its slot, so index i still matches request i.
		/// </summary>
		public static List<byte[]> GetPackageRequestData(this List<PackageRequestReadData> packageRequestReadDatas)
		{
			List<byte[]> readDatas = new List<byte[]>();
			for (int i = 0; i < packageRequestReadDatas.Count; i++)
			{
				if (packageRequestReadDatas[i].VerifyRequestPackageIsOk())
				{
					readDatas.Add(packageRequestReadDatas[i].Data);
					continue;
				}
				readDatas.Add(null);
			}
			return readDatas;
		}
	}
}
