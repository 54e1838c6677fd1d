/*
 * Event-argument classes carry the outcome of database operations to listeners, along with plain
 * zone descriptors that those events refer to. Property and change notifications carry a database
 * name and a fill ratio. Write and read completions pair a DBOperationType result with the
 * affected zone, and read completions also carry a list of pixel points. Zones are pixel
 * rectangles (start/end row and column plus an area ID), extended to carry either a UInt16
 * coefficient array or CIE_XYZ measures with a cabinet name. Write and read arguments are fixed
 * once constructed, while property and change arguments expose setters.
 */
using System;
using System.Collections.Generic;

namespace Nova.Database
{
    /// <summary>
    /// 数据库访问状态变更事件参数
    /// </summary>
    public class DatabasePropertyEventArgs : EventArgs
    {
        #region 私有字段定义

        /// <summary>
        /// Starts as an empty string rather than null, so DatabaseName reads "" until it is
        /// assigned.
        /// </summary>
        private string _databaseName = "";

        #endregion

        #region 公开属性
        /// <summary>
        /// Plain read/write wrapper over _fillRatio, which is 0 until set; no range is checked
        /// here.
        /// </summary>
        public double FillRatio
        {
            get { return _fillRatio; }
            set { _fillRatio = value; }
        }

        public string DatabaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; }
        }
        private double _fillRatio;
        #endregion

        #region 构造函数

        public DatabasePropertyEventArgs()
        {

        }

        #endregion
    }

    /// <summary>
    /// Both values come only from the constructor and the properties are get-only, so a handler
    /// cannot alter the reported result.
    /// </summary>
    public class WriteCompletedEventArgs : EventArgs
    {
        #region 私有变量
        private ZoneBaseInfo _writeZoneInfo;
        /// <summary>
        /// The DB_OTHERS initializer is always replaced, because the only constructor assigns Res.
        /// </summary>
        private DBOperationType _res = DBOperationType.DB_OTHERS;
        #endregion

        #region 构造函数
        public WriteCompletedEventArgs(DBOperationType Res, ZoneBaseInfo ZoneInfo)
        {
            _res = Res;

            // The zone is stored by reference, so the handler sees the same ZoneBaseInfo object
            // the caller passed, including any later changes made to it.
            _writeZoneInfo = ZoneInfo;
        }
        #endregion

        #region 公开属性
        public DBOperationType WriteRes
        {
            get { return _res; }
        }
        public ZoneBaseInfo WriteZoneInfo
        {
            get { return _writeZoneInfo; }
        }
        #endregion
    }

    public class ReadCoefsCompletedEventArgs : EventArgs
    {
        #region 私有字段
        private CoefsZoneInfo _readZone;
        private DBOperationType _res = DBOperationType.DB_OTHERS;
        /// <summary>
        /// The empty-list initializer is always overwritten by the constructor argument; if null is
        /// passed, ReadEmptyCoefsPixList returns null, so handlers should check before iterating.
        /// </summary>
        private List<System.Drawing.Point> _emptyCoefsPixList = new List<System.Drawing.Point>();

        #endregion

        #region 构造函数
        public ReadCoefsCompletedEventArgs(DBOperationType Res, CoefsZoneInfo ReadZoneInfo, List<System.Drawing.Point> EmptyCoefsPixList)
        {
            _res = Res;
            _readZone = ReadZoneInfo;
            // The list is kept by reference, not copied, so the caller and the handlers share one
            // list.
            _emptyCoefsPixList = EmptyCoefsPixList;
        }
        #endregion
        #region 公开属性定义
        public DBOperationType ReadCoefsRes
        {
            get { return _res; }     
        }
        public CoefsZoneInfo ReadZone
        {
            get { return _readZone; }           
        }
        public List<System.Drawing.Point> ReadEmptyCoefsPixList
        {
            get { return _emptyCoefsPixList; }
        }
        #endregion
    }

    public class ReadMeasCompletedEventArgs : EventArgs
    {
        #region 私有字段
        private MeasuresZoneInfo _readZone;
        private DBOperationType _res = DBOperationType.DB_OTHERS;
        /// <summary>
        /// As with the coefficient arguments, this initial list is discarded by the constructor,
        /// and a null argument makes ReadMeaEmptyPixList return null.
        /// </summary>
        private List<System.Drawing.Point> _emptyMeaPixList = new List<System.Drawing.Point>();

        #endregion

        #region 构造函数
        public ReadMeasCompletedEventArgs(DBOperationType Res, MeasuresZoneInfo ReadZoneInfo, List<System.Drawing.Point> EmptyMeaPixList)
        {
            _res = Res;
            _readZone = ReadZoneInfo;
            _emptyMeaPixList = EmptyMeaPixList;
        }
        #endregion
        #region 公开属性定义
        public DBOperationType ReadMeasRes
        {
            get { return _res; }
        }
        public MeasuresZoneInfo ReadZone
        {
            get { return _readZone; }
        }
        public List<System.Drawing.Point> ReadMeaEmptyPixList
        {
            get { return _emptyMeaPixList; }
        }
        #endregion
    }

    /// <summary>
    /// Unlike the write and read arguments, every value here has a setter, so a handler can change
    /// what later handlers see.
    /// </summary>
    public class DatabaseChangedEventArgs : EventArgs
    {
        #region 私有变量定义
        private bool _bRes = false;
        /// <summary>
        /// New is only a field default; both constructors assign dbChange.
        /// </summary>
        private DatabaseChangedType _dbChange = DatabaseChangedType.New;
        private string _databaseFullName = string.Empty;
        private double _fillRatio;

        #endregion

        #region 公开属性访问器
        public bool Res
        {
            get { return _bRes; }
            set { _bRes = value; }
        }

        public DatabaseChangedType DbChange
        {
            get { return _dbChange; }
            set { _dbChange = value; }
        }

        public string DatabaseFullName
        {
            get { return _databaseFullName; }
            set { _databaseFullName = value; }
        }
        public double FillRatio
        {
            get { return _fillRatio; }
            set { _fillRatio = value; }
        }
        #endregion

        #region 构造函数定义
        /// <summary>
        /// Sets all four values at once, including the database path and the result flag.
        /// </summary>
        public DatabaseChangedEventArgs(bool bRes, DatabaseChangedType dbChange, string databaseFullName, double fillRatio)
        {
            _bRes = bRes;
            _dbChange = dbChange;
            _databaseFullName = databaseFullName;
            _fillRatio = fillRatio;
        }
        /// <summary>
        /// Leaves Res at false and DatabaseFullName at string.Empty; e.g. new
        /// DatabaseChangedEventArgs(DatabaseChangedType.New, 0.5) gives Res false, DatabaseFullName
        /// "" and FillRatio 0.5.
        /// </summary>
        public DatabaseChangedEventArgs(DatabaseChangedType dbChange, double fillRatio)
        {
            _dbChange = dbChange;
            _fillRatio = fillRatio;

        }
        #endregion
    }

    /// <summary>
    /// 区域基本信息
    /// </summary>
    public class ZoneBaseInfo
    {
        /// <summary>
        /// 查找区域的ID号
        /// </summary>
        public string AreaID = "1";

        /// <summary>
        /// 要查找区域的起始像素列
        /// </summary>
        public long BegPixCol = 0;

        /// <summary>
        /// 要查找区域的起始像素行
        /// </summary>
        public long BegPixRow = 0;

        /// <summary>
        /// 要查找区域的结束像素列
        /// </summary>
        public long EndPixCol = 0;

        /// <summary>
        /// 要查找区域的结束像素行
        /// </summary>
        public long EndPixRow = 0;
    }

    /// <summary>
    /// 要读取/写入的系数区域
    /// </summary>
    public class CoefsZoneInfo : ZoneBaseInfo
    {
        /// <summary>
        /// 区域各像素对应的系数组
        /// </summary>
        public UInt16[] Coefficients;
    }

    /// <summary>
    /// 要读取/写入的测量值区域
    /// </summary>
    public class MeasuresZoneInfo : ZoneBaseInfo
    {
        /// <summary>
        /// 区域各像素对应的RGB测量值
        /// </summary>
        public CIE_XYZ[] RGBMeasures;
        /// <summary>
        /// 箱体名称（箱体数据库用）
        /// </summary>
        public string CabinetName;
    }
}
