using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO.Compression;
using Nova.Correct.CommonEnum;
using Nova.Correct.Application;
using NovaCLB.CommonClass;
using System.Windows.Forms;
using Nova.Matrix;

namespace Nova.Database
{
	#region 委托、事件
	/// <summary>
	/// 全屏模式写系数完成事件
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="Args"></param>
	public delegate void WriteCoefsCompletedHandler(object sender, WriteCompletedEventArgs e);
	#endregion
	/// <summary>
	/// 写完成事件
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="Args"></param>
	public delegate void WriteCompletedEventHandler(object sender, WriteCompletedEventArgs Args);
	/// <summary>
	/// 读系数完成事件
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="Args"></param>
	public delegate void ReadCoefsCompletedEventHandler(object sender, ReadCoefsCompletedEventArgs Args);
	/// <summary>
	/// 读测量值完成事件
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="Args"></param>
	public delegate void ReadMeasCompletedEventHandler(object sender, ReadMeasCompletedEventArgs Args);
	/// <summary>
	/// 读取数据库属性事件
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="args"></param>
	public delegate void GetDatabasePropertyEventHandler(object sender, DatabasePropertyEventArgs args);
	/// <summary>
	/// 数据库切换事件
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="args"></param>
	public delegate void DataBaseChangeEvnetHandler(object sender, DatabaseChangedEventArgs args);
	/// <summary>
	/// Handler for the cabinet accessor's write-completed events. It is kept separate from
	/// WriteCompletedEventHandler, so the two accessors' subscribers are not interchangeable.
	/// </summary>
	public delegate void CabinetDBWriteCompletedEventHandler(object sender, CabinetDBWriteCompletedEventArgs Args);
	/// <summary>
	/// 全屏数据库枚举
	/// </summary>
	public enum DBOperationType : uint
	{
		/// <summary>
		/// Zero means success. The interface comments promise "returns 0 on success", so this
		/// member must stay at 0.
		/// </summary>
		DB_SUCCESS = 0,
		/// <summary>
		/// The first three members have explicit values. Later members count on from 2, so
		/// inserting a member here renumbers every code after it.
		/// </summary>
		DB_INVALID_PASSWORD = 1,
		/// <summary>
		/// This is the last explicitly numbered member. The members below take 3, 4, 5 and so on,
		/// in declaration order.
		/// </summary>
		DB_NOFOUND_SPECIFIEDDATA = 2,
		/// <summary>
		/// This takes the value 3 here, but DB_DATALACK is 6 in CabinetDBOperateResType. The two
		/// result enums cannot be cast into each other by number.
		/// </summary>
		DB_DATALACK,
		/// <summary>
		/// This takes the value 4 implicitly.
		/// </summary>
		DB_OVERFLOW,
		/// <summary>
		/// This takes the value 5 implicitly.
		/// </summary>
		DB_INVALID_PARAS,
		/// <summary>
		/// This takes the value 6 implicitly.
		/// </summary>
		DB_NOCONNECTION,
		/// <summary>
		/// This takes the value 7 implicitly.
		/// </summary>
		DB_OCCUPY,
		/// <summary>
		/// This takes the value 8 implicitly and is the catch-all code. New codes appended after it
		/// keep the existing values stable.
		/// </summary>
		DB_OTHERS,
		/// <summary>
		/// Second names used by Nova.Lct.DataManager.
		/// </summary>
		Success = DB_SUCCESS,
		ReadFail = DB_NOFOUND_SPECIFIEDDATA
	}
	/// <summary>
	/// 全屏数据库或者箱体数据枚举
	/// </summary>
	public enum AccessDatabaseType
	{
		/// <summary>
		/// This selects the whole-screen database layout. Its value 0 is the enum default, so an
		/// unset AccessDatabaseType field reads as Screen.
		/// </summary>
		Screen = 0, //全屏Access
		/// <summary>
		/// This selects the per-cabinet database layout.
		/// </summary>
		Cabinet = 1, // 箱体Access
		/// <summary>
		/// Nova.Lct.DataManager's default before ScreenInfo.DBType is read. Numbered apart: the
		/// type is stored as text, and the tree gives no value for this name.
		/// </summary>
		FullScreen = 2,
		// The correction helpers' (025) default: the full-screen database
		Default = Screen,
		// Sources the correction UI (275) tells apart: an external and an internal coefficient database, and a
		// database without real full-screen data; no code for them in the tree (numbered apart).
		External = 0x430B,
		Internal = 0x430C,
		Unreal = 0x430D,
	}
	/// <summary>
	/// 箱体数据枚举
	/// </summary>
	public enum CabinetDBOperateResType : uint
	{
		/// <summary>
		/// Every member is implicitly numbered from 0 in declaration order. This member is 0,
		/// matching the interface comments that say success returns 0.
		/// </summary>
		DB_SUCCESS,
		/// <summary>
		/// This is 1, the same as in DBOperationType. From DB_EXISTED_FULLFILL onward the numbering
		/// no longer matches the screen enum.
		/// </summary>
		DB_INVALID_PASSWORD,
		/// <summary>
		/// This is 2, the same as the screen enum's DB_NOFOUND_SPECIFIEDDATA.
		/// </summary>
		DB_NOFOUND_SPECIFIEDDATA,
		/// <summary>
		/// This is 3. It is a cabinet-only code, and inserting it here shifts every following
		/// member relative to DBOperationType.
		/// </summary>
		DB_EXISTED_FULLFILL,
		/// <summary>
		/// This is 4. It is a cabinet-only code.
		/// </summary>
		DB_EXISTED_PARTFILL,
		/// <summary>
		/// This is 5. It is a cabinet-only code.
		/// </summary>
		DB_NOMAJORRECORD,
		/// <summary>
		/// This is 6. In DBOperationType the same name is 3, so compare these codes by name, not by
		/// number.
		/// </summary>
		DB_DATALACK,
		/// <summary>
		/// This is 7. In DBOperationType the same name is 4.
		/// </summary>
		DB_OVERFLOW,
		/// <summary>
		/// This is 8. In DBOperationType the same name is 5.
		/// </summary>
		DB_INVALID_PARAS,
		/// <summary>
		/// This is 9. In DBOperationType the same name is 6.
		/// </summary>
		DB_NOCONNECTION,
		/// <summary>
		/// This is 10. In DBOperationType the same name is 7.
		/// </summary>
		DB_OCCUPY,
		/// <summary>
		/// This is 11. It is a cabinet-only code.
		/// </summary>
		DB_CABNAMETOOLONG,
		/// <summary>
		/// This is 12. It is not the last member here, unlike in DBOperationType, so codes appended
		/// later land after DB_NOEXISTTABLE.
		/// </summary>
		DB_OTHERS,
		/// <summary>
		/// This is 13. It sits after DB_OTHERS, so it is not covered by a range check of "value at
		/// most DB_OTHERS".
		/// </summary>
		DB_DISKSIZEFULL,
		/// <summary>
		/// This is 14 and is the highest value. Any new member must be appended after it to keep
		/// the stored or compared numbers stable.
		/// </summary>
		DB_NOEXISTTABLE,
		/// <summary>
		/// Second names used by Nova.Lct.DataManager.
		/// </summary>
		Success = DB_SUCCESS,
		ParamError = DB_INVALID_PARAS,
		Fail = DB_OTHERS,
		RecordNotExist = DB_NOFOUND_SPECIFIEDDATA,
		ExistEmptyValue = DB_DATALACK,
		ExistWrongValue = DB_OVERFLOW
	}
	/// <summary>
	/// LED颜色枚举
	/// </summary>
	public enum LedColorType
	{
		/// <summary>
		/// Red, Green and Blue take 0, 1 and 2 in that order. Reordering them changes every stored
		/// or cast colour value.
		/// </summary>
		Red = 0,
		/// <summary>
		/// This is 1.
		/// </summary>
		Green = 1,
		/// <summary>
		/// This is 2.
		/// </summary>
		Blue = 2,
		/// <summary>
		/// This member is named Write as it stands, with value 3. It follows the three
		/// single-colour members.
		/// </summary>
		Write = 3
	}
	/// <summary>
	/// 校正模式枚举
	/// </summary>
	public enum CorrectModeType
	{
		/// <summary>
		/// Its value 0 makes Lum the default for an unset CorrectModeType, including out parameters
		/// that are assigned default.
		/// </summary>
		Lum = 0,
		/// <summary>
		/// This is 1.
		/// </summary>
		Chrom = 1,
		/// <summary>
		/// This is 2. It is the explicit "no mode" value, distinct from the default Lum.
		/// </summary>
		Empty = 2,
		/// <summary>
		/// 5区域逐点校正（Nova.Lct.DataManager 读测量值前的缺省值）。Numbered apart: the mode is
		/// stored as text, and the tree gives no value for this name.
		/// </summary>
		FiveSetion = 3,
	}
	/// <summary>
	/// 便于Report相关类直接取用
	/// </summary>
	public enum IsFull
	{
		/// <summary>
		/// Its value 0 makes Full the default for a fresh ReportInfo.isFull, so an unfilled report
		/// reads as Full, not Empty.
		/// </summary>
		Full = 0,
		/// <summary>
		/// This is 1.
		/// </summary>
		Merge = 1,
		/// <summary>
		/// This is 2.
		/// </summary>
		CoefOnly = 2,
		/// <summary>
		/// This is 3. Because Empty is not 0, "no data" has to be set explicitly.
		/// </summary>
		Empty = 3,
		/// <summary>
		/// 完全实体业务数据库（Nova.Lct.DataManager 读 ScreenInfo.IsFull 时的缺省值）。Numbered apart:
		/// the tree gives no value for it.
		/// </summary>
		Accept = 4,
		/// <summary>
		/// 有箱体缺少测量数据。Numbered apart: the tree gives no value for it.
		/// </summary>
		Notaccpet = 5
	}
	/// <summary>
	/// 数据库切换枚举
	/// </summary>
	public enum DatabaseChangedType
	{
		/// <summary>
		/// This is 0 and is the default for an unset DatabaseChangedType.
		/// </summary>
		Open = 0,
		/// <summary>
		/// This is 1.
		/// </summary>
		New = 1,
		/// <summary>
		/// This is 2.
		/// </summary>
		Flag = 2
	}
	/// <summary>
	/// 文件类型枚举
	/// </summary>
	public enum EnumFileType
	{
		/// <summary>
		/// Its value 0 is the default, so an unassigned EnumFileType reads as the error value.
		/// </summary>
		Err = 0,
		/// <summary>
		/// This is 1.
		/// </summary>
		Access = 1,
		/// <summary>
		/// This is 2.
		/// </summary>
		Sqlite = 2,
		/// <summary>
		/// This is 3. It is a state value, not a format, so code that branches on file format must
		/// handle it separately.
		/// </summary>
		Isbusy = 3,
		// Coefficient file types the correction helpers of 025 tell apart (none, CSV, the two correction databases); NONE is the error value, the others have no code in the tree (numbered apart)
		NONE = Err,
		CSV = 0x2000,
		NJZ = 0x2001,
		CLB_COEF = 0x2002,
		// File types the correction UI (275) rejects by name: a cabinet SQLite coefficient file and an adjustment file; no code for them in the tree (numbered apart).
		SqlCabinetCoef = 0x430E,
		ADJ = 0x430F,
	}
	/// <summary>
	/// 便于Report相关类取用
	/// </summary>
	public struct ReportInfo
	{
		/// <summary>
		/// ReportInfo is a struct. Assigning it copies these fields, but the List fields below
		/// still point to the same list objects in both copies.
		/// </summary>
		public string DataBasePath; //完整路径+数据库名
		/// <summary>
		/// This is the name alone, kept alongside the full path in DataBasePath.
		/// </summary>
		public string DBName;
		/// <summary>
		/// This defaults to IsFull.Full (0) when the struct is created with default.
		/// </summary>
		public IsFull isFull;
		/// <summary>
		/// This is null in a default ReportInfo. Create the list before adding to it.
		/// </summary>
		public List<string> SoftwareVersion;
		/// <summary>
		/// This defaults to DateTime.MinValue when the struct is not filled in.
		/// </summary>
		public DateTime StartTime;
		/// <summary>
		/// This defaults to DateTime.MinValue when the struct is not filled in.
		/// </summary>
		public DateTime EndTime;
		/// <summary>
		/// This is null in a default ReportInfo and is shared by reference between copies of the
		/// struct.
		/// </summary>
		public List<ResolutionInfo> Resolution;
	}
	/// <summary>
	/// 用于数据库的清理
	/// </summary>
	public struct ResolutionInfo
	{
		/// <summary>
		/// This is the row count of the resolution.
		/// </summary>
		public int Row; //High张
		/// <summary>
		/// This is the column count of the resolution.
		/// </summary>
		public int Col; //wide个
		/// <summary>
		/// This is Col times Row per the existing note. For example, Col 4 and Row 3 give 12. A
		/// value of 0 marks an error.
		/// </summary>
		public int TotalNum; //任务总数，wide x high个，Error = 0；
		/// <summary>
		/// This counts the corrected entries and is expected to lie between 0 and TotalNum.
		/// </summary>
		public int SucceedNum; //成功完成个数，已校正.
	}
    #region 自动校正部分
    /// <summary>
    /// 箱体数据库操作接口类
    /// </summary>
    public interface ICabinetScreenAccessor
    {
        /// <summary>
        /// 数据库连接是否繁忙。是，则返回真，否，则返回假
        /// </summary>
        bool IsDatabaseBusy { get; }
        /// <summary>
        /// 数据库连接状态，连接时state状态是Open
        /// </summary>d
        ConnectionState DBConnectionState { get; }
        /// <summary>
        /// 数据库像素列数
        /// </summary>
        long TotalPixelCols { get; }
        /// <summary>
        /// 数据库像素行数
        /// </summary>
        long TotalPixelRows { get; }
        /// <summary>
        ///  数据库箱体个数
        /// </summary>
        long CabinetNum { get; }
        /// <summary>
        ///  数据库已校正箱体个数
        /// </summary>
        long CorrectedCabNum { get; }
        /// <summary>
        /// 已校正箱体列表
        /// </summary>
        List<string> CompletedCabinetNameList { get; }
        /// <summary>
        ///  已校正箱体名和校正时间字典
        /// </summary>
        Dictionary<string, DateTime> CabNameTimeDictory { get; }
        /// <summary>
        /// 数据库full或merge标识 
        /// </summary>
        IsFull isFull { get; set; }
        /// <summary>
        /// 数据库报告的信息
        /// </summary>
        ReportInfo CabinetReport { get; set; }
        /// <summary>
        /// 是否开启限定入库个数
        /// </summary>
        bool IsLimitInsertDB { get; set; }

        /// <summary>
        /// 写系数完成事件
        /// </summary>
        /// <summary>
        /// 写系数完成事件
        /// </summary>
        event CabinetDBWriteCompletedEventHandler WriteCoefsCompletedEvent;
        /// <summary>
        /// 写测量值完成事件
        /// </summary>
        event CabinetDBWriteCompletedEventHandler WriteMeasuresCompletedEvent;
        /// <summary>
        /// 全屏数据库关闭
        /// </summary>
        event EventHandler DBCloseEvent;

        /// <summary>
        /// 创建箱体数据库,成功返回0 , 失败返回错误码
        /// </summary>
        /// <param name="DatabasePath"></param>
        /// <param name="Password"></param>
        /// <param name="Description"></param>
        /// <param name="ScreenPixCols"></param>
        /// <param name="ScreenPixRows"></param>
        /// <param name="CabinetNum"></param>
        /// <param name="DBType"></param>
        /// <returns></returns>
        CabinetDBOperateResType CreatDatabase(string DatabasePath, string Password, string Description, long ScreenPixCols, long ScreenPixRows, long CabinetNum, AccessDatabaseType DBType);

        /// <summary>
        /// 加载箱体数据库，成功返回0，失败返回错误码
        /// </summary>
        /// <param name="DatabasePath"></param>
        /// <param name="Password"></param>
        /// <param name="Description"></param>
        /// <param name="PixelCols"></param>
        /// <param name="PixelRows"></param>
        /// <param name="DBType"></param>
        /// <returns></returns>
        CabinetDBOperateResType LoadDatabase(string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType);

        /// <summary>
        /// 更新箱体数据库flag,Coef各唯一成功返回0；否则返回 错误码
        /// </summary>
        /// <param name="DBType"></param>
        /// <returns></returns>
        CabinetDBOperateResType UpdateSign(string DBType);
        /// <summary>
        /// 修改箱体数据库，成功返回0，失败返回错误码
        /// </summary>
        /// <param name="CabinetNum"></param>
        /// <param name="Description"></param>
        /// <param name="DBType"></param>
        /// <returns></returns>
        CabinetDBOperateResType ModifyDatabase(string Description, long CabinetNum, long PixelCols, long PixelRows, AccessDatabaseType DBType);

        #region 箱体库
        /// <summary>
        /// 向数据库添加箱体信息，成功返回0，失败返回错误码
        /// </summary>
        /// <param name="CabinetName"></param>
        /// <param name="PixCols"></param>
        /// <param name="PixRows"></param>
        /// <param name="CorrectTime"></param>
        /// <param name="SoftwareVer"></param>
        /// <param name="coefFinishedRatio"></param>
        /// <returns></returns>
        CabinetDBOperateResType AddNewCabinetInfo(string CabinetName, long PixCols, long PixRows, DateTime CorrectTime, string SoftwareVer, out double coefFinishedRatio);
        /// <summary>
        /// 根据箱体名删除箱体信息表中的一项，成功返回0，失败返回错误码
        /// </summary>
        /// <param name="CabinetName"></param>
        /// <returns></returns>
        CabinetDBOperateResType DeleteCabinetInfo(string CabinetName);
        /// <summary>
        /// 从数据库取得箱体信息，成功返回0，失败返回错误码
        /// </summary>
        /// <param name="CabinetName"></param>
        /// <param name="bCoefCompleted"></param>
        /// <param name="CoefFinishedRatio"></param>
        /// <param name="PixCols"></param>
        /// <param name="PixRows"></param>
        /// <param name="CorrectTime"></param>
        /// <param name="SoftwareVer"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetCabinetInfo(string CabinetName, out bool bCoefCompleted, out double CoefFinishedRatio, out long PixCols, out long PixRows, out DateTime CorrectTime, out string SoftwareVer);
        /// <summary>
        /// 写入箱体系数集合
        /// </summary>
        /// <param name="CabinetName">箱体名</param>
        /// <param name="BegPixCol">开始列位置</param>
        /// <param name="BegPixRow">截止列位置</param>
        /// <param name="EndPixCol">开始行位置</param>
        /// <param name="EndPixRow">结束行位置</param>
        /// <param name="Coefficients">写入的系数数组</param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                        , ushort[] Coefficients);
        /// <summary>
        /// 写入箱体系数集合。新数据库存储格式
        /// </summary>
        /// <param name="CabinetName">箱体名</param>
        /// <param name="BegPixCol">开始列位置</param>
        /// <param name="BegPixRow">截止列位置</param>
        /// <param name="EndPixCol">开始行位置</param>
        /// <param name="EndPixRow">结束行位置</param>
        /// <param name="Coefficients">写入的系数数组</param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCoficientEx(CabinetScreenAccessor.CabinetCoefsInfo cofZoneInfo);

        /// <summary>
        /// 写入箱体模组系数集合。新数据库存储格式
        /// </summary>
        /// <param name="CabinetName">箱体名</param>
        /// <param name="BegPixCol">开始列位置</param>
        /// <param name="BegPixRow">截止列位置</param>
        /// <param name="EndPixCol">开始行位置</param>
        /// <param name="EndPixRow">结束行位置</param>
        /// <param name="Coefficients">写入的系数数组</param>
        /// <returns></returns>
        CabinetDBOperateResType WriteModuleCoficient(CabinetScreenAccessor.CabinetCoefsInfo cofZoneInfo);

        /// <summary>
        /// 写入箱体系数集合
        /// </summary>
        /// <param name="cabinetName">箱体名</param>
        /// <param name="col">像素XY坐标</param>
        /// <param name="row"></param>
        /// <param name="coefs">对应系数</param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCoefficientsByPixel(string cabinetName, int col, int row, ushort[] coefs);
        /// <summary>
        /// 读取箱体系数集合
        /// </summary>
        /// <param name="CabinetName"></param>
        /// <param name="BegPixCol"></param>
        /// <param name="BegPixRow"></param>
        /// <param name="EndPixCol"></param>
        /// <param name="EndPixRow"></param>
        /// <param name="ReadZoneInfo"></param>
        /// <param name="EmptyPixList"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                     , out CabinetScreenAccessor.CabinetCoefsInfo ReadZoneInfo, out List<Point> EmptyPixList);
        /// <summary>
        /// 读箱体低亮系数 (the callers in the tree use it through this interface)
        /// </summary>
        CabinetDBOperateResType ReadCoefficientsLowLum(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                     , out CabinetScreenAccessor.CabinetCoefsInfo ReadZoneInfo, out List<Point> EmptyPixList);
        /// <summary>
        /// 数据库中是否有该类系数 (the callers in the tree use it through this interface)
        /// </summary>
        bool ValidateCoefTypeExist(CoefType coefType);

        /// <summary>
        /// 写箱体校正时间
        /// </summary>
        /// <param name="CorrectTime"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteScreenCorrectTime(string SoftwareVersion, DateTime CorrectTime);

        /// <summary>
        /// 读上次箱体校正时间
        /// </summary>
        /// <param name="LastCorrectTime"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadScreenLastCorrectTime(out string SoftwareVersion, out DateTime LastCorrectTime);

        /// <summary>
        /// 读取箱体所有的校正时间
        /// </summary>
        /// <param name="CorrectTime"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadScreenAllCorrectTime(out string[] SoftwareVersion, out DateTime[] CorrectTime);
        /// <summary>
        /// 更新箱体校正时间
        /// </summary>
        /// <param name="currentTime"></param>
        /// <returns></returns>
        CabinetDBOperateResType UpdateCabCorrectTime(string CabinetName, DateTime currentTime);
        /// <summary>
        /// 写箱体目标点
        /// </summary>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <param name="WLed"></param>
        /// <param name="CorrectMode"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabTargets(string CabinetName, CIE_XYZ RLed, CIE_XYZ GLed, CIE_XYZ BLed, CIE_XYZ WLed,
                                       CorrectModeType CorrectMode);
        /// <summary>
        /// 读箱体目标点
        /// </summary>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <param name="WLed"></param>
        /// <param name="CorrectMode"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabTargets(string CabinetName, out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CIE_XYZ WLed,
                                       out CorrectModeType CorrectMode);

        /// <summary>
        /// 添加箱体坏点
        /// </summary>
        /// <param name="DeadLedInfo"></param>
        /// <returns></returns>
        CabinetDBOperateResType AddCabDeadLed(string CabinetName, DeadPixPos DeadLedInfo);
        /// <summary>
        /// 读箱体坏点
        /// </summary>
        /// <param name="DeadLedNum"></param>
        /// <param name="DeadLedInfo"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabDeadLed(string CabinetName, out long DeadLedNum, out DeadPixPos[] DeadLedInfo);

        /// <summary>
        /// 写箱体点精度
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Cx_bias"></param>
        /// <param name="Cy_bias"></param>
        /// <param name="Lum_bias"></param>
        /// <param name="CorrectMode"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabPixelPrecision(string CabinetName, LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias, CorrectModeType CorrectMode);
        /// <summary>
        /// 读箱体点精度
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Cx_bias"></param>
        /// <param name="Cy_bias"></param>
        /// <param name="Lum_bias"></param>
        /// <param name="CorrectMode"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabPixelPrecision(string CabinetName, LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias, out CorrectModeType CorrectMode);

        /// <summary>
        /// 写箱体系数精度
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Cx_bias"></param>
        /// <param name="Cy_bias"></param>
        /// <param name="Lum_bias"></param>
        /// <param name="CorrectMode"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabCofPrecision(string CabinetName, LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias, CorrectModeType CorrectMode);
        /// <summary>
        /// 读箱体系数精度
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Cx_bias"></param>
        /// <param name="Cy_bias"></param>
        /// <param name="Lum_bias"></param>
        /// <param name="CorrectMode"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabCofPrecision(string CabinetName, LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias, out CorrectModeType CorrectMode);

        #endregion


        #region 箱体测量部分
        /// <summary>
        /// 箱体测量值写入
        /// </summary>
        /// <param name="BegPixCol"></param>
        /// <param name="BegPixRow"></param>
        /// <param name="EndPixCol"></param>
        /// <param name="EndPixRow"></param>
        /// <param name="RGBMeasures"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabMeasures(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, CIE_XYZ[] RGBMeasures);

        /// <summary>
        /// 读取箱体测量值
        /// </summary>
        /// <param name="BegPixCol"></param>
        /// <param name="BegPixRow"></param>
        /// <param name="EndPixCol"></param>
        /// <param name="EndPixRow"></param>
        /// <param name="RGBMeasures"></param>
        /// <param name="EmptyPixList"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabMeasures(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, out CIE_XYZ[] RGBMeasures, out List<Point> EmptyPixList);

        /// <summary>
        /// 写箱体软件参数设置,如校正软件一些设置改变,需要保存到输出文件同时也需要保存到数据库,CfgFileNameWithoutExteion用作区别处理
        /// </summary>
        /// <param name="CfgFileNameWithoutExteion"></param>
		/// <param name="FileBuffer"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetSoftParasCfg(string CfgFileNameWithoutExteion, byte[] FileBuffer);

        /// <summary>
        /// 读取箱体软件参数设置,如校正软件一些设置改变,需要保存到输出文件同时也需要保存到数据库,CfgFileNameWithoutExteion用作区别处理
        /// </summary>
        /// <param name="CfgFileNameWithoutExteion"></param>
		/// <param name="FileBuffer"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabinetSoftParasCfg(string CfgFileNameWithoutExteion, out byte[] FileBuffer);

        /// <summary>
        /// 写非主箱体边沿系数（RGB）
        /// </summary>
        /// <param name="IsPreCorrected"></param>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <returns></returns>
        CabinetDBOperateResType WritePreCorrectEdge(bool IsPreCorrected, EdgeCoeValue RLed, EdgeCoeValue GLed, EdgeCoeValue BLed);

        /// <summary>
        /// 按颜色写非主箱体边沿系数
        /// </summary>
        /// <param name="IsPreCorrected"></param>
        /// <param name="LedColor"></param>
        /// <param name="Edge"></param>
        /// <returns></returns>
        CabinetDBOperateResType WritePreCorrectEdge(bool IsPreCorrected, LedColorType LedColor, EdgeCoeValue Edge);

        /// <summary>
        /// 从Correct_Edge中，读非主箱体边沿系数
        /// </summary>
        /// <param name="EdgeCoeValues"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadPreCorrectEdge(out Dictionary<LedColorType, EdgeCoeValue> EdgeCoeValues);

        #region 箱体测量部分全局

        /// <summary>
        /// 箱体HV测量值
        /// </summary>
        /// <param name="CabPixCols"></param>
        /// <param name="CabPixRows"></param>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteGlobleReviseValue(long CabPixCols, long CabPixRows, MeasReviseValue RLed, MeasReviseValue GLed, MeasReviseValue BLed);
        /// <summary>
        /// 读箱体HV测量值
        /// </summary>
        /// <param name="CabPixCols"></param>
        /// <param name="CabPixRows"></param>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadGlobleReviseValue(long CabPixCols, long CabPixRows, out MeasReviseValue RLed, out MeasReviseValue GLed, out MeasReviseValue BLed);

        /// <summary>
        /// 箱体HV测量值
        /// </summary>
        /// <param name="CabPixCols"></param>
        /// <param name="CabPixRows"></param>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabMeasReviseHV(string CabinetName, long CabPixCols, long CabPixRows, MeasReviseValue RLed, MeasReviseValue GLed, MeasReviseValue BLed);
        /// <summary>
        /// 读箱体HV测量值
        /// </summary>
        /// <param name="CabPixCols"></param>
        /// <param name="CabPixRows"></param>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabMeasReviseHV(string CabinetName, out long CabPixCols, out long CabPixRows, out MeasReviseValue RLed, out MeasReviseValue GLed, out MeasReviseValue BLed);

        /// <summary>
        /// 箱体模组亮度写入数据库
        /// </summary>
        /// <param name="LedColor"></param>
        /// <param name="ModCols"></param>
        /// <param name="ModRows"></param>
        /// <param name="LumValues"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabModLum(string CabinetName, LedColorType LedColor, long ModCols, long ModRows, uint[] LumValues);
        /// <summary>
        /// 读取箱体模组亮度
        /// </summary>
        /// <param name="LedColor"></param>
        /// <param name="ModCols"></param>
        /// <param name="ModRows"></param>
        /// <param name="LumValues"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabModLum(string CabinetName, LedColorType LedColor, out long ModCols, out long ModRows, out uint[] LumValues);

        /// <summary>
        /// 读取箱体模组亮度
        /// </summary>
        /// <param name="LedColor"></param>
        /// <param name="ModCols"></param>
        /// <param name="ModRows"></param>
        /// <param name="LumValues"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabModLumEx(string CabinetName, out long ModCols, out long ModRows, out uint[] redLumValues, out uint[] greenLumValues, out uint[] blueLumValues);

        //modRevise

        /// <summary>
        /// 箱体模组修正系数
        /// </summary>
        /// <param name="LedColor"></param>
        /// <param name="ModCols"></param>
        /// <param name="ModRows"></param>
        /// <param name="ReviseValues"></param>
        /// <param name="Weight"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabModRevise(string CabinetName, LedColorType LedColor, long ModCols, long ModRows, double[] ReviseValues, int Weight);
        /// <summary>
        /// 读取箱体模组修正系数
        /// </summary>
        /// <param name="LedColor"></param>
        /// <param name="ModCols"></param>
        /// <param name="ModRows"></param>
        /// <param name="ReviseValues"></param>
        /// <param name="Weight"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabModRevise(string CabinetName, LedColorType LedColor, out long ModCols, out long ModRows, out double[] ReviseValues, out int Weight);
        /// <summary>
        /// 写箱体测量值
        /// </summary>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <param name="CorrectMode"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabMeasValues(string CabinetName, CIE_XYZ RLed, CIE_XYZ GLed, CIE_XYZ BLed, CorrectModeType CorrectMode);
        /// <summary>
        /// 读取箱体测量值
        /// </summary>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <param name="CorrectMode"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabMeasValues(string CabinetName, out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CorrectModeType CorrectMode);


        #endregion
        /// <summary>
        /// 关闭数据库
        /// </summary>
        void CloseDatabase();

        /// <summary>
        /// 压缩数据库
        /// </summary>
        /// <returns></returns>
        bool CompactAccessDB();

        #endregion

        /// <summary>
        /// 将图像校正过程中得出的箱体亮度写入数据库
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="cabinetAvgLum"></param>
        /// <param name="isPublic"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetAvgLum(string cabinetName, Dictionary<string, double> cabinetAvgLum, string isPublic);

        /// <summary>
        /// 根据箱体名字、是否公有读出箱体平均亮度
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="isPublic"></param>
        /// <param name="cabinetAvgLum"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetCabinetAvgLumByCabinetName(string cabinetName, string isPublic, out Dictionary<string, double> cabinetAvgLum);

        /// <summary>
        /// This returns one dictionary per colour. Here isPublic is a string, not a bool as in the
        /// curve and edge methods, so callers pass its text form.
        /// </summary>
        CabinetDBOperateResType GetAllCabinetAvgLum(out Dictionary<string, double> redCabinetAvgLums, out Dictionary<string, double> greenCabinetAvgLums, out Dictionary<string, double> blueCabinetAvgLums, string isPublic);

        /// <summary>
        /// 将曲线拟合的系数及公有私有标志写入数据库表
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="redCurveCoef"></param>
        /// <param name="greenCurveCoef"></param>
        /// <param name="blueCurveCoef"></param>
        /// <param name="isPublic"></param>
        /// <param name="num">表示第几个点</param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, double[] redCurveCoef, double[] greenCurveCoef, double[] blueCurveCoef, bool isPublic, int num);

        /// <summary>
        /// 将曲线拟合的系数及公有私有标志写入数据库
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="redCurveCoef"></param>
        /// <param name="greenCurveCoef"></param>
        /// <param name="blueCurveCoef"></param>
        /// <param name="isPublic"></param>
        /// <param name="num">表示第几个点</param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, double[] redCurveCoef, double[] greenCurveCoef, double[] blueCurveCoef, bool isPublic, CabinetCurveInfo cabinetCurveInfo);

        /// <summary>
        /// 将曲线拟合的系数及公有私有标志写入数据库表
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="cabinetCurveInfo"></param>
        CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, CabinetCurveInfo cabinetCurveInfo);

        /// <summary>
        /// 根据箱体名从数据库表中取曲线
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="isPublic"></param>
        /// <param name="redCurveCoef"></param>
        /// <param name="greenCurveCoef"></param>
        /// <param name="blueCurveCoef"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetCurve(string cabinetName, bool isPublic, out double[] dRedCurveCoef, out double[] dGreenCurveCoef, out double[] dBlueCurveCoef);

        /// <summary>
        /// This overload takes no isPublic filter. Instead it reports through the three out flags
        /// whether each colour's curve is the public one.
        /// </summary>
        CabinetDBOperateResType GetCurve(string cabinetName, out double[] dRedCurveCoef, out double[] dGreenCurveCoef, out double[] dBlueCurveCoef, out bool redPublic,
                                        out bool greenPublic, out bool bluePublic);

        /// <summary>
        /// 写入箱体边沿系数
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="isPublic"></param>
        /// <param name="redEdge"></param>
        /// <param name="greenEdge"></param>
        /// <param name="blueEdge"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetCorrectEdge(string cabinetName, bool isPublic, EdgeCoeValue redEdge, EdgeCoeValue greenEdge, EdgeCoeValue blueEdge);

        /// <summary>
        /// 删除该箱体的边沿系数
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="isPublic"></param>
        /// <returns></returns>
        CabinetDBOperateResType DeleteCabinetCorrectEdge(string cabinetName, bool isPublic);

        /// <summary>
        /// 按箱体名读箱体边沿系数
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="isPublic"></param>
        /// <param name="redEdge"></param>
        /// <param name="greenEdge"></param>
        /// <param name="blueEdge"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetCabinetCorrectEdge(string cabinetName, bool isPublic, out EdgeCoeValue redEdge, out EdgeCoeValue greenEdge, out EdgeCoeValue blueEdge);

        /// <summary>
        /// This returns one dictionary per colour, and the three out dictionaries share the same
        /// key type.
        /// </summary>
        CabinetDBOperateResType GetAllCabinetCorrectEdge(out Dictionary<string, EdgeCoeValue> redEdge, out Dictionary<string, EdgeCoeValue> greenEdge, out Dictionary<string, EdgeCoeValue> blueEdge);

        /// <summary>
        /// 求所有箱体边沿系数的平均值
        /// </summary>
        /// <param name="avg"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetAllCabinetCorrectEdgeAvg(out Dictionary<string, EdgeCoeValue> avgEdge);

        /// <summary>
        /// 获取数据库中已校正箱体、未校正箱体
        /// </summary>
        /// <param name="isCorrectComplated"></param>
        /// <returns></returns>
        int GetCabinetNum(string isCorrectComplated);

        /// <summary>
        /// 从数据库读取箱体绝对系数
        /// </summary>
        /// <param name="cabinetNames"></param>
        /// <param name="pixelRows">行像素</param>
        /// <param name="dicCabinetCoef">cabinetName和对应的绝对系数</param>
        /// <returns></returns>
        CabinetDBOperateResType GetCoefByCabinetNames(string[] cabinetNames, int pixelCols, int pixelRows,
                                                        out Dictionary<string, double[]> dicCabinetCoef);

        /// <summary>
        /// This is the single-cabinet form of GetCoefByCabinetNames. It returns raw ushort
        /// coefficients instead of double values.
        /// </summary>
        CabinetDBOperateResType GetCoefByCabinetName(string cabinetName, int pixelCols, int pixelRows, out ushort[] coef);

        /// <summary>
        /// 写入箱体平均模组系数
        /// </summary>
        /// <param name="modTotal"></param>
        /// <param name="cabinetConfirmInfo"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetModAvgLum(int modCols, int modRows,Dictionary<string, double[]> cabinetModAvgLum);

        /// <summary>
        /// This is the read counterpart of WriteCabinetModAvgLum. It returns no module column or
        /// row counts, so the array length alone carries the size.
        /// </summary>
        CabinetDBOperateResType ReadCabinetModAvgLum(out Dictionary<string, double[]> cabinetModAvgLum);

        /// <summary>
        /// 根据当前像素行列批量求箱体的像素亮度
        /// </summary>
        /// <param name="cabinetNames"></param>
        /// <param name="cols"></param>
        /// <param name="rows"></param>
        /// <param name="dicCabinetLum"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabMeasures(string[] CabinetNames, int cols, int rows, out Dictionary<string, CabinetPixelLum[]> dicCabinetLum);

        /// <summary>
        /// 读箱体平均亮度
        /// </summary>
        /// <param name="cabinetNames"></param>
        /// <param name="redAvgLum"></param>
        /// <param name="greenAvgLum"></param>
        /// <param name="blueAvgLum"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetCabinetAvgLum(string[] cabinetNames, ref double redAvgLum, ref double greenAvgLum, ref double blueAvgLum);

        /// <summary>
        /// 将不同箱体间的均匀性差别值写入数据库 Correct_Cab_Uniform
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="dicSame"></param>
        /// <param name="dicDiffrent"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetUniformity(string cabinetName, Dictionary<string, double[]> dicSame, Dictionary<string, double> dicDiffrent, Dictionary<string, ThresholdValueInfo> dicCurrentTresholdInfo);

        /// <summary>
        /// 从数据库中读取箱体唯一亮度均匀性数值
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="dicSame"></param>
        /// <param name="dicDiffrent"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabinetUniformity(string cabinetName, out Dictionary<string, string[]> dicSame, out Dictionary<string, double> dicDiffrent);

        /// <summary>
        /// 读取绝对系数科学计数值
        /// </summary>
        /// <param name="countList"></param>
        /// <param name="cabinetNames"></param>
        /// <param name="avgCoef"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabinetUniformity(out List<CabinetUniformityInfo> cabinetUniformityList);

        /// <summary>
        /// 读取绝对系数科学计数值
        /// </summary>
        /// <param name="countList"></param>
        /// <param name="cabinetNames"></param>
        /// <param name="avgCoef"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabinetAvgCoef(out double[] avgCoef, out int count);

        /// <summary>
        /// 读取绝对系数科学计数值
        /// </summary>
        /// <param name="cabinetNames"></param>
        /// <param name="avgCoef"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabinetAvgCoef(string[] cabinetNames, out double[] avgCoef);

        /// <summary>
        /// 读取绝对系数科学计数值
        /// </summary>
        /// <param name="cabinetNames"></param>
        /// <param name="cols"></param>
        /// <param name="rows"></param>
        /// <param name="edgeLeftCoef"></param>
        /// <param name="edgeRightCoef"></param>
        /// <param name="edgeTopCoef"></param>
        /// <param name="edgeBottomCoef"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabinetEdgeAvgCoef(int cols, int rows, out double[] edgeLeftCoef, out double[] edgeRightCoef,
                                                        out double[] edgeTopCoef, out double[] edgeBottomCoef, out int count);

        /// <summary>
        /// 从数据库读取系统配置信息
        /// </summary>
        /// <param name="dicConfig"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadConfig(out Dictionary<string, string> dicConfig);

        /// <summary>
        /// 更新系统配置
        /// </summary>
        /// <param name="configName"></param>
        /// <param name="configValue"></param>
        /// <returns></returns>
        CabinetDBOperateResType UpdateConfig(string configName, string configValue);
        /// <summary>
        /// 增加系统配置
        /// </summary>
        /// <param name="configName"></param>
        /// <param name="configValue"></param>
        /// <returns></returns>
        CabinetDBOperateResType InsertConfig(string configName, string configValue);

        /// <summary>
        /// 删除系统配置
        /// </summary>
        /// <param name="configName"></param>
        /// <returns></returns>
        CabinetDBOperateResType DeletConifg(string configName);

        /// <summary>
        /// 获取需要重新校正的箱体
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetReCorrectCabinet(out Dictionary<string, DateTime> cabinetName);
        /// <summary>
        /// 获取需要重新校正的箱体
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetReCorrectCabinet(out List<CabinetReCorrectInfo> reCorrectList);

        /// <summary>
        /// 获取箱体不均匀系数
        /// </summary>
        /// <param name="dicLum"></param>
        CabinetDBOperateResType GetUnComputeValue(out List<CabinetUniformityInfo> cabinetUniformity);

        /// <summary>
        /// This is the write counterpart of GetUnComputeValue and takes the same
        /// CabinetUniformityInfo list type.
        /// </summary>
        CabinetDBOperateResType WriteUnValueCabinet(List<CabinetUniformityInfo> cabinetUniformity);

        /// <summary>
        /// 求偏色时获取所有箱体名跟校正时间
        /// </summary>
        /// <param name="cabinetNameList"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetAllCabinet(out List<CainetCorrectInfo> cabinetNameList);
        /// <summary>
        /// 获取箱体行列
        /// </summary>
        /// <param name="cabinetPixelList"></param>
        /// <returns></returns>
        CabinetDBOperateResType GetCabinetPixel(ref CainetCorrectInfo cabinetCorrectInfo);

        /// <summary>
        ///  写入箱体测量NMSE
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="redNMSE"></param>
        /// <param name="greenNMSE"></param>
        /// <param name="blueNMSE"></param>
        /// <param name="isPublic"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetNMSE(string cabinetName, double redNMSE, double greenNMSE, double blueNMSE, bool isPublic);
        /// <summary>
        /// 读取箱体测量NMSE
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="isPublic"></param>
        /// <param name="redNMSE"></param>
        /// <param name="greenNMSE"></param>
        /// <param name="blueNMSE"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabinetNMSE(string cabinetName, bool isPublic, out double redNMSE, out double greenNMSE, out double blueNMSE);

        /// <summary>
        /// This reads one cabinet's CabinetUniformityInfo by name.
        /// </summary>
        CabinetDBOperateResType GetAsknewModInfo(string cabinetName, out CabinetUniformityInfo cabinetUniformity);

        /// <summary>
        /// 写箱体状态（MainForm记录箱体的状态）
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="state"></param>
        CabinetDBOperateResType WriteCabinetState(string cabinetName, int state);

        /// <summary>
        /// 读记录箱体状态（MainForm记录箱体的状态）
        /// </summary>
        /// <param name="cabinetState"></param>
        CabinetDBOperateResType ReadAllCabinetState(out Dictionary<string, int> dicCabientState);

        /// <summary>
        /// 写箱体的信息（Cab_Info表）数据有无修正，是否使用公有信息
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="cabinetAreaInfo"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetAreaInfo(string cabinetName, CabinetAreaInfo cabinetAreaInfo);

        /// <summary>
        /// 读箱体信息（Cab_Info表）数据有无修正，是否使用公有信息
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="cabinetAreaInfo"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabinetAreaInfo(string cabinetName, out CabinetAreaInfo cabinetAreaInfo);

        /// <summary>
        /// 写箱体计数值
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="avgLum"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        CabinetDBOperateResType WriteCabinetAskew(CabinetAskewInfo cabinetAskewInfo);

        /// <summary>
        /// 读箱体计数值
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="avgLum"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        CabinetDBOperateResType ReadCabinetAskew(string cabinetName, out CabinetAskewInfo cabinetAskewInfo);

        /// 执行一个Sql返回一个Int

        int ExecuteSql(string sql);

        /// <summary>
        /// 写箱体测量比例
        /// </summary>
        CabinetDBOperateResType WriteCabinetMeasureRatio(string cabinetName, double redRatio, double greenRatio, double blueRatio);

        /// <summary>
        /// 读箱体测量比例
        /// </summary>
        CabinetDBOperateResType ReadCabinetMeasureRatio(string cabinetName, out double redRatio, out double greenRatio, out double blueRatio);

        /// <summary>
        /// 读取所有分辨率信息
        /// </summary>
        CabinetDBOperateResType ReadAllResolution(out List<ResolutionInfo> resolutionInfo);

        /// <summary>
        /// 删除箱体系数
        /// </summary>
        CabinetDBOperateResType DeleteCabinetCoef(string cabinetName);

        /// <summary>
        /// 写屏幕信息
        /// </summary>
        CabinetDBOperateResType WriteScreenInfo(string description, int cabinetNumber, int pixelRow, int pixelCol, IsFull isFull);

        /// <summary>
        /// 获取单个箱体的分辨率
        /// </summary>
        CabinetDBOperateResType GetOneCabinetResolution(string cabinetName, out int row, out int col);

        /// <summary>
        /// 获取指定分辨率的箱体名
        /// </summary>
        CabinetDBOperateResType GetResolutionCabName(int row, int col, out List<string> cabinetName);

        /// <summary>
        /// 获取所有箱体名
        /// </summary>
        CabinetDBOperateResType GetAllCabinetName(out List<string> cabinetName);

        /// <summary>
        /// 获取报告信息
        /// </summary>
        CabinetDBOperateResType GetReportInfo();

        /// <summary>
        /// 根据箱体名获取校正时间
        /// </summary>
        CabinetDBOperateResType GetCorrectTimeByName(string cabinetName, out DateTime correctTime);

        /// <summary>
        /// The result comes back through the out flag. The return value only reports whether the
        /// query succeeded.
        /// </summary>
        CabinetDBOperateResType JudgeIsByCabinet(out bool isByCabinet);

        /// <summary>
        /// The result comes back through the out flag. The return value only reports whether the
        /// query succeeded.
        /// </summary>
        CabinetDBOperateResType JudgeIsOneTarget(out bool isOneTarget);

        /// <summary>
        /// This tells whether the named cabinet's edge values are the public ones. It mirrors the
        /// isPublic split used by the edge write and read methods.
        /// </summary>
        CabinetDBOperateResType JudgeCabinetEdgeIsPublic(string cabinetName, out bool isUsePublic);

        /// <summary>
        /// This stores a GUID string against a cabinet name. The GUID is passed as text, not as
        /// System.Guid.
        /// </summary>
        CabinetDBOperateResType WriteCabinetGuid(string cabinetName, string cabinetGuid);

        /// <summary>
        /// This is the write counterpart of ReadXYZRatio.
        /// </summary>
        CabinetDBOperateResType WriteXYZRatio(string cabinetName, float[] xyzRatio);

        /// <summary>
        /// This is the read counterpart of WriteXYZRatio for the same cabinet name.
        /// </summary>
        CabinetDBOperateResType ReadXYZRatio(string cabinetName, out float[] xyzRatio);

        /// <summary>
        /// This takes no cabinet name, so it returns one cabinet's ratios without the caller
        /// choosing which.
        /// </summary>
        CabinetDBOperateResType ReadFirstXYZRatio(out float[] xyzRatio);

        /// <summary>
        /// This returns edge values keyed by string for the given cabinets and the given pixel
        /// columns and rows.
        /// </summary>
        CabinetDBOperateResType GetEdgeCoefByCabinetNames(string[] cabinetNames, int pixelCols, int pixelRows, out Dictionary<string, EdgeCoeValue> avgEdge);

        /// <summary>
        /// 修改数据库密码
        /// </summary>
        CabinetDBOperateResType UpdatePwd(string DatabasePath, string Password);

        /// <summary>
        /// 判断表是否存在
        /// </summary>
        bool CheckTableIsHas(string strTableName);

        /// <summary>
        /// 判断指定箱体、指定坐标下的系数是否全部存在
        /// </summary>
        bool CheckCoefIsFull(string cabinetName, int startCol, int startRow, int endCol, int endRow);

        /// <summary>
        /// 修改箱体名
        /// </summary>
        CabinetDBOperateResType ModifyCabinetName(string originalCabinetName, string targetCabinetName);

        /// <summary>
        /// This opens by path and password only. Unlike LoadDatabase, it returns no description or
        /// size.
        /// </summary>
        CabinetDBOperateResType Initialize(string DatabasePath, string passWord);

        /// <summary>
        /// The bool-returning members below report success as true and give no error code. Use the
        /// CabinetDBOperateResType methods when the cause of a failure matters.
        /// </summary>
        bool cabinetReadNum(out int Num, out List<CainetCorrectInfo> cabinerInfo);

        /// <summary>
        /// This returns every distinct pixel resolution in the cabinet database.
        /// </summary>
        bool cabinetReadPixelResolution(out List<PixelResolution> resolution);

        /// <summary>
        /// Num is passed in as the expected count of cabinet names for the given resolution.
        /// </summary>
        bool cabinetReadNames(long PixelCols, long PixelRows, int Num, out string[] CabinetNames);

        /// <summary>
        /// This returns the cabinet count and the total pixel size through out parameters only.
        /// </summary>
        bool cabinetLoad(out long CabinetNum, out long totalPixelCols, out long totalPixelRows);

        /// <summary>
        /// Coefficients here are uint, unlike the ushort arrays taken by WriteCoefficients.
        /// </summary>
        bool fullscreenWriteCoefficients(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, uint[] Coefficients);

        /// <summary>
        /// This is the per-cabinet counterpart of fullscreenWriteCoefficients and also uses uint
        /// coefficients.
        /// </summary>
        bool cabinetWriteCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, uint[] Coefficients);

        /// <summary>
        /// This returns the rectangle's coefficients as uint.
        /// </summary>
        bool fullscreenReadCoefficients(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, out uint[] Coefficients);

        /// <summary>
        /// This is the per-cabinet counterpart of fullscreenReadCoefficients.
        /// </summary>
        bool cabinetReadCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, out uint[] Coefficients);

        /// <summary>
        /// This selects a cabinet by name. True means it was selected.
        /// </summary>
        bool cabinetSelect(string CabinetName);

        /// <summary>
        /// This reads the whole-screen description and size.
        /// </summary>
        bool ScreenScreenInfoRead(out string Description, out long PixelCols, out long PixelRows);

        /// <summary>
        /// This is the cabinet form of the screen-info read, and it adds the cabinet count Num.
        /// </summary>
        bool CabinetScreenInfoRead(out string Description, out int Num, out long PixelCols, out long PixelRows);

        /// <summary>
        /// This is the write counterpart of CabinetScreenInfoRead and takes the same four values.
        /// </summary>
        bool CabinetScreenInfoWrite(string Description, int Num, long PixelCols, long PixelRows);

        /// <summary>
        /// 写箱体位置信息
        /// </summary>
        CabinetDBOperateResType WriteCabinetLocation(string bigCabinet, int col, int row, List<string> listSmallCabinet, int colCount, int rowCount);

        /// <summary>
        /// 读箱体位置信息
        /// </summary>
        CabinetDBOperateResType ReadCabinetLocation(out Dictionary<string, List<CabinetLocationInfo>> dic);
        #endregion
    }

    /// <summary>
    /// 全屏数据库操作类
    /// </summary>
    public interface IFullScreenAccessor
    {
        /// <summary>
        /// 系数源文件填充度
        /// </summary>
        double CoefficientsFillRatio { get; }
        /// <summary>
        /// 像素位置文件填充度
        /// </summary>
        double PixelMeasureFillRatio { get; }
        /// <summary>
        /// 数据库连接是否繁忙。是，则返回真，否，则返回假
        /// </summary>
        bool IsDatabaseBusy { get; }
        /// <summary>
        /// 判断是否正在导入界面使用数据库。是则返回真，否则返回假
        /// </summary>
        bool IsLoadDataBase { get; set; }

        /// <summary>
        /// 全屏数据库关闭
        /// </summary>
        event EventHandler DatabaseCloseEvent;
        /// <summary>
        /// 读取数据库属性事件
        /// </summary>
        event GetDatabasePropertyEventHandler GetDatabasePropertyEvent;
        /// <summary>
        /// 写系数完成事件
        /// </summary>
        event WriteCompletedEventHandler WriteCoefsCompletedEvent;
        /// <summary>
        /// 读系数完成事件
        /// </summary>
        event ReadCoefsCompletedEventHandler ReadCoefsCompletedEvent;
        /// <summary>
        /// 写测量值完成事件
        /// </summary>
        event WriteCompletedEventHandler WriteMeasuresCompletedEvent;
        /// <summary>
        /// 读测量值完成事件
        /// </summary>
        event ReadMeasCompletedEventHandler ReadMeasCompletedEvent;
        /// <summary>
        /// 数据库切换事件
        /// </summary>
        event DataBaseChangeEvnetHandler DataBaseChangeEvnet;  //DataBaseChangeEvnet

        /// <summary>
        /// 创建数据库。 成功返回0，失败返回错误码
        /// </summary>
        /// <param name="DatabasePath"></param>
        /// <param name="Password"></param>
        /// <param name="Description"></param>
        /// <param name="PixelCols"></param>
        /// <param name="PixelRows"></param>
        /// <param name="DBType"></param>
        /// <returns></returns>
        DBOperationType CreatDatabase(string DatabasePath, string Password, string Description, long PixelCols, long PixelRows, AccessDatabaseType DBType);

        /// <summary>
        /// 加载数据库，成功返回0，失败返回错误码
        /// </summary>
        /// <param name="DatabasePath"></param>
        /// <param name="Password"></param>
        /// <param name="Description"></param>
        /// <param name="PixelCols"></param>
        /// <param name="PixelRows"></param>
        /// <param name="DBType"></param>
        /// <returns></returns>
        DBOperationType LoadDatabase(string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType);
        /// <summary>
        /// 加载数据库，成功返回0，失败返回错误码
        /// </summary>
        /// <param name="DatabasePath"></param>
        /// <param name="Password"></param>
        /// <param name="Description"></param>
        /// <param name="PixelCols"></param>
        /// <param name="PixelRows"></param>
        /// <param name="DBType"></param>
        /// <returns></returns>
        DBOperationType LoadDatabaseCheck(string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType);

        /// <summary>
        /// 读屏幕信息
        /// </summary>
        /// <param name="Description"></param>
        /// <param name="PixelCols"></param>
        /// <param name="PixelRows"></param>
        /// <param name="DBType"></param>
        /// <returns></returns>
        DBOperationType ReadScreenInfo(out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType);

        /// <summary>
        /// 写校正时间
        /// </summary>
        /// <param name="CorrectTime"></param>
        /// <returns></returns>
        DBOperationType WriteCorrectTime(string softwareVersion, DateTime currentTime);

        /// <summary>
        /// 读上次校正时间
        /// </summary>
        /// <param name="LastCorrectTime"></param>
        /// <returns></returns>
        DBOperationType ReadLastCorrectTime(out string softwareVersion, out DateTime currentTime);

        /// <summary>
        /// 读取数据库所有的校正时间
        /// </summary>
        /// <param name="CorrectTime"></param>
        /// <returns></returns>
        DBOperationType ReadAllCorrectTime(out string[] softwareVersion, out DateTime[] currentTime);

        /// <summary>
        /// 写系数集合。新数据库存储格式
        /// </summary>
        /// <param name="BegPixCol">开始列位置</param>
        /// <param name="BegPixRow">截止列位置</param>
        /// <param name="EndPixCol">开始行位置</param>
        /// <param name="EndPixRow">结束行位置</param>
        /// <param name="Coefficients">写入的系数数组</param>
        DBOperationType WriteCoficientEx(CoefsZoneInfo cofZoneInfo);
        /// <summary>
        /// 写系数集合。原系数库存储格式
        /// </summary>
        /// <param name="BegPixCol">开始列位置</param>
        /// <param name="BegPixRow">截止列位置</param>
        /// <param name="EndPixCol">开始行位置</param>
        /// <param name="EndPixRow">结束行位置</param>
        /// <param name="Coefficients">写入的系数数组</param>
        DBOperationType WriteCoefficients(string id, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                        , ushort[] Coefficients);

        /// <summary>
        /// 写系数集合。原系数库存储格式
        /// </summary>
        /// <param name="BegPixCol">开始列位置</param>
        /// <param name="BegPixRow">截止列位置</param>
        /// <param name="EndPixCol">开始行位置</param>
        /// <param name="EndPixRow">结束行位置</param>
        /// <param name="Coefficients">写入的系数数组</param>
        DBOperationType WriteCoefficients(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                        , ushort[] Coefficients);

        /// <summary>
        ///  字节码方式写系数，库 Correct_Coefs_Single
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="BegPixCol"></param>
        /// <param name="BegPixRow"></param>
        /// <param name="EndPixCol"></param>
        /// <param name="EndPixRow"></param>
        /// <param name="Coefficients"></param>
        /// <returns></returns>
        DBOperationType WriteAreaCoefficients(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                        , ushort[] Coefficients);

        /// <summary>
        ///  字节码方式写系数，库 Correct_Coefs_Blob
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="BegPixCol"></param>
        /// <param name="BegPixRow"></param>
        /// <param name="EndPixCol"></param>
        /// <param name="EndPixRow"></param>
        /// <param name="Coefficients"></param>
        /// <returns></returns>
        DBOperationType WriteAreaCoefficientsBlob(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                        , ushort[] Coefficients);

        /// <summary>
        /// 字节码方式读系数，库 Correct_Coefs_Blob
        /// </summary>
        /// <param name="coefszone"></param>
        /// <returns></returns>
        DBOperationType ReadAreaCoefficientsBlob(int ID, ref CoefsZoneInfo coefszone);

        /// <summary>
        /// 字节码方式读全部系数，库 Correct_Coefs_Blob
        /// </summary>
        /// <returns></returns>
        Dictionary<int, CoefsZoneInfo> ReadAllIDAreaCoef();

        ///// <summary>
        ///// 字节码方式读全部系数，库 Correct_Coefs_Blob。与read all id coef 的区别在于，这边只读取ID，不读取具体系数再提升速度
        ///// </summary>
        ///// <returns></returns>
        Dictionary<int, CoefsZoneInfo> ReadAllIDAreaCoefIDs();

        /// <summary>
        /// 删除 库 Correct_Coefs_Blob
        /// </summary>
        /// <returns></returns>
        DBOperationType DeleteAreaCoefficientsTemp();

        /// <summary>
        /// 读系数集合
        /// </summary>
        /// <param name="BegPixCol">开始列位置</param>
        /// <param name="BegPixRow">截止列位置</param>
        /// <param name="EndPixCol">开始行位置</param>
        /// <param name="EndPixRow">结束行位置</param>
        /// <param name="Coefficients">读出系数数组</param>
        DBOperationType ReadCoefficients(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                     );
        /// <summary>
        /// 读系数
        /// </summary>
        /// <param name="BegPixCol"></param>
        /// <param name="BegPixRow"></param>
        /// <param name="EndPixCol"></param>
        /// <param name="EndPixRow"></param>
        /// <param name="ReadZoneInfo"></param>
        /// <param name="EmptyPixList"></param>
        /// <returns></returns>
        DBOperationType ReadCoficientsEx(ZoneBaseInfo zoneBaseInfo, out CoefsZoneInfo ReadZoneInfo, out List<Point> EmptyPixList);
        /// <summary>
        /// 读低亮系数，结果通过 ReadCoefsCompletedEvent 返回
        /// </summary>
        DBOperationType ReadCoefficientsLowLum(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow);
        /// <summary>
        /// 数据库中是否有该类系数的表
        /// </summary>
        bool ValidateCoefTypeExist(CoefType coefType);

        /// <summary>
        ///  返回所有系数键值对
        /// </summary>
        /// <returns></returns>
        Dictionary<int, CoefsZoneInfo> ReadAllIDCoef();

        /// <summary>
        ///  删除系数
        /// </summary>
        /// <returns></returns>
        DBOperationType DeleteAllIDCoef();

        /// <summary>
        /// 写像素点集合
        /// </summary>
        /// <param name="BegPixCol">开始列位置</param>
        /// <param name="BegPixRow">截止列位置</param>
        /// <param name="EndPixCol">开始行位置</param>
        /// <param name="EndPixRow">结束行位置</param>
        /// <param name="RGBMeasures">写入的测量值数组</param>
        DBOperationType WriteMeasures(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                  , CIE_XYZ[] RGBMeasures);
        /// <summary>
        /// 读测量值集合
        /// </summary>
        /// <param name="BegPixCol">开始列位置</param>
        /// <param name="BegPixRow">截止列位置</param>
        /// <param name="EndPixCol">开始行位置</param>
        /// <param name="EndPixRow">结束行位置</param>
        DBOperationType ReadMeasures(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                 );
        /// <summary>
        /// 写目标点
        /// </summary>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <param name="WLed"></param>
        /// <param name="CorrectMode"></param>
        DBOperationType WriteTargets(CIE_XYZ RLed, CIE_XYZ GLed, CIE_XYZ BLed, CIE_XYZ WLed,
                                    CorrectModeType CorrectMode);

        /// <summary>
        /// 读目标点
        /// </summary>
        /// <param name="RLed"></param>
        /// <param name="GLed"></param>
        /// <param name="BLed"></param>
        /// <param name="WLed"></param>
        /// <param name="CorrectMode"></param>


        DBOperationType ReadTargets(out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CIE_XYZ WLed,
                                    out CorrectModeType CorrectMode);
        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="PixelCols"></param>
        /// <param name="PixelRows"></param>
        /// <param name="Description"></param>
        /// <param name="DBType"></param>
        /// <returns></returns>
        DBOperationType ModifyScreenSize(long PixelCols, long PixelRows, string Description, AccessDatabaseType DBType);
        /// <summary>
        /// 添加单个屏幕坏点
        /// </summary>
        /// <param name="DeadLedInfo"></param>
        DBOperationType AddDeadLed(DeadPixPos DeadLedInfo);
        /// <summary>
        /// 添加多个屏幕坏点
        /// </summary>
        /// <param name="DeadLedInfoList"></param>
        /// <returns></returns>
        DBOperationType AddDeadLed(List<DeadPixPos> DeadLedInfoList);
        /// <summary>
        /// 读屏幕坏点
        /// </summary>
        /// <param name="DeadLedNum"></param>
        /// <param name="DeadLedInfo"></param>
        DBOperationType ReadDeadLed(out long DeadLedNum, out DeadPixPos[] DeadLedInfo);

        /// <summary>
        /// 写最终图像的精度
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Cx_bias"></param>
        /// <param name="Cy_bias"></param>
        /// <param name="Lum_bias"></param>
        /// <param name="CorrectMode"></param>
        DBOperationType WritePixelPrecision(LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias);

        /// <summary>
        /// 读最终图像的精度
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Cx_bias"></param>
        /// <param name="Cy_bias"></param>
        /// <param name="Lum_bias"></param>
        /// <param name="CorrectMode"></param>
        DBOperationType ReadPixelPrecision(LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias);
        /// <summary>
        /// 写系数精度
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Cx_bias"></param>
        /// <param name="Cy_bias"></param>
        /// <param name="Lum_bias"></param>
        /// <param name="CorrectMode"></param>
        DBOperationType WriteCofPrecision(LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias, CorrectModeType CorrectMode);

        /// <summary>
        /// 读系数精度
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Cx_bias"></param>
        /// <param name="Cy_bias"></param>
        /// <param name="Lum_bias"></param>
        /// <param name="CorrectMode"></param>
        DBOperationType ReadCofPrecision(LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias, out CorrectModeType CorrectMode);

        /// <summary>
        /// 取消读系数
        /// </summary>
        void CancelReadCoefs();
        /// <summary>
        /// 取消写系数
        /// </summary>
        void CancelWriteCoefs();

        /// <summary>
        /// 取消读测量值
        /// </summary>
        void CancelReadMeatures();
        /// <summary>
        /// 取消写测量值
        /// </summary>
        void CancelWriteMeatures();

        /// <summary>
        ///  写软件配置到数据库,CAC存盘时使用    
        /// </summary>
        /// <param name="CfgFileNameWithoutExteion">输出文件名称</param>
        /// <param name="FileBuffer">文件数据</param>
        DBOperationType WriteConfigFile(string CfgFileNameWithoutExteion, byte[] FileBuffer);
        /// <summary>
        ///  读软件配置到文件
        /// </summary>
        /// <param name="CfgFileNameWithoutExteion">输出文件名称</param>
        /// <param name="FileBuffer">文件数据</param>
        DBOperationType ReadConfigFile(string CfgFileNameWithoutExteion, out byte[] FileBuffer);
        /// <summary>
        /// 视角修正宽高比数据写入数据库
        /// 创建一张新表存储当前子区域视角修正宽高比数据
        /// </summary>
        /// <param name="subAreaID"></param>
        /// <returns></returns>
        DBOperationType WriteVisualAngleUintRatio(string subAreaID, int uintCol, int uintRow);

        /// <summary>
        /// 依据subAreaID读取宽高比数据
        /// </summary>
        /// <param name="databasePath"></param>
        /// <param name="passWord"></param>
        /// <param name="subAreaID"></param>
        /// <param name="uintCol"></param>
        /// <param name="uintRow"></param>
        /// <returns></returns>
        DBOperationType GetVisualAngleUintRatioBySubAreaID(string databasePath, string passWord, string subAreaID, out int uintCol, out int uintRow);

        /// <summary>
        /// 依据subAreaID读取宽高比数据
        /// </summary>
        /// <param name="subAreaID"></param>
        /// <param name="uintCol"></param>
        /// <param name="uintRow"></param>
        /// <returns></returns>
        DBOperationType GetVisualAngleUintRatioBySubAreaID(string subAreaID, out int uintCol, out int uintRow);

        /// <summary>
        /// 依据subAreaID和Color删除角度-亮度信息
        /// </summary>
        /// <param name="subAreaID"></param>
        /// <returns></returns>
        DBOperationType DeleteAllVisualAngleBySubAreaID(string subAreaID, string ledColor);

        /// <summary>
        /// 删除一个数据库中所有的角度--亮度数据
        /// </summary>
        /// <returns></returns>
        DBOperationType DeleteAllVisualAngle();

        /// <summary>
        /// 删除一个数据库中所有的RGB角度--亮度数据
        /// </summary>
        /// <returns></returns>
        DBOperationType DeleteAllVisualAngleRGBAndSubPositon();

        /// <summary>
        /// This writes one VisualAngleLumInfo through the open database.
        /// </summary>
        DBOperationType WriteVisualAngleInfo(VisualAngleLumInfo vali);
        /// <summary>
        /// This is the variant that writes the RGB brightness part of the same VisualAngleLumInfo.
        /// </summary>
        DBOperationType WriteVisualAngleInfoRGBLum(VisualAngleLumInfo vali);
        /// <summary>
        /// This overload takes its own path and password instead of using the open connection, like
        /// the other visual-angle methods with those parameters.
        /// </summary>
        DBOperationType WriteVisualAngleInfo(string databasePath, string passWord, VisualAngleLumInfo vali);

        /// <summary>
        /// 依据subAreaID和颜色读取该块屏内的角度-亮度系数的起始坐标
        /// </summary>
        /// <param name="databasePath"></param>
        /// <param name="passWord"></param>
        /// <param name="subAreaID"></param>
        /// <param name="startCol"></param>
        /// <param name="startRow"></param>
        /// <returns></returns>
        DBOperationType GetVisualAngleStartColAndRowBySubAreaID(string databasePath, string passWord, string subAreaID, string ledColor, out int startCol, out int startRow);

        /// <summary>
        /// 依据subAreaID和颜色读取该块屏内的角度-亮度系数的起始坐标
        /// </summary>
        /// <param name="subAreaID"></param>
        /// <param name="startCol"></param>
        /// <param name="startRow"></param>
        /// <returns></returns>
        DBOperationType GetVisualAngleStartColAndRowBySubAreaID(string subAreaID, string ledColor, out int startCol, out int startRow);

        /// <summary>
        /// 依据subAreaID读取该块屏内的RGB角度-亮度信息
        /// </summary>
        /// <param name="subAreaID"></param>
        /// <param name="valiList"></param>
        /// <returns></returns>
        DBOperationType GetAllColorLumBySubAreaID(string subAreaID, out List<VisualAngleLumInfo> valiList);

        /// <summary>
        /// 依据subAreaID读取该块屏内的RGB亮度对应的相对坐标
        /// </summary>
        /// <param name="subAreaID"></param>
        /// <param name="valiList"></param>
        /// <returns></returns>
        DBOperationType GetAllColorSubPositionBySubAreaID(string subAreaID, out List<VisualAngleLumInfo> valiList);

        /// <summary>
        ///  亮色度单点矫正方式写系数，Correct_Coefs,最终图像BLOB存储
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="BegPixCol"></param>
        /// <param name="BegPixRow"></param>
        /// <param name="EndPixCol"></param>
        /// <param name="EndPixRow"></param>
        /// <param name="Coefficients"></param>
        /// <returns></returns>
        DBOperationType WriteByteCoef(ushort[] coef);
        /// <summary>
        /// 字节码方式读系数，Correct_Coefs,最终图像BLOB存储
        /// </summary>
        /// <param name="coefszone"></param>
        /// <returns></returns>
        DBOperationType ReadByteCoef(out ushort[] coef);

        /// <summary>
        /// 判断指定坐标下的系数是否全部存在
        /// </summary>
        /// <param name="startCol"></param>
        /// <param name="startRow"></param>
        /// <param name="endCol"></param>
        /// <param name="endRow"></param>
        /// <returns></returns>
        bool CheckCoefIsFull(int startCol, int startRow, int endCol, int endRow);

        /// <summary>
        /// 关闭数据库
        /// </summary>
        void CloseDatabase();

        /// <summary>
        /// 压缩Access数据库
        /// </summary>
        /// <returns></returns>
        bool CompactAccessDB();

        /// <summary>
        /// This stores a float gap-area array for an ID over the given pixel rectangle.
        /// </summary>
        DBOperationType WriteGapArea(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow
                                        , float[] GapArea);

        /// <summary>
        /// GapArea is passed by ref, so the caller's array variable may be replaced by the one read
        /// from the database.
        /// </summary>
        DBOperationType ReadGapArea(int ID, ref float[] GapArea);

        /// <summary>
        /// This returns every stored gap area. Keys are strings, while the per-ID methods take an
        /// int ID.
        /// </summary>
        DBOperationType ReadAllIDGapArea(out Dictionary<string, GapAreaZoneInfo> allGapAreas);
    }

    /// <summary>
    /// 数据库转换接口   2018-6-1
    /// </summary>
    public interface IDatabaseConvert
    {
        /// <summary>
        /// In this overload the list is an input parameter, not out. Any tables it reports must be
        /// added to a list the caller has already created.
        /// </summary>
        bool CheckAccessIsSame(string accessFilePath1, string accessFilePath2, List<AccessTable> notExistTableList);

        /// <summary>
        /// This overload takes a password for each file and creates notExistTableList itself.
        /// </summary>
        bool CheckAccessIsSame(string accessFilePath1, string accessFilePath2, string strPassWord1, string strPassWord2, out List<AccessTable> notExistTableList);

        /// <summary>
        /// This converts the first file's data into the second file using the given table list.
        /// Each file has its own password.
        /// </summary>
        bool ConvertAccess(string accessFilePath1, string accessFilePath2, string strPassWord, string strPassWord2,List<AccessTable> list);

        /// <summary>
        /// 创建主键
        /// </summary>
        /// <param name="primaryKey">创建主键的表名及字段名</param>
        /// <param name="accessFilePath">数据库路径</param>
        /// <param name="passWord">数据库访问密码</param>
        /// <returns></returns>
        bool CreatePrimaryKey(Dictionary<string, string> primaryKey, string accessFilePath, string passWord);
    }
}
