/*
 * Derives scan-board timing values (reference count per frame, GCLK units per scan, transfer
 * counts, the Agent register, brightness efficiency) from a ScanBoardProperty and its chip
 * extension, and writes them back into that same object. The public UpdateParameters stores the
 * property, normalizes the frame rate and calls the private overload. That overload resets the
 * transfer counts, records clock cycles and field period, and picks blanking and guard times. It
 * then runs CaculateAllParameters, which reads and writes the extension's scan register, so its
 * steps must keep their order. Results live in fields that the public method copies back
 * afterwards.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICN2260ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Guard time in ms taken off the field period before every timing budget; the private
        /// UpdateParameters sets it to 0.03 when IsOpenClearBlankLine is on, else 0.1.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        /// <summary>
        /// 最大黑场时间(单位为DCLK)
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// 单双行补偿，单位us
        /// </summary>
        public static float SUBDIFF = 0.1f;
        /// <summary>
        /// Both counts are reset to 3 on every private UpdateParameters call; only _m2TranCntNum is
        /// recomputed, at the end of CaculateAllParameters.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;


        private ChipICN2260Caculator _chipCaculator = new ChipICN2260Caculator();

        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _shiftNumPerSubField;
        private int _blackingTime;

        /// <summary>
        /// 一场所有LED单元位数
        /// </summary>
        protected int _totalUnitNumPerSubField;
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 每场LED单元数
        /// </summary>
        protected int _maxLoadedPixels;
        public int MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        private float _brightEfficiency;
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }




        /// <summary>
        ///  是否有最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }       
        
        /// <summary>
        /// 最小OE(bit):暂时固定为0;
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }


        /// <summary>
        /// 1个参考电流差的Gclk数
        /// </summary>
        protected int _gclkNumPerRef;
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        /// <summary>
        /// 总Gclk数
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }
        /// <summary>
        /// 每场RefNum数
        /// </summary>
        protected int _refNumPerVs;

        /// <summary>
        /// 点亮时间（暂时按32位）
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 点亮时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }
        /// <summary>
        /// 空余位
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// 更新扫描板对象的参数。
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Must be stored first, because the private overload and CaculateAllParameters read
            // _scanBdProperty rather than their arguments.
            this._scanBdProperty = scanBdProperty;
			// Exactly 0.01 is treated as 60 Hz; any other value passes through unchanged.
			if (vsFreq == 0.01f)
            {
                vsFreq = 60;
            }
            // RefNumPerVs and GrayDepth are filled through ref; the GCLK unit cycle argument comes
            // from GCLKRate.
            this.UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)(scanBdProperty.StandardLedModuleProp.ScanType), vsFreq, scanBdProperty.BlankUnitNumPerScan,
                ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            this._shiftNumPerSubField =  this._chipCaculator.CaculateShiftUnitNum(scanBdProperty);
            scanBdProperty.PointNumberPerDriver = 40 * scanBdProperty.ICNumber;
            scanBdProperty.ShiftUnitNum = this._shiftNumPerSubField;
            scanBdProperty.IsEnableTranCntNum = true;

            scanBdProperty.TotalUnitNum = this._shiftNumPerSubField;


            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this._totalGclkUintNumPerScan;
            scanBdProperty.M1TranCntNum = this._m1TranCntNum;
            scanBdProperty.M2TranCntNum = this._m2TranCntNum;
            // Overwrites the value written through ref with the same field; the method always
            // returns true.
            scanBdProperty.RefNumPerVs = this._refNumPerVs;
            return true;
        }

        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// 更新扫描板对象的参数。
        /// </summary>
        /// <param name="dclkUnitCycle">扫描板DCLK输出周期(单位为40MHZ的采样时钟周期)</param>
        /// <param name="gclkUnitCycle">扫描板GCLK输出周期(单位为40MHZ的采样时钟周期)</param>
        /// <param name="scanCnt">扫描板扫描线数</param>
        /// <param name="_vsFreq">扫描板输出的VS频率。</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt,  float _vsFreq, int blackTime, ref int refNumPerVs, ref byte grayScale)
        {
            //m1_trans_cnt需要慢查，一般向普通芯片一种固定为3.
            this._m1TranCntNum = 3;          
            this._m2TranCntNum = 3;          
            
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle;

            this._scanCount = scanCnt;

            // vsFreq is in Hz, so the period is in ms: 60 Hz gives 16.667.
            this._fieldPeriod = 1000 / _vsFreq;


            // A single-scan module uses the fixed blanking of 5 and starts at one reference per
            // frame; CaculateAllParameters then recomputes both _refNumPerVs and refNumPerVs.
            if (this._scanCount == 1)
            {
                this._blackingTime = BLACKTIME_STATIC;
                refNumPerVs = this._refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                this._fieldWaitTime = 0.03f;
            }
            else
            {
                this._fieldWaitTime= 0.1f;
            }
            this.CaculateAllParameters(ref refNumPerVs);
            // MaxGammaValue and the gray depth use _gclkNumPerRef, which keeps the previous call's
            // value if CaculateAllParameters returned early on a zero reference count.
            this._scanBdProperty.MaxGammaValue = this._gclkNumPerRef;
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, this._gclkNumPerRef);
        }

        protected void CaculateAllParameters(ref int refNumPerVs)
        {
            int ui32LVDS;
            int ui32OE;
            int ui32GCLK;

            //获取GCLK信息
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out ui32LVDS, out ui32OE, out ui32GCLK);


            this._scanBdProperty.GclkNumPerScan = (ushort)ui32LVDS;

            // The cast throws InvalidCastException if ChipPropey is not an ICN2260 extension.
            byte subFields = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).SubFieldss;
            // scanStep is 2^N, for example N=3 gives 8.
            double scanStep = Math.Pow(2, ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).N);
 
            // A zero P or M falls back to 1, so the divisions by P below stay defined.
            int P;
            //分频系数 单色屏是3
            if (((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).P != 0)
                P = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).P;
            else
                P = 1;
            int M ;
            if (((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).M != 0)
                M = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).M;
            else
                M = 1;
            double iDclkOutPut = P * scanStep / M;
            // Integer arithmetic runs left to right: Line_len 40, P 3, M 1, DCLK cycle 4 gives
            // 40/3=13, 13*1=13, 13/4=3. A zero DCLK cycle throws DivideByZeroException.
            int iLineLen = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Line_len / P * M / _dclkUnitCycle;

            // Usable field time in us times 125, minus fixed DCLK and transfer overheads;
            // _m2TranCntNum is still the reset value 3 here. At 60 Hz, guard 0.1 and DCLK cycle 4:
            // 2,070,833 - 116 - 4 - 12 = about 2,070,701.
            float fBrighteness = Convert.ToSingle(125 * (_fieldPeriod-_fieldWaitTime) * 1000 - 29 * (_dclkUnitCycle) - (_dclkUnitCycle) - 3 * (_m2TranCntNum + 1));
            
            float fAllPointCount = ((iLineLen + _blackingTime) * _scanCount * _dclkUnitCycle);
            float fAllTransCount = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);

            // Continuing with line length 3, blanking 5 and 16 scans: points (3+5)*16*4=512,
            // transfers 4*16*2+4+4=136, so 2,070,701/648 truncates to 3195 references.
            float i32Ref = fBrighteness / (fAllPointCount + fAllTransCount);

            this._refNumPerVs = (int)i32Ref;
            this._refNumPerVs = Math.Max(0, _refNumPerVs);
            refNumPerVs = this._refNumPerVs;

            // On zero the method stops here, so pixels, Agent, GCLK counts, efficiency and the M2
            // count keep whatever the previous call left.
            if (this._refNumPerVs == 0)
            {
                return;
            }
            // 950*d*8/1000 is integer division. With d=4: 16566.7 - 30 = 16536.7, and 16536.7 /
            // 0.256 gives 64596.
            this._maxLoadedPixels  = (int)(( (_fieldPeriod - _fieldWaitTime) * 1000 - 950 * _dclkUnitCycle * 8 / 1000) / (64 * _dclkUnitCycle / 1000.0f));

            double dDclkTime = 125.0f / (_scanBdProperty.DclkUnitCycle);//单位，m
            // Same P/M scaling as iDclkOutPut.
            dDclkTime = P * 1.0 / M * dDclkTime; ;//单位us
            //适用新机的新的场频，
            //花了18个点。空读3个点，2版有空读3个点，  IC数*40+48*3    
            int iTotalPonit = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.ScanNumIC1 + ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.ScanNumIC2;//单次传输总点数
            byte btLineLen = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Line_len;
            // Field period divided by the time to shift iTotalPonit*Line_len points, minus one,
            // then capped at 127 before it goes into the Agent register.
            int agent = (int)(_fieldPeriod / (iTotalPonit * btLineLen / dDclkTime) * 1000.0f - 1);               //要刷3个场，这个是估算值
            ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Agent = (byte)(agent >= 127 ? 127 : agent);


            //总的灰度时间  一场 125.0f * (1000 / 刷新率 - 0.1)*1000，（0.1是保护时间场消隐，单位us)
            // 224个点传输的时间 224 * cDclk * 2/2  / (单双行)
            // 320个点多传 输的时间 322 * cDclk  (对Icn2260 cDclk为40时钟 单双行都是20个时钟)
            // 多出的传输时间约38.2us, 包括cDclk空读传输时间 d * 8(紧接着320点多传输时间) + 传输1次参考的两个边沿时间*(d*8)。     d * 8 + （3808 * d* 2
            // 上述时间计算结果没法落到寄存器上面，因此这边直接通过测发数计算得出
            double dLineCount = Math.Ceiling(this._scanCount / 2.0);
            // Per line pair 48 and 160 DCLK, plus 48 and 3808 DCLK once, all halved. For 16 scans
            // and d=4: dLineCount 8, (1536+5120+192+15232)/2 = 11040.
            float ferrortime = (float)((dLineCount * 48 * _dclkUnitCycle + dLineCount * 160 * _dclkUnitCycle + 48 * _dclkUnitCycle + 3808 * _dclkUnitCycle) / 2);
            // Continuing the example: (2,070,833 - (448+1280) - 11040)/32 truncates to 64314.
            this._totalGclkUintNumPerScan = (int)((125 * (_fieldPeriod-_fieldWaitTime) * 1000 - (224 * _dclkUnitCycle / 2 + 320 * _dclkUnitCycle) - ferrortime ) / ( _dclkUnitCycle * 8));

            // Non-concurrent drive divides by three, so 64314 becomes 21438.
            this._totalGclkUintNumPerScan = this._scanBdProperty.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Concurrent ? this._totalGclkUintNumPerScan : this._totalGclkUintNumPerScan / 3;

            byte btAgent = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Agent;
            // Must follow the Agent write above, since it reads the capped register value back;
            // Agent 9, 2 subfields and scanStep 8 give 10*2*8=160.
            this._gclkNumPerRef = (int)((btAgent + 1) * subFields * scanStep);
            byte btExpTimeR = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).Exp_timeR;
            byte btExpTimeG = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).Exp_timeG;
            byte btExpTimeB = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).Exp_timeB;
            byte btScanNumIC1 = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.ScanNumIC1;
            byte btScanNumIC2 = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.ScanNumIC2;


            // Recomputed without P/M, because iDclkOutPut already carries P and M.
            dDclkTime = 125.0f / (_scanBdProperty.DclkUnitCycle);//单位，m
            double dPixelTime = 1.0f / (dDclkTime * iDclkOutPut);
            int iChipScanNum = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Agent + 1;
            double dMaxPointCountPerField = subFields * scanStep;
            byte maxExpTime = Math.Max(Math.Max(btExpTimeR, btExpTimeG), btExpTimeB);
            // Longest point count per field plus the largest R/G/B exposure, times points per
            // pass, passes and pixel time, divided by the field period in us.
            this._brightEfficiency = (float)((dMaxPointCountPerField + maxExpTime) * (btScanNumIC1 + btScanNumIC2) * iChipScanNum * dPixelTime / (_fieldPeriod * 1000));


            //m2_trans通过灰度时间计算得到
            //m2_trans长度计算：transrm=（灰度时间-m2_offset-（消隐+2）*gclk_base_ck）/3-1;

            float ferrortime2 = _gclkUnitCycle + (2 + _blackingTime) * _gclkUnitCycle;
            // Uses _totalGclkUintNumPerScan after the division by 3 for non-concurrent drive.
            float fBrightness2 = ((_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _refNumPerVs * _scanCount + _gclkUnitCycle * _refNumPerVs);
            // The remaining budget is divided by 3 plus two transfers per scan line per reference
            // plus one per reference, then reduced by one. It is written to the property here, and
            // the public method copies it again.
            this._m2TranCntNum = (int)((125 * (_fieldPeriod - _fieldWaitTime) * 1000 - ferrortime2 - fBrightness2) / (3 + this._scanCount * refNumPerVs * 2 + refNumPerVs) - 1);
            this._scanBdProperty.M2TranCntNum = _m2TranCntNum;

        }


    }
}
