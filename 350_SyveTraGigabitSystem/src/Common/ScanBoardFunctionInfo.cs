/*
 * Decodes a received 256-byte block into a module ID, a version and a table of yes/no flags keyed
 * by ScannerFunctionListEnum. The constructor seeds the table with every enum value set to false.
 * GetScannerFunctionInfoFromBytes then validates the block with CheckIsSuceed, reads two
 * little-endian words, and sets each flag from one bit of bytes 34 to 50 through IsSupport.
 * Callers should test its return value: on false nothing on the object changes, so earlier values
 * stay.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
   [Serializable]
   public class ScanBoardFunctionInfo
    {
       public ScanBoardFunctionInfo()
       {
           // Seeding here puts every enum key in the table with false before any block is decoded,
           // so lookups by key on a fresh instance do not throw.
           IntialScannerFunctionInfoDic();
        }

       /// <summary>
       /// 机种码
       /// </summary>
       public ushort ScannerMuduleID { get; set; }

       /// <summary>
       /// 版本号
       /// </summary>
       public ushort Version { get; set; }


       /// <summary>
       /// 扫描板支持的功能信息
       /// </summary>
       private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDictionary =
           new Dictionary<ScannerFunctionListEnum, bool>();

       /// <summary>
       /// The setter accepts any dictionary, including null.
       /// </summary>
       public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDictionary
       {
           get { return _scannerFunctionDictionary; }
           set { _scannerFunctionDictionary = value; }
       }

       /// <summary>
       /// 设置扫描板功能信息
       /// </summary>
       /// <param name="data"></param>
       public bool GetScannerFunctionInfoFromBytes(byte[] data)
       {
           //接收的总数据 256个字节
           if (data == null || data.Length < 256 || !CheckIsSuceed(data))
           {
               return false;
           }
           // Words are little-endian: data[0] = 0x34 and data[1] = 0x12 give module ID 0x1234.
           ScannerMuduleID = (ushort)(data[1] << 8 | data[0]);
           // Version comes from bytes 32 and 33, the same word CheckIsSuceed reads to decide
           // whether the checksum must match.
           Version = (ushort)(data[33] << 8 | data[32]);

           // A null or empty table is reseeded with all keys false. A non-empty table is kept, and
           // the indexer assignments below add any key it lacks instead of throwing.
           if (ScannerFunctionDictionary == null || ScannerFunctionDictionary.Count == 0)
           {
               IntialScannerFunctionInfoDic();
           }

           //第一组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.DynamicRefreshRateControl] = IsSupport(data[34], 0);//动态刷新率控制功能索引位
           ScannerFunctionDictionary[ScannerFunctionListEnum.ScanBordGammaProcessComform] = IsSupport(data[34], 1);//扫描板GAMMA处理方式是否符合标准

           ScannerFunctionDictionary[ScannerFunctionListEnum.Automatic3DRow] = IsSupport(data[34], 2);//是否支持自动匹配铺排方向
           ScannerFunctionDictionary[ScannerFunctionListEnum.Is3DTimingMatch] = IsSupport(data[34], 3);//是否支持3D时序匹配
           ScannerFunctionDictionary[ScannerFunctionListEnum.GammaMessageSendCount] = IsSupport(data[34], 4);//发送24bitGamma时,支持每次发送灰度数量为256或者1024
           ScannerFunctionDictionary[ScannerFunctionListEnum.HasGammaLevel512] = IsSupport(data[34], 5);//模组的GAMMA级数是否支持512级
           ScannerFunctionDictionary[ScannerFunctionListEnum.SendCorresttionCoefFromFlashOfScanCoutIsTwice] = IsSupport(data[34], 6);//模组的Flash存储校正系数时，发送校正系数的次数
           ScannerFunctionDictionary[ScannerFunctionListEnum.CorresttionCoefIsSupport] = IsSupport(data[34], 7);//模组是否支持 设置亮度校正系数 & 设置色度校正系数
            //第二组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.DynamicRefreshRate] = IsSupport(data[35], 0);//扫描板的默认刷新率
           ScannerFunctionDictionary[ScannerFunctionListEnum.TwoPageCorrectionData] = IsSupport(data[35], 1);//2.1GHZ的2byte DAC 校正数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.FourPageCorrectionData] = IsSupport(data[35], 2);//1.7GHZ的4byte DAC 校正数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.SixPageCorrectionData] = IsSupport(data[35], 3);//兼容老方式的 6byte DAC 校正数据
          
           ScannerFunctionDictionary[ScannerFunctionListEnum.SendGammaNotCalculation] = IsSupport(data[35], 4);//发给扫描板的k -->1:1
           ScannerFunctionDictionary[ScannerFunctionListEnum.ReadBackMuduleCacheVersion] = IsSupport(data[35], 5);//支持时侯确认扫描板版本是否与历史版本一致，一致时跳过写入步骤
           ScannerFunctionDictionary[ScannerFunctionListEnum.CalculateType] = IsSupport(data[35], 6);//运算方式的类型
           ScannerFunctionDictionary[ScannerFunctionListEnum.ReservedFunction15] = IsSupport(data[35], 7);
           //第三组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.OldTimingFormat] = IsSupport(data[36], 0);//旧的时序配置格式
           ScannerFunctionDictionary[ScannerFunctionListEnum.TimingSixteenBitVersion] = IsSupport(data[36], 1);//支持16bit时序版本的模组
           ScannerFunctionDictionary[ScannerFunctionListEnum.GammaSixteenBitVersion] = IsSupport(data[36], 3);//支持16bitGamma版本的模组

           ScannerFunctionDictionary[ScannerFunctionListEnum.ScannerType_5] = IsSupport(data[36], 4);//扫描板类型
           ScannerFunctionDictionary[ScannerFunctionListEnum.GammaColoursIsNotEqualOne] = IsSupport(data[36], 5);//gamma表示除了1不等于1
           ScannerFunctionDictionary[ScannerFunctionListEnum.HalfMode] = IsSupport(data[36], 6);//半流
           ScannerFunctionDictionary[ScannerFunctionListEnum.ReservedFunction23] = IsSupport(data[36], 7);
       
         
           // Bit 2 of byte 36 is assigned after bits 3 to 7. The order does not matter, because
           // every assignment in this method writes a different key.
           ScannerFunctionDictionary[ScannerFunctionListEnum.CorresttionCoefIsSupportWrite20Line] = IsSupport(data[36], 2);//模组支持写122行

           //第四组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.DynamicRefreshVersion] = IsSupport(data[37], 0);//动态刷新扫描板版本
           ScannerFunctionDictionary[ScannerFunctionListEnum.ScannerCtrlVersion] = IsSupport(data[37], 1);//模组控制类型功能支持情况
           ScannerFunctionDictionary[ScannerFunctionListEnum.MoreLightScanner] = IsSupport(data[37], 2);//多灯推流扫描板版本
           ScannerFunctionDictionary[ScannerFunctionListEnum.ReadBackDataFromSRAMNotFlash] = IsSupport(data[37], 3);//回读时传模组正数第44，45行的数据是从SRAM中读取(以前读的是flash)
           ScannerFunctionDictionary[ScannerFunctionListEnum.LineChromaticAdjust] = IsSupport(data[37], 4);//实时单行调整功能
           ScannerFunctionDictionary[ScannerFunctionListEnum.IsSupportReadBackModuleTest] = IsSupport(data[37], 5); //支持回读模组检测信息
           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportGammaSpecifiedValueFromModule] = IsSupport(data[37], 6); //支持读取扫描板中的gamma值
           ScannerFunctionDictionary[ScannerFunctionListEnum.ReservedFunction24] = IsSupport(data[37], 7);
           //第五组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.InterpolationCalibrationStepsVersion] = IsSupport(data[38], 0); //支持模组插值方式校正步骤
           ScannerFunctionDictionary[ScannerFunctionListEnum.ExectorCorrection] = IsSupport(data[38], 1); //FPGA执行校正
           ScannerFunctionDictionary[ScannerFunctionListEnum.LineBright] = IsSupport(data[38], 2);//实时行亮度功能
           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportLineMask] = IsSupport(data[38], 3);//是否支持掩模功能

           //第六组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportPixelByPixelMask] = IsSupport(data[39], 3);//是否支持逐点掩模
           ScannerFunctionDictionary[ScannerFunctionListEnum.GammaProcessVersion] = IsSupport(data[39], 4);//Gamma处理方式版本
           //第七组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportEffcientCorrection] = IsSupport(data[40], 0);//高效校正
           ScannerFunctionDictionary[ScannerFunctionListEnum.SlaveActionWithEffcientCorection] = IsSupport(data[40], 2);//是否有从卡与高效校正配合使用。
           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportSystemBlackInterfaceInNewProcessMethod] = IsSupport(data[40], 4);//是否支持新的处理方式系统黑接口
           //第八组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.ScannerTestStatesSet] = IsSupport(data[41], 7); //是否支持模组测试模式设置
           //第九组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.MapRenderTmcCorrectState] = IsSupport(data[43], 5);;  //是否支持映射优先或渲染修正优先
           ScannerFunctionDictionary[ScannerFunctionListEnum.MapDestPriorOrRenderFixPrior] = IsSupport(data[43], 7);  //是否支持回读映射优先或渲染修正优先
           //第十组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.FPGACtrl584X] = IsSupport(data[44], 2); //是否支持扫描板FPGA控制方式
           ScannerFunctionDictionary[ScannerFunctionListEnum.HalfMode584X] = IsSupport(data[44], 5); //是否支持扫描板自适应方式
           ScannerFunctionDictionary[ScannerFunctionListEnum.DecodeMode584X] = IsSupport(data[44], 6);//是否支持扫描板译码方式

           //第十一组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.GammaLevel584X] = IsSupport(data[47], 1); //是否支持扫描板Gamma1024级

           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportChipType] = IsSupport(data[47], 0); //是否支持扫描板选择驱动芯片

           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportReadBackLineChromaticAdjust] = IsSupport(data[47], 3); //是否支持回读逻辑线性亮度效果

          
           //第十三组数据
           ScannerFunctionDictionary[ScannerFunctionListEnum.SenderSendGammaNum] = IsSupport(data[49], 0);

           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportColdUPDate] = IsSupport(data[50], 2);//是否支持冷补更新功能

           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportEnableCastrate] = IsSupport(data[50], 3);//是否支持使能避免桥接

           ScannerFunctionDictionary[ScannerFunctionListEnum.RefreshRateIsSupportSet] = IsSupport(data[49], 4);//是否支持动态刷新率设置

           ScannerFunctionDictionary[ScannerFunctionListEnum.SupportScanningBoardDelay] = IsSupport(data[49], 1);//是否支持扫描板数据延时

           // Bytes 42, 45, 46 and 48 are not read. Any enum key not written above keeps its
           // previous value, which is false after seeding.
           return true;
       }

        /// <summary>
        /// Builds a new dictionary that replaces any earlier one, with one false entry per distinct
        /// enum value.
        /// </summary>
        private void IntialScannerFunctionInfoDic()
        {
            _scannerFunctionDictionary = new Dictionary<ScannerFunctionListEnum, bool>();
            foreach (ScannerFunctionListEnum enumValue in Enum.GetValues(typeof(ScannerFunctionListEnum)))
            {
                // Enum.GetValues lists each named member, so two names sharing a value would yield
                // the same key twice. This check keeps Add from throwing in that case.
                if (_scannerFunctionDictionary.ContainsKey(enumValue))
                {
                    _scannerFunctionDictionary[enumValue] = false;
                }
                else
                {
                    _scannerFunctionDictionary.Add(enumValue, false);
                }
            }
        }




        //(1<<n)&x 获取x的第n+1个bit位
        private bool IsSupport(byte data,byte functionIndex)
        {
            // Indexes above 7 return false, since a byte only has bits 0 to 7.
            if (functionIndex<0 || functionIndex>7)
            {
                return false;
            }
            // The shift binds tighter than &, so this is (data >> index) & 1. For example, data =
            // 0xA0 with index 5 gives 0xA0 >> 5 = 5, and 5 & 1 = 1, so the result is true.
            if ((data >> functionIndex & 1) == 1)
            {
                return true;
            }
            return false;
        }

       

        //2015-9-8  解决旧模组开时序窗口切到时可能将软件卡死
        private bool CheckIsSuceed(byte[] data)
        {
            // Repeats the length check so that the method does not index past a short array when
            // called on its own.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            int temJH = 0;
            // This is the same little-endian word as Version, and it decides whether the checksum
            // applies.
            ushort wDateID =(ushort)(data[33] << 8 | data[32]);
            // The expected checksum is the little-endian word in bytes 94 and 95.
            ushort wCRC = (ushort)(data[95] << 8 | data[94]);

            // This is a plain sum of the 60 bytes 34 to 93, which covers every decoded flag byte.
            // It is at most 60 × 255 = 15300, so it never overflows and can equal a ushort.
            for (int i = 0; i < 60; i++)
            {
                temJH = temJH + data[34 + i];
            }
            // Word values 1 and 0xFFFF are accepted without checking the sum.
            if (wDateID == (ushort)1 || wDateID == (ushort)0xFFFF)
            {
                return true;
            }
            else
            {
                // Any other value above 1 needs the sum to match: if bytes 34 to 93 add up to 8,
                // bytes 94 and 95 must be 0x08 and 0x00. A word of 0 always fails.
                if ((wDateID > (ushort)1) && temJH == wCRC)
                    return true;
            }

            return false;
        }
    }
}
