/*
 * Describes one flash on a bus: its serial numbers, start position, pixel size, how many flashes
 * the bus cascades, and how groups are ordered in its module. CopyTo writes all ten properties
 * onto another instance and gives the target its own copy of the group-order array. Clone builds
 * on CopyTo and returns null if the copy fails.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
	#region FlashTopologyAndMeaasge
	[Serializable]
	public class FlashTopologyAndMeaasge : ICopy, System.ICloneable
	{
		private int _serialNumOfThisBus;
		private int _flashSerialNumOnThisBus;
		// “这个标志位为true表明这个结构体的数据为真的存在的信息，‘false’表明此系数为下位机补给当前Group与被选中Module数目相同时为了避免多余的Flash被下位机误认为有效的Flash而接受而补进去的。”
		private bool _thisFlashExist = true;
		private int _startXOfThisFlash;
		private int _startYOfThisFlash;
		private int _totalFlashCascadedOnThisBus;

		private int _pixelColsOfThisFlash;
		private int _pixelRowsOfThisFlash;

		private int _groupNumInModule;
		// 重构用协议部分变量
		/// <summary>
		/// 逐点模组中Group的顺序. 如三个Group, 每个Group有四种颜色显示信息, Red/Green/Blue/White,
		/// 三个Group可按{Red/Green/Blue, White}|{Red/Green/Blue, White}|{Red/Green/Blue, White}排列,
		/// 即Group1为红绿蓝，Group2为白, Group3为红绿蓝, Group4为白; 也可按{Red/Green/Blue, White}|{White, Red/Green/Blue}排列,
		/// 第一个Group为红绿蓝,白色; 第二个Group为白色，红绿蓝.
		/// 与之码流协议相对应.
		/// </summary>
		private byte[] _groupOrderInModule = new byte[] {
			255, 255, 255, 255,

				255, 255, 255, 255,

				255, 255, 255, 255};

		public int SerialNumOfThisBus { get => _serialNumOfThisBus; set => _serialNumOfThisBus = value; }
		public int FlashSerialNumOnThisBus { get => _flashSerialNumOnThisBus; set => _flashSerialNumOnThisBus = value; }
		public bool ThisFlashExist { get => _thisFlashExist; set => _thisFlashExist = value; }
		public int StartXOfThisFlash { get => _startXOfThisFlash; set => _startXOfThisFlash = value; }
		public int StartYOfThisFlash { get => _startYOfThisFlash; set => _startYOfThisFlash = value; }
		public int TotalFlashCascadedOnThisBus { get => _totalFlashCascadedOnThisBus; set => _totalFlashCascadedOnThisBus = value; }
		public int PixelColsOfThisFlash { get => _pixelColsOfThisFlash; set => _pixelColsOfThisFlash = value; }
		public int PixelRowsOfThisFlash { get => _pixelRowsOfThisFlash; set => _pixelRowsOfThisFlash = value; }
		public int GroupNumInModule { get => _groupNumInModule; set => _groupNumInModule = value; }
		/// <summary>
		/// The setter stores the caller's array itself, so later changes to that array show through
		/// here; only CopyTo makes a separate copy. The default array has twelve entries, all 255,
		/// laid out in three rows of four.
		/// </summary>
		public byte[] GroupOrderInModule { get => _groupOrderInModule; set => _groupOrderInModule = value; }



		#region 【复制功能】bool CopyTo(object obj);相互深拷贝方法
		public bool CopyTo(object obj)
		{
			// Null and objects of another type both return false before anything on the target
			// changes.
			if (obj == null)
			{
				return false;
			}

			if (!(obj is FlashTopologyAndMeaasge))
			{
				return false;
			}

			FlashTopologyAndMeaasge item = (FlashTopologyAndMeaasge)obj;

			item.FlashSerialNumOnThisBus = this.FlashSerialNumOnThisBus;
			item.PixelColsOfThisFlash = this.PixelColsOfThisFlash;
			item.PixelRowsOfThisFlash = this.PixelRowsOfThisFlash;
			item.SerialNumOfThisBus = this.SerialNumOfThisBus;
			item.StartXOfThisFlash = this.StartXOfThisFlash;
			item.StartYOfThisFlash = this.StartYOfThisFlash;
			item.ThisFlashExist = this.ThisFlashExist;
			item.TotalFlashCascadedOnThisBus = this.TotalFlashCascadedOnThisBus;
			item.GroupNumInModule = this.GroupNumInModule;
			// Cloning a byte array gives the target an independent copy, so editing the target's
			// order afterwards leaves this instance's array untouched. If this instance's array is
			// null, the Clone call throws.
			item.GroupOrderInModule = (byte[])GroupOrderInModule.Clone();

			return true;
		}
		#endregion

		#region object ICloneable.Clone()
		public object Clone()
		{
			FlashTopologyAndMeaasge result = new FlashTopologyAndMeaasge();
			// A new instance of this type passes both checks in CopyTo, so result is returned
			// whenever the copy completes.
			if (this.CopyTo(result))
			{
				return result;
			}
			else
			{
				return null;
			}
		}
		#endregion
	}
	#endregion
}
