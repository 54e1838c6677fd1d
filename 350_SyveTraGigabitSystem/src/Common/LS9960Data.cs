/*
 * Holds one parameter set for an LS9960 controller: five byte blocks, a byte table, a 32-byte
 * array, a list of doubles and many integer, double, float and bool settings, each behind a plain
 * get/set property. CopyTo writes every field of this object into another LS9960Data. It copies
 * array and list contents into the target's own storage instead of sharing references, so later
 * edits to one object do not reach the other. Clone builds a fresh instance with default-sized
 * arrays and fills it through CopyTo. Because the array copies fill the target's existing buffers,
 * the buffer lengths on both sides must fit, or Array.Copy throws.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LS9960亮度校正协议数据
    /// </summary>
    [Serializable]
    public class LS9960Data:ICloneable, ICopy
    {

        #region 私有变量定义
        /// <summary>
        /// These are the byte sizes every new instance allocates: 2048 for each of the five data
        /// blocks and 512 for the table. They are mutable statics, so a change is shared by all
        /// instances but only resizes arrays created afterwards; existing buffers keep their old
        /// length.
        /// </summary>
        private static int DataLength = 2048;
        private static int GamaDataLength = 512;
        /// <summary>
        /// Each instance starts with its own zero-filled buffer. CopyTo writes into these buffers
        /// in place rather than swapping references, so after a copy the target still owns separate
        /// arrays.
        /// </summary>
        private byte[] _pmData = new byte[LS9960Data.DataLength];
        private byte[] _dmFirstData = new byte[LS9960Data.DataLength];
        private byte[] _dmSecondData = new byte[LS9960Data.DataLength];
        private byte[] _dmThridData = new byte[LS9960Data.DataLength];
        private byte[] _wspData = new byte[LS9960Data.DataLength];

        /// <summary>
        /// The non-zero initialisers here and below (60, 100, 1, 10, 10, 1, 2.8, 2) are the
        /// starting values of a new instance. CopyTo overwrites every one of them, so a clone
        /// carries the source's values, not these defaults.
        /// </summary>
        private int _friedFreuquance = 60;
        private int _scanType;
        private int _clkAndPhaseClock = 100;
        private int _maxFreshRate;
        private int _minFreshRate;
        private int _minGamaValue;
        private int _maxGamaValue;
        /// <summary>
        /// The table is 512 bytes by default. CopyTo copies as many bytes as the target's table
        /// holds, so the source table must be at least that long.
        /// </summary>
        private byte[] _gameTable = new byte[LS9960Data.GamaDataLength];
        private int _contrastValue;
        private double _birghtEfficty;
        private int _connnectUnitCount = 1;
        private int _unitIcCount;
        /// <summary>
        /// This starts as an empty string rather than null, so a new instance can be read without a
        /// null check.
        /// </summary>
        private string _iCNumberOrder = string.Empty;
        private int _redJump;
        private int _greenJump;
        private int _blueJump;
        private int _redCurrentValue;
        private int _greenCurrentValue;
        private int _blueCurrentValue;
        private int _clokPhase;
        private int _rowElimination = 10;
        private int _colElimination = 10;
        /// <summary>
        /// Starts empty. CopyTo gives the target a new list holding the same items.
        /// </summary>
        private List<double> _shiftClockList = new List<double>();
        private double _shiftClock;
        /// <summary>
        /// This is a fixed 32-byte buffer. CopyTo skips it when the source's reference is null;
        /// otherwise the target's buffer must be at least as long as the source's.
        /// </summary>
        private byte[] _scanLineArray = new byte[32];
        private bool _isSelfMode;
        private int _MoudleWeidth;
        private int _moudleHeight;
        private int _brightMaxValue;
        private int _rgbSQ;
        private int _redColPhase;
        private int _greenColPhase;
        private int _blueColPhase;
        private int _ConpensationValue;
        private int _scanNum;
        private int _gammaStepupLength = 1;
        private float _gammaModulus = 2.8f;
        private int _rgbSeq;
        private int _FirstDarkertoeliminateR;
        private int _FirstDarkertoeliminateG;
        private int _FirstDarkertoeliminateB;
        private int _vol_blkl;
        private int _mode_blkl;
        private int _minPulseR;
        private int _minPulseG;
        private int _minPulseB;
        private int _blkIC;
        private int _colBankingMode;
        private int _pllMode;
        private int _nVersion;
        private int _tableMode = 2;
        private int _cutTime;
        private int _lowPower;
        private int _preVoltageRed;
        private int _preVoltageGreen;
        private int _preVoltageBlue;
        private int _pre96Port;

        #endregion
        #region 公共属性

        /// <summary>
        /// The setter stores the caller's array as is, with no copy or length check, so the caller
        /// and this object then share it. A later CopyTo needs each target block to be at least as
        /// long as the matching source block.
        /// </summary>
        public byte[] PmData
        {
            get { return this._pmData; }
            set { this._pmData = value; }
        }

        public byte[] DmFirstData
        {
            get { return this._dmFirstData; }
            set { this._dmFirstData = value; }
        }

        public byte[] DmSecondData
        {
            get { return this._dmSecondData; }
            set { this._dmSecondData = value; }
        }
        public byte[] DmThridData
        {
            get { return this._dmThridData; }
            set { this._dmThridData = value; }
        }
        public byte[] WspData
        {
            get { return this._wspData; }
            set { this._wspData = value; }
        }


        public int FriedFreuquance
        {
            get { return _friedFreuquance; }
            set { _friedFreuquance = value; }
        }

        public int ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        public int ClkAndPhaseClock
        {
            get { return _clkAndPhaseClock; }
            set { _clkAndPhaseClock = value; }
        }


        public int MaxFreshRate
        {
            get { return _maxFreshRate; }
            set { _maxFreshRate = value; }
        }

        public int MinFreshRate
        {
            get { return _minFreshRate; }
            set { _minFreshRate = value; }
        }

        public int MinGamaValue
        {
            get { return _minGamaValue; }
            set { _minGamaValue = value; }
        }

        public int MaxGamaValue
        {
            get { return _maxGamaValue; }
            set { _maxGamaValue = value; }
        }

        /// <summary>
        /// The setter can install a table of any length. CopyTo takes its count from the target's
        /// table: a 256-byte source copied into a target holding 512 bytes throws
        /// ArgumentException.
        /// </summary>
        public byte[] GameTable
        {
            get { return _gameTable; }
            set { _gameTable = value; }
        }

        public int ContrastValue
        {
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }

        public double BirghtEfficty
        {
            get { return _birghtEfficty; }
            set { _birghtEfficty = value; }
        }

        public int ConnnectUnitCount
        {
            get { return _connnectUnitCount; }
            set { _connnectUnitCount = value; }
        }

        public int UnitIcCount
        {
            get { return _unitIcCount; }
            set { _unitIcCount = value; }
        }

        /// <summary>
        /// The value is an immutable string, so replacing it here never changes another object that
        /// holds the old value.
        /// </summary>
        public string ICNumberOrder
        {
            get { return _iCNumberOrder; }
            set { _iCNumberOrder = value; }
        }


        public int RedJump
        {
            get { return _redJump; }
            set { _redJump = value; }
        }

        public int GreenJump
        {
            get { return _greenJump; }
            set { _greenJump = value; }
        }

        public int BlueJump
        {
            get { return _blueJump; }
            set { _blueJump = value; }
        }

        public int RedCurrentValue
        {
            get { return _redCurrentValue; }
            set { _redCurrentValue = value; }
        }

        public int GreenCurrentValue
        {
            get { return _greenCurrentValue; }
            set { _greenCurrentValue = value; }
        }

        public int BlueCurrentValue
        {
            get { return _blueCurrentValue; }
            set { _blueCurrentValue = value; }
        }

        public int ClokPhase
        {
            get { return _clokPhase; }
            set { _clokPhase = value; }
        }

        public int RowElimination
        {
            get { return _rowElimination; }
            set { _rowElimination = value; }
        }

        public int ColElimination
        {
            get { return _colElimination; }
            set { _colElimination = value; }
        }


        /// <summary>
        /// The setter keeps the caller's list reference, so outside changes to that list show up
        /// here. Only CopyTo and Clone produce a separate list.
        /// </summary>
        public List<double> ShiftClockList
        {
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }


        public double ShiftClock
        {
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }



        /// <summary>
        /// The setter allows any length or null. A null source is skipped by CopyTo, while a longer
        /// source array than the target's makes the copy throw.
        /// </summary>
        public byte[] ScanLineArray
        {
            get { return _scanLineArray; }
            set { _scanLineArray = value; }
        }


        public bool IsSelfMode
        {
            get { return _isSelfMode; }
            set { _isSelfMode = value; }
        }


        public int MoudleWeidth
        {
            get { return _MoudleWeidth; }
            set { _MoudleWeidth = value; }
        }

        public int MoudleHeight
        {
            get { return _moudleHeight; }
            set { _moudleHeight = value; }
        }


        public int BrightMaxValue
        {
            get { return _brightMaxValue; }
            set { _brightMaxValue = value; }
        }


        public int RGBSQ
        {
            get { return _rgbSQ; }
            set { _rgbSQ = value; }
        }


        public int RedColPhase
        {
            get { return _redColPhase; }
            set { _redColPhase = value; }
        }


        public int GreenColPhase
        {
            get { return _greenColPhase; }
            set { _greenColPhase = value; }
        }


        public int BlueColPhase
        {
            get { return _blueColPhase; }
            set { _blueColPhase = value; }
        }


        public int ConpensationValue
        {
            get { return _ConpensationValue; }
            set { _ConpensationValue = value; }
        }


        public int ScanNum
        {
            get { return _scanNum; }
            set { _scanNum = value; }
        }

        public int GammaStepupLength
        {
            get { return _gammaStepupLength; }
            set { _gammaStepupLength = value; }
        }

        public float GammaModulus
        {
            get { return _gammaModulus; }
            set { _gammaModulus = value; }
        }

        public int RgbSeq
        {
            get { return _rgbSeq; }
            set { _rgbSeq = value; }
        }

        public int FirstDarkertoeliminateR
        {
            get { return _FirstDarkertoeliminateR; }
            set { _FirstDarkertoeliminateR = value; }
        }

        public int FirstDarkertoeliminateG
        {
            get { return _FirstDarkertoeliminateG; }
            set { _FirstDarkertoeliminateG = value; }
        }


        public int FirstDarkertoeliminateB
        {
            get { return _FirstDarkertoeliminateB; }
            set { _FirstDarkertoeliminateB = value; }
        }

        public int Vol_blkl
        {
            get { return _vol_blkl; }
            set { _vol_blkl = value; }
        }

        public int Mode_blkl
        {
            get { return _mode_blkl; }
            set { _mode_blkl = value; }
        }

        public int MinPulseR
        {
            get { return _minPulseR; }
            set { _minPulseR = value; }
        }

        public int MinPulseG
        {
            get { return _minPulseG; }
            set { _minPulseG = value; }
        }

        public int MinPulseB
        {
            get { return _minPulseB; }
            set { _minPulseB = value; }
        }
        
        public int BlkIC
        {
            get { return _blkIC; }
            set { _blkIC = value; }
        }
        public int ColBankingMode
        {
            get { return _colBankingMode; }
            set { _colBankingMode = value; }
        }
        public int PllMode
        {
            get { return _pllMode; }
            set { _pllMode = value; }
        }
        public int NVersion
        {
            get { return _nVersion; }
            set { _nVersion = value; }
        }

        public int TableMode
        {
            get { return _tableMode; }
            set { _tableMode = value; }
        }

        public int CutTime
        {
            get { return _cutTime; }
            set { _cutTime = value; }
        }

        public int LowPower
        {
            get { return _lowPower; }
            set { _lowPower = value; }
        }

        public int PreVoltageRed
        {
            get { return _preVoltageRed; }
            set { _preVoltageRed = value; }
        }

        public int PreVoltageGreen
        {
            get { return _preVoltageGreen; }
            set { _preVoltageGreen = value; }
        }

        public int PreVoltageBlue
        {
            get { return _preVoltageBlue; }
            set { _preVoltageBlue = value; }
        }

        public int Pre96Port
        {
            get { return _pre96Port; }
            set { _pre96Port = value; }
        }

        #endregion
        #region 实现ICopy接口
        /// <summary>
        /// Returns false and leaves the target untouched when obj is null or not an LS9960Data;
        /// otherwise it writes every field and returns true. Fields are written in order with no
        /// rollback. If an Array.Copy throws partway, for example on a null block or a length
        /// mismatch, the fields already assigned stay changed in the target.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The is test also accepts types derived from LS9960Data. For those, only the fields
            // declared in this class are copied.
            if (!(obj is LS9960Data))
            {
                return false;
            }

            LS9960Data data1 = (LS9960Data)obj;

            // Each of the five copies uses the source block's length as the count, so the target
            // block must be at least that long. For example, a 2048-byte source into a 1024-byte
            // target throws ArgumentException, while a shorter source leaves the target's trailing
            // bytes unchanged.
            Array.Copy(this.PmData, data1.PmData, this.PmData.Length);
            Array.Copy(this.DmFirstData, data1.DmFirstData, this.DmFirstData.Length);
            Array.Copy(this.DmSecondData, data1.DmSecondData, this.DmSecondData.Length);
            Array.Copy(this.DmThridData, data1.DmThridData, this.DmThridData.Length);
            Array.Copy(this.WspData, data1.WspData, this.WspData.Length);

            // Scalar fields are assigned one by one through their properties. Any field added to
            // the class must be added to this list too, or copies and clones will keep the new
            // instance's default for it.
            data1.BirghtEfficty = this.BirghtEfficty;
            data1.BlueCurrentValue = this.BlueCurrentValue;
            data1.BlueJump = this.BlueJump;
            data1.ClkAndPhaseClock = this.ClkAndPhaseClock;
            data1.ClokPhase = this.ClokPhase;
            data1.ColElimination = this.ColElimination;
            data1.ConnnectUnitCount = this.ConnnectUnitCount;
            data1.ContrastValue = this.ContrastValue;

            // This overload takes its count from the target's table rather than the source's,
            // unlike the block copies above. The source table therefore has to be at least as long
            // as the target's, and any extra source bytes are not copied.
            Array.Copy(this.GameTable, 0, data1.GameTable, 0, data1.GameTable.Length);

            data1.GreenCurrentValue = this.GreenCurrentValue;
            data1.GreenJump = this.GreenJump;
            // Strings cannot be changed in place, so sharing this reference does not tie the two
            // objects together.
            data1.ICNumberOrder = this.ICNumberOrder;
            data1.MaxFreshRate = this.MaxFreshRate;
            data1.MaxGamaValue = this.MaxGamaValue;
            data1.MinFreshRate = this.MinFreshRate;
            data1.MinGamaValue = this.MinGamaValue;
            data1.RedCurrentValue = this.RedCurrentValue;
            data1.RedJump = this.RedJump;
            data1.RowElimination = this.RowElimination;
            data1.ScanType = this.ScanType;
            data1.UnitIcCount = this.UnitIcCount;
            // The list is copied into a new one, so after CopyTo or Clone adding or removing a
            // shift clock on either object does not show up in the other.
            data1.ShiftClockList = this.ShiftClockList == null ? null : new List<double>(this.ShiftClockList);

            data1.ShiftClock = this.ShiftClock;

            data1.RedColPhase = this.RedColPhase;
            data1.GreenColPhase = this.GreenColPhase;
            data1.BlueColPhase = this.BlueColPhase;

            data1.RGBSQ = this.RGBSQ;
            data1.BrightMaxValue = this.BrightMaxValue;
            data1.ConpensationValue = this.ConpensationValue;

            // With a null source the target's scan-line bytes stay as they were, and that is not
            // an error. The five blocks and the table have no such check, so a null there throws
            // instead.
            if ( this.ScanLineArray!= null)
                Array.Copy(this.ScanLineArray, data1.ScanLineArray, this.ScanLineArray.Length);

            data1.IsSelfMode = this.IsSelfMode;

            // Height and width are copied in the reverse order of their field declarations. The
            // order has no effect, because these setters only store the value.
            data1.MoudleHeight = this.MoudleHeight;
            data1.MoudleWeidth = this.MoudleWeidth;
            data1.ScanNum = this.ScanNum;

            data1.GammaStepupLength = this.GammaStepupLength;
            data1.GammaModulus = this.GammaModulus;

            data1.RgbSeq = this.RgbSeq;

            data1.FirstDarkertoeliminateR = this.FirstDarkertoeliminateR;
            data1.FirstDarkertoeliminateG = this.FirstDarkertoeliminateG;
            data1.FirstDarkertoeliminateB = this.FirstDarkertoeliminateB;
            data1.Vol_blkl = this.Vol_blkl;
            data1.Mode_blkl = this.Mode_blkl;
            data1.MinPulseR = this.MinPulseR;
            data1.MinPulseG = this.MinPulseG;
            data1.MinPulseB = this.MinPulseB;

            data1.BlkIC = this.BlkIC;
            data1.ColBankingMode = this.ColBankingMode;
            data1.PllMode = this.PllMode;
            data1.NVersion = this.NVersion;

            data1.TableMode = this.TableMode;
            // This value was declared first but is copied near the end. Every declared field is
            // covered somewhere in this method, whatever its position.
            data1.FriedFreuquance = this.FriedFreuquance;
            data1.CutTime = this.CutTime;
            data1.LowPower = this.LowPower;
            data1.PreVoltageRed = this.PreVoltageRed;
            data1.PreVoltageGreen = this.PreVoltageGreen;
            data1.PreVoltageBlue = this.PreVoltageBlue;

            // Reaching here means every array copy succeeded, so the target now mirrors this
            // object field for field.
            data1.Pre96Port = this.Pre96Port;

            return true;
        }

        /// <summary>
        /// Returns a separate LS9960Data, typed as object, whose arrays and shift-clock list are
        /// distinct from this instance's.
        /// </summary>
        public object Clone()
        {
            // The fresh instance gets arrays of the current default sizes for CopyTo to fill.
            // Cloning therefore works only while this object's blocks and scan-line array are no
            // longer than those defaults and its table is at least as long as the default table.
            LS9960Data data1 = new LS9960Data();
            // CopyTo returns false only for a null target or one that is not an LS9960Data, so
            // with this fresh instance the null branch is not reached. A length or null problem
            // surfaces as an exception from Array.Copy rather than as a null result.
            if (this.CopyTo(data1))
            {
                return data1;
            }
            else
                return null;
        }
        #endregion

    }
}
