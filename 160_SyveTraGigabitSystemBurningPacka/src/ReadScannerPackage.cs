/*
 * Holds data with no logic: one class pairs a progress state with a progress string for event
 * handlers, and the other gathers the addressing, version, capability-flag, read-progress, buffer
 * and save-path values for one read.
 */
namespace SyveTra.GigabitSystem.BurningPackage
{
	public class ReadScannerStateEventArgs : System.EventArgs
	{
		public SyveTra.GigabitSystem.BurningPackage.RequestPackageProgressState RequestPackageProgressState
		{
			get;
			set;
		}
		public System.String Progress
		{
			get;
			set;
		}
	}
	public class OneFrameParams
	{
		public System.String ComPort
		{
			get;
			set;
		}
		public System.Byte SenderIndex
		{
			get;
			set;
		}
		public System.Byte PortIndex
		{
			get;
			set;
		}
		/// <summary>
		/// Unlike the two byte-sized indexes above, which hold 0 to 255, this index is a UInt16 and
		/// holds values from 0 to 65535.
		/// </summary>
		public System.UInt16 ConnectIndex
		{
			get;
			set;
		}
		public System.Int32 ModuleID
		{
			get;
			set;
		}
		public System.Boolean isMCU_Exist
		{
			get;
			set;
		}
		public System.String FPGAVersion
		{
			get;
			set;
		}
		public System.String MCUVersion
		{
			get;
			set;
		}
		/// <summary>
		/// Nothing here ties this counter to TotalDataLen or to the length of Data, so callers keep
		/// them consistent themselves.
		/// </summary>
		public System.Int32 CurReadDataLen
		{
			get;
			set;
		}
		public System.Int32 TotalDataLen
		{
			get;
			set;
		}
		/// <summary>
		/// Stays null until assigned, because no buffer is allocated here.
		/// </summary>
		public System.Byte[] Data
		{
			get;
			set;
		}
		public System.String SavePackFilePath
		{
			get;
			set;
		}
		public System.Boolean isReadIdByXml
		{
			get;
			set;
		}
		public System.Boolean isSupTable
		{
			get;
			set;
		}
		public System.Boolean isSupFont
		{
			get;
			set;
		}
		public System.Boolean IsSupportFunctionTable
		{
			get;
			set;
		}
		public System.Boolean IsSupportSoftwareTable
		{
			get;
			set;
		}
		public System.String FPGARemark
		{
			get;
			set;
		}
		public System.String MCURemark
		{
			get;
			set;
		}
		public System.String ScanBordName
		{
			get;
			set;
		}
		public ScanBoardConfig.DataPackage DataPackageInfo
		{
			get;
			set;
		}
	}
}
