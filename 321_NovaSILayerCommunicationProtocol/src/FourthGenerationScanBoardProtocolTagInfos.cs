namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// 第四代扫描板协议信息
    /// </summary>
    public class FourthGenerationScanBoardProtocolTagInfos
    {

        #region 各移位含义说明

        /// <summary>
        /// 当Tag ID中该位为1,则表示读取扫描板数据时使用该Tag ID
        /// </summary>
        public const uint ReadOrValue = 0X80000000;       //描述： 接收参数值

        #endregion

        #region 扫描板基础参数
        /// <summary>
        /// 扫描板固有信息|写(无意义)
        /// </summary>
        public const uint ScanBoardInherentPropertiesTagBase = 0X00;       //描述： 扫描板固有信息
        /// <summary>
        /// 扫描板固有信息|读
        /// </summary>
        public const uint ScanBoardInherentPropertiesTagRead = 0X80000000;       //描述： 扫描板固有信息
        /// <summary>
        /// 8.1.1.扫描板固有属性内容长度(Byte)
        /// </summary>
        public const ushort ScanBoardInherentPropertiesLength = 32;       //描述： 扫描板固有属性内容长度

        /// <summary>
        /// 扫描板私有属性信息|写(无意义)
        /// </summary>
        public const uint ScanBoardPrivatePropertiesTagBase = 0X01;       //描述： 扫描板私有属性信息
        /// <summary>
        /// 扫描板私有属性信息|读
        /// </summary>
        public const uint ScanBoardPrivatePropertiesTagRead = 0X80000001;       //描述： 扫描板私有属性信息
        /// <summary>
        /// 扫描板私有属性内容长度(Byte)
        /// </summary>
        public const ushort ScanBoardPrivatePropertiesLength = 128;       //描述： 扫描板私有属性内容长度

        /// <summary>
        /// 发送扫描板程序块的校验结果|写
        /// ‘0’表示程序校验正确；
        ///‘1’表示程序校验错误。
        /// </summary>
        public const uint ScanBoardProgramSaveTagBase = 0X43;       //描述： 发送扫描板程序块的校验结果
        /// <summary>
        /// 发送扫描板程序块的校验结果|写
        /// ‘0’表示程序校验正确；
        ///‘1’表示程序校验错误。
        /// </summary>
        public const uint ScanBoardProgramSaveTagWrite = 0X43;       //描述： 发送扫描板程序块的校验结果
        /// <summary>
        /// 发送扫描板程序块的校验结果包长度(Byte)
        /// </summary>
        public const ushort ScanBoardProgramSaveLength = 3;       //描述： 发送扫描板程序块的校验结果长度
        /// <summary>
        /// 发送扫描板程序块的校验结果应答包长度(Byte)
        /// </summary>
        public const ushort ScanBoardProgramSaveAckLength = 2;       //描述： 发送扫描板程序块的校验结果应答长度

        /// <summary>
        /// 发送板级重连指令|写
        /// 扫描板短暂掉电并重启再从新加载FLASH中的程序运行
        /// </summary>
        public const uint ScanBoardRebootTagBase = 0X44;       //描述： 扫描板短暂掉电并重启再从新加载FLASH中的程序运行
        /// <summary>
        /// 发送板级重连指令|写
        /// 扫描板短暂掉电并重启再从新加载FLASH中的程序运行
        /// </summary>
        public const uint ScanBoardRebootTagWrite = 0X44;       //描述： 扫描板短暂掉电并重启再从新加载FLASH中的程序运行
        /// <summary>
        /// 发送板级重连指令(Byte)
        /// </summary>
        public const ushort ScanBoardRebootLength = 1;       //描述： 扫描板短暂掉电并重启再从新加载FLASH中的程序运行

        /// <summary>
        /// 将SDRAM的所有参数保存到FLASH|写
        /// 7时保存显示参数,44/66时保存亮度和色温
        /// </summary>
        public const uint ScanBoardParaSaveToFlashTagBase = 0X0A;       //描述： 将SDRAM的所有参数保存到FLASH
        /// <summary>
        /// 将SDRAM的所有参数保存到FLASH|写
        /// 7时保存显示参数,44/66时保存亮度和色温
        /// </summary>
        public const uint ScanBoardParaSaveToFlashTagWrite = 0X0A;       //描述： 将SDRAM的所有参数保存到FLASH
        /// <summary>
        /// 将SDRAM的所有参数保存到FLASH长度(Byte)
        /// </summary>
        public const ushort ScanBoardParaSaveToFlashLength = 4;       //描述： 将SDRAM的所有参数保存到FLASH长度
        /// <summary>
        ///绿中再线校正保存到FLASH|写
        /// </summary>
        public const uint ScanBoardParaSaveCorrectionToFlashTagBase = 0X74;       //描述： 绿中再线校正保存到FLASH
        /// <summary>
        /// 绿中再线校正保存到FLASH|写
        /// </summary>
        public const uint ScanBoardParaSaveCorrectionToFlashTagWrite = 0X74;       //描述： 绿中再线校正保存到FLASH
        /// <summary>
        /// 将SDRAM的所有参数保存到FLASH长度(Byte)
        /// </summary>
        public const ushort ScanBoardParaSaveCorrectionToFlashLength = 1;       //描述： 将SDRAM的所有参数保存到FLASH长度


        /// <summary>
        /// 向扫描板写入升级程序的文件头信息|写
        /// </summary>
        public const uint ScanBoardProgramHeadInfoTagBase = 0X5C;       //描述： 向扫描板写入升级程序的文件头信息
        /// <summary> 
        /// 向扫描板写入升级程序的文件头信息|写
        /// </summary>
        public const uint ScanBoardProgramHeadInfoTagWrite = 0X5C;       //描述： 向扫描板写入升级程序的文件头信息
        /// <summary> 
        /// 向扫描板写入升级程序的文件头信息|写
        /// </summary>
        public const uint ScanBoardProgramHeadInfoTagRead = 0X8000005C;       //描述： 向扫描板写入升级程序的文件头信息
        /// <summary>
        /// 向扫描板写入升级程序的文件头信息长度(Byte)
        /// </summary>
        public const ushort ScanBoardProgramHeadInfoLength = 256;       //描述： 向扫描板写入升级程序的文件头信息长度

        /// <summary>
        /// 向扫描板写入升级程序的文件体信息|写
        /// </summary>
        public const uint ScanBoardProgramDataTagBase = 0X42;       //描述： 向扫描板写入升级程序的文件体信息
        /// <summary> 
        /// 向扫描板写入升级程序的文件体信息|写
        /// </summary>
        public const uint ScanBoardProgramDataTagWrite = 0X42;       //描述： 向扫描板写入升级程序的文件体信息
        /// <summary> 
        /// 向扫描板写入升级程序的文件体信息|写
        /// </summary>
        public const uint ScanBoardProgramDataTagRead = 0X80000042;       //描述： 向扫描板写入升级程序的文件体信息
        /// <summary>
        /// 超过64KB则设置分包
        /// </summary>
        public const ushort ScanBoardProgramDataLength = 0;


        /// <summary>
        /// 扫描板运行程序表信息_SDRAM| 写
        /// </summary>
        public const uint ScanBoardRunLineTableTagBase = 0X34;       //描述： 扫描板运行程序表信息_SDRAM
        /// <summary>
        /// The write tag and the base tag hold the same value. Only the read tag differs, and only
        /// in the top bit.
        /// </summary>
        public const uint ScanBoardRunLineTableTagWrite = 0X34;
        /// <summary>
        /// Every read tag is the matching write tag with ReadOrValue (0x80000000) ORed in. For
        /// example, 0x34 | 0x80000000 = 0x80000034. Keep the low bits equal to the write tag when
        /// adding new pairs.
        /// </summary>
        public const uint ScanBoardRunLineTableTagRead = 0X8000_0034;       

        /// <summary>
        /// Tag 0x37 is also declared below as ScanBoardImageRamTagBase. Both names reach the same
        /// board register, so changing one value without the other splits them.
        /// </summary>
        public const uint ScanBoardImageInfoRamTagBase = 0X37;       //描述： 扫描板图像信息RAM
        public const uint ScanBoardImageInfoRamTagWrite = 0X37;       //描述： 扫描板图像信息RAM
        /// <summary>
        /// This is 0x37 with the read bit set, the same value as ScanBoardImageRamTagRead.
        /// </summary>
        public const uint ScanBoardImageInfoRamTagRead = 0x80000037;

        /// <summary>
        /// Tag 0x1C is shared with the ScanBoardICData constants below. Their comment says IC
        /// blanking is taken as sent once this coefficient data is sent successfully, so the two
        /// groups must keep the same value.
        /// </summary>
        public const uint ScanBoardICDataRamTagBase = 0X1C;       //描述： 扫描板IC参数矫正系数信息RAM
        public const uint ScanBoardICDataRamTagWrite = 0X1C;       //描述： 扫描板IC参数矫正系数信息RAM
        /// <summary>
        /// This is 0x1C with the read bit set, the same value as ScanBoardICDataTagRead.
        /// </summary>
        public const uint ScanBoardICDataRamTagRead = 0x8000001C;

        /// <summary>
        /// 扫描板图像预览信息| 写
        /// </summary>
        public const uint ScanBoardDisplayImagePreviewTagBase = 0X59;       //描述： 扫描板图像预览信息
        /// <summary>
        /// Tag 0x59 is also used by DisplayImageShowTagWrite and
        /// DisplayAdjustment.DisplayImagePreviewTagWrite. All three address one register.
        /// </summary>
        public const uint ScanBoardDisplayImagePreviewTagWrite = 0X59;
        /// <summary>
        /// This is 0x59 with the read bit set. It matches DisplayImageShowTagRead and
        /// DisplayAdjustment.DisplayImagePreviewTagRead.
        /// </summary>
        public const uint ScanBoardDisplayImagePreviewTagRead = 0x80000059;
        /// <summary>
        /// The preview payload is a single byte, the same length the other 0x59 aliases declare.
        /// </summary>
        public const ushort ScanBoardDisplayImagePreviewLength = 1;

        /// <summary>
        /// IC消隐栏|写(此Tag已不使用,发第四代扫描板矫正系数数据成功时即认为IC消隐栏发送完成)
        /// </summary>
        public const uint ScanBoardICDataTagBase = 0X1C;       //描述： IC消隐栏

        /// <summary>
        /// IC消隐栏|写
        /// </summary>
        public const uint ScanBoardICDataTagWrite = 0X1C;       //描述： IC消隐栏

        /// <summary>
        /// IC消隐栏|读(此Tag已不使用,读第四代扫描板矫正系数数据成功时即认为IC消隐栏读取完成)
        /// </summary>
        public const uint ScanBoardICDataTagRead = 0X8000001C;       //描述： IC消隐栏

        /// <summary>
        /// 发送DCLK信息|写
        /// </summary>
        public const uint ScanBoardDclkRamTagBase = 0X1E;       //描述： 发送DCLK信息

        /// <summary>
        /// 发送DCLK信息|写
        /// </summary>
        public const uint ScanBoardDclkRamTagWrite = 0X1E;       //描述： 发送DCLK信息

        /// <summary>
        /// 发送DCLK信息|读
        /// </summary>
        public const uint ScanBoardDclkRamTagRead = 0X8000001E;       //描述： 发送DCLK信息

        /// <summary>
        /// LAT信息|写
        /// </summary>
        public const uint ScanBoardLatRamTagBase = 0X1F;       //描述： LAT信息

        /// <summary>
        /// LAT信息|写
        /// </summary>
        public const uint ScanBoardLatRamTagWrite = 0X1F;
        /// <summary>
        /// LAT信息|读
        /// </summary>
        public const uint ScanBoardLatRamTagRead = 0X8000001F;

        /// <summary>
        /// GCLK信息|写
        /// </summary>
        public const uint ScanBoardGclkRamTagBase = 0X20;       //描述： GCLK信息
        /// <summary>
        /// GCLK信息|写
        /// </summary>
        public const uint ScanBoardGclkRamTagWrite = 0X20;
        /// <summary>
        /// GCLK信息|读
        /// </summary>
        public const uint ScanBoarsGclkRamTagRead = 0X80000020;       //描述： GCLK信息

        /// <summary>
        /// PABCD信息|写
        /// </summary>
        public const uint ScanBoardPABCDRamTagBase = 0X21;       //描述： PABCD信息
        /// <summary>
        /// PABCD信息|写
        /// </summary>
        public const uint ScanBoardPABCDRamTagWrite = 0X21;
        /// <summary>
        /// PABCD信息|读
        /// </summary>
        public const uint ScanBoardPABCDRamTagRead = 0X80000021;

        /// <summary>
        /// DataEnable信息|写
        /// </summary>
        public const uint ScanBoardDataEnRamTagBase = 0X22;       //描述： DataEnable信息
        /// <summary>
        /// DataEnable信息|写
        /// </summary>
        public const uint ScanBoardDataEnRamTagWrite = 0X22;
        /// <summary>
        /// DataEnable信息|读
        /// </summary>
        public const uint SCanBoardDataEnRamTagRead = 0X80000022;

        /// <summary>
        /// 扫描板分组图像数据信息|写
        /// </summary>
        public const uint ScanBoardGroupRamTagBase = 0X36;       //描述：扫描板分组图像数据信息
        /// <summary>
        /// 扫描板分组图像数据信息|写
        /// </summary>
        public const uint ScanBoardGroupRamTagWrite = 0X36;
        /// <summary>
        /// 扫描板分组图像数据信息|读
        /// </summary>
        public const uint ScanBoardGroupRamTagRead = 0X80000036;
        /// <summary>
        /// 扫描板分组图像数据信息Length
        /// </summary>
        public const ushort ScanBoardGroupRamTagLength = 256;

        /// <summary>
        /// 扫描板图像数据信息|写
        /// </summary>
        public const uint ScanBoardImageRamTagBase = 0X37;       //描述： 扫描板图像数据信息
        /// <summary>
        /// This is the same value as ScanBoardImageInfoRamTagWrite (0x37).
        /// </summary>
        public const uint ScanBoardImageRamTagWrite = 0X37;
        /// <summary>
        /// This is the same value as ScanBoardImageInfoRamTagRead (0x80000037).
        /// </summary>
        public const uint ScanBoardImageRamTagRead = 0X80000037;

        /// <summary>
        /// 扫描板红色灰度数据| 写
        /// </summary>
        public const uint ScanBoardRedGrayRamTagBase = 0X4C;       //描述： 发送每个扫描板的红模组的灰度数据内容
        /// <summary>
        /// 扫描板红色灰度数据| 写
        /// </summary>
        public const uint ScanBoardRedGrayRamTagWrite = 0X4C;
        /// <summary>
        /// 扫描板红色灰度数据| 写
        /// </summary>
        public const uint ScanBoardRedGrayRamTagRead = 0X8000004C;
        /// <summary>
        /// 扫描板红色灰度数据长度length
        /// </summary>
        public const ushort ScanBoardRedGrayRamLength = 4096;       //描述： 每个扫描板的红模组的灰度数据内容长度

        /// <summary>
        /// 扫描板绿色灰度数据| 写
        /// </summary>
        public const uint ScanBoardGreenGrayRamTagBase = 0X4D;       //描述： 发送每个扫描板的绿模组的灰度数据内容
        /// <summary>
        /// 扫描板绿色灰度数据| 写
        /// </summary>
        public const uint ScanBoardGreenGrayRamTagWrite = 0X4D;
        /// <summary>
        /// 扫描板绿色灰度数据| 写
        /// </summary>
        public const uint ScanBoardGreenGrayRamTagRead = 0X8000004D;
        /// <summary>
        /// 扫描板绿色灰度数据长度length
        /// </summary>
        public const ushort ScanBoardGreenGrayRamLength = 4096;       //描述： 发送每个扫描板的绿模组的灰度数据内容长度

        /// <summary>
        /// 扫描板蓝色灰度数据| 写
        /// </summary>
        public const uint ScanBoardBlueGrayRamTagBase = 0X4E;       //描述： 发送每个扫描板的蓝模组的灰度数据内容
        /// <summary>
        /// 扫描板蓝色灰度数据| 写
        /// </summary>
        public const uint ScanBoardBlueGrayRamTagWrite = 0X4E;
        /// <summary>
        /// 扫描板蓝色灰度数据| 写
        /// </summary>
        public const uint ScanBoardBlueGrayRamTagRead = 0X8000004E;
        /// <summary>
        /// 扫描板蓝色灰度数据长度length
        /// </summary>
        public const ushort ScanBoardBlueGrayRamLength = 4096;//描述： 每个扫描板的蓝模组的灰度数据内容长度


        /// <summary>
        /// 8位R_GAMMA表的灰度值(序号为从低位到高位;8位1024)|写
        /// </summary>
        public const uint ScanBoardRGamma8bitTagBase = 0X61;       //描述： 8位R_GAMMA表的灰度值(序号为从低位到高位;8位1024)
        /// <summary>
        /// 8位R_GAMMA表的灰度值(序号为从低位到高位;8位1024)|写
        /// </summary>
        public const uint ScanBoardRGamma8BitTagWrite = 0X61;
        /// <summary>
        /// 8位R_GAMMA表的灰度值(序号为从低位到高位;8位1024)|写
        /// </summary>
        public const uint ScanBoardRGamma8BitTagRead = 0X80000061;

        /// <summary>
        /// 8位G_GAMMA表的灰度值(序号为从低位到高位;8位1024)|写
        /// </summary>
        public const uint ScanBoardGGamma8bitTagBase = 0X62;       //描述： 8位G_GAMMA表的灰度值(序号为从低位到高位;8位1024)
        /// <summary>
        /// 8位G_GAMMA表的灰度值(序号为从低位到高位;8位1024)|写
        /// </summary>
        public const uint ScanBoardGGamma8BitTagWrite = 0X62;
        /// <summary>
        /// 8位G_GAMMA表的灰度值(序号为从低位到高位;8位1024)|写
        /// </summary>
        public const uint ScanBoardGGamma8BitTagRead = 0X80000062;

        /// <summary>
        /// 8位B_GAMMA表的灰度值(序号为从低位到高位;8位1024)|写
        /// </summary>
        public const uint ScanBoardBGamma8bitTagBase = 0X63;       //描述： 8位B_GAMMA表的灰度值(序号为从低位到高位;8位1024)
        /// <summary>
        /// 8位B_GAMMA表的灰度值(序号为从低位到高位;8位1024)|写
        /// </summary>
        public const uint ScanBoardBGamma8BitTagWrite = 0X63;
        /// <summary>
        /// 8位B_GAMMA表的灰度值(序号为从低位到高位;8位1024)|写
        /// </summary>
        public const uint ScanBoardBGamma8BitTagRead = 0X80000063;


        /// <summary>
        /// 反馈异常自检的TagBase|写
        /// </summary>
        public const uint ScanBoardSelfTestTagBase = 0X0D;       //描述： 反馈异常自检的TagBase
        /// <summary>
        /// 反馈异常自检的TagBase|写
        /// </summary>
        public const uint ScanBoardSelfTestTagWrite = 0X0D;       //描述： 反馈异常自检的TagBase
        /// <summary>
        /// 反馈异常自检的TagBase|读
        /// </summary>
        public const uint ScanBoardSelfTestTagRead = 0X8000000D;
        /// <summary>
        /// 反馈异常自检的TagBase长度
        /// </summary>
        public const ushort ScanBoardSelfTestLength = 5;


        /// <summary>
        /// 进入调试下载模式|写
        /// </summary>
        public const uint ScanBoardGammaApplyTagBase = 0X6E;
        /// <summary>
        /// 进入调试下载模式|写
        /// </summary>
        public const uint ScanBoardGammaApplyTagWrite = 0X6E;
        /// <summary>
        /// 下载模式长度
        /// </summary>
        public const ushort ScanBoardGammaApplyLength = 2;           //描述： 1,2

        /// <summary>
        /// 设置映射|写
        /// </summary>
        public const uint ScanBoardMappingTagBase = 0X7A;
        /// <summary>
        /// The mapping tag has different lengths by direction. A write sends
        /// ScanBoardMappingWriteLength (10) bytes, and a read uses ScanBoardMappingReadLength (2).
        /// </summary>
        public const uint ScanBoardMappingTagWrite = 0X7A;
        /// <summary>
        /// 设置映射|读
        /// </summary>
        public const uint ScanBoardMappingTagRead = 0X8000007A;
        /// <summary>
        /// 设置映射|写长度
        /// </summary>
        public const ushort ScanBoardMappingWriteLength = 10;
        /// <summary>
        /// 设置映射|读长度
        /// </summary>
        public const ushort ScanBoardMappingReadLength = 2;

        /// <summary>
        /// 全局亮度|写
        /// </summary>
        public const uint ScanBoardGlobalBrightnessTagBase = 0X11;
        /// <summary>
        /// 全局亮度|写
        /// </summary>
        public const uint ScanBoardGlobalBrightnessTagWrite = 0X11;
        /// <summary>
        /// 全局亮度|读
        /// </summary>
        public const uint ScanBoardGlobalBrightnessTagRead = 0X80000011;
        /// <summary>
        /// 全局亮度长度
        /// </summary>
        public const ushort ScanBoardGlobalBrightnessLength = 2;

        /// <summary>
        /// 矫正系数写入数据矫正系数使能开关|写
        /// </summary>
        public const uint ScanBoardCorrectionSwitchTagBase = 0X35;
        /// <summary>
        /// 矫正系数写入数据矫正系数使能开关|写
        /// </summary>
        public const uint ScanBoardCorrectionSwitchTagWrite = 0X35;
        /// <summary>
        /// 矫正系数写入数据矫正系数使能开关|读
        /// </summary>
        public const uint ScanBoardCorrectionSwitchTagRead = 0X80000035;
        /// <summary>
        /// 矫正系数写入数据矫正系数使能开关长度
        /// </summary>
        public const ushort ScanBoardCorrectionSwitchLength = 2;

        /// <summary>
        /// 第四代设置清楚应用区的系数|写
        /// </summary>
        public const uint ScanBoardClearApplicationAreaCoefficienceTagBase = 0X32;
        /// <summary>
        /// 第四代设置清楚应用区的系数|写
        /// </summary>
        public const uint ScanBoardClearApplicationAreaCoefficienceTagWrite = 0X32;
        /// <summary>
        /// 第四代设置清楚应用区的系数长度`
        /// </summary>
        public const ushort ScanBoardClearApplicationAreaCoefficienceLength = 2;

        /// <summary>
        /// 第四代清除备份库的系数|写
        /// </summary>
        public const uint ScanBoardClearBackUpAreaCoefficienceTagBase = 0X33;
        /// <summary>
        /// 第四代清除备份库的系数|写
        /// </summary>
        public const uint ScanBoardClearBackUpAreaCoefficienceTagWrite = 0X33;
        /// <summary>
        /// 第四代清除备份库的系数长度
        /// </summary>
        public const ushort ScanBoardClearBackUpAreaCoefficienceLength = 2;

        /// <summary>
        /// 发送扫描板打线微调参数|写
        /// </summary>
        public const uint ScanBoardLightDarkLineAdjustmentTagBase = 0X3E;
        /// <summary>
        /// 发送扫描板打线微调参数|写
        /// </summary>
        public const uint ScanBoardLightDarkLineAdjustmentTagWrite = 0X3E;
        /// <summary>
        /// 发送扫描板打线微调参数长度
        /// </summary>
        public const ushort ScanBoardLightDarkLineAdjustmentLength = 14;


        /// <summary>
        /// RGB亮度因子|写
        /// [6Byte(expand6)]
        /// </summary>
        public const uint ScanBoardRGBBrightnessTagBase = 0X12;
        /// <summary>
        /// RGB亮度因子|写
        /// [6Byte(expand6)]
        /// </summary>
        public const uint ScanBoardRGBBrightnessTagWrite = 0X12;
        /// <summary>
        /// RGB亮度因子|读
        /// [6Byte(expand6)]
        /// </summary>
        public const uint ScanBoardRGBBrightnessTagRead = 0X80000012;
        /// <summary>
        /// RGB亮度因子长度(6Byte)
        /// </summary>
        public const ushort ScanBoardRGBBrightnessTagLength = 6;

        /// <summary>
        /// 初始化顺序参数|写
        /// </summary>
        public const uint ScanBoardDriverICBaseParamTagBase = 0X16;
        /// <summary>
        /// 初始化顺序参数|写
        /// </summary>
        public const uint ScanBoardDriverICBaseParamTagWrite = 0X16;
        /// <summary>
        /// 初始化顺序参数|读
        /// </summary>
        public const uint ScanBoardDriverICBaseParamTagRead = 0X80000016;
        /// <summary>
        /// 初始化顺序参数长度
        /// </summary>
        public const ushort ScanBoardDriverICBaseParamTagLength = 4;

        /// <summary>
        /// 45/46解码类型|写
        /// </summary>
        public const uint ScanBoardDecodeTypeTagBase = 0X17;
        /// <summary>
        /// 45/46解码类型|写
        /// </summary>
        public const uint ScanBoardDecodeTypeTagWrite = 0X17;
        /// <summary>
        /// 45/46解码类型|读
        /// </summary>
        public const uint ScanBoardDecodeTypeTagRead = 0X80000017;
        /// <summary>
        /// 45/46解码类型长度
        /// </summary>
        public const ushort ScanBoardDecodeTypeTagLength = 1;

        /// <summary>
        /// 疏密行参数|写
        /// </summary>
        public const uint ScanBoardScanModeTagBase = 0X18;
        /// <summary>
        /// 疏密行参数|写
        /// </summary>
        public const uint ScanBoardScanModeTagWrite = 0X18;
        /// <summary>
        /// 疏密行参数|读
        /// </summary>
        public const uint ScanBoardScanModeTagRead = 0X80000018;
        /// <summary>
        /// 疏密行参数长度
        /// </summary>
        public const ushort ScanBoardScanModeTagLength = 1;

        /// <summary>
        /// 奇偶点参数|写
        /// </summary>
        public const uint ScanBoardOEPorityTagBase = 0X19;
        /// <summary>
        /// The write and base values are both 0x19. The read form is 0x80000019.
        /// </summary>
        public const uint ScanBoardOEPorityTagWrite = 0X19;
        /// <summary>
        /// 奇偶点参数|读
        /// </summary>
        public const uint ScanBoardOEPorityTagRead = 0X80000019;
        /// <summary>
        /// 奇偶点参数长度
        /// </summary>
        public const ushort ScanBoardOEPorityTagLength = 1;

        /// <summary>
        /// RGB码率参数|写
        /// </summary>
        public const uint ScanBoardRGBCodeTagBase = 0X1A;       //描述： RGB码率参数
        /// <summary>
        /// RGB码率参数|写
        /// </summary>
        public const uint ScanBoardRGBCodeTagWrite = 0X1A;
        /// <summary>
        /// RGB码率参数|读
        /// </summary>
        public const uint ScanBoardRGBCodeTagRead = 0X8000001A;
        /// <summary>
        /// RGB码率参数长度
        /// </summary>
        public const ushort ScanBoardRGBCodeTagLength = 1;

        /// <summary>
        /// 每组IC数参数|写
        /// </summary>
        public const uint ScanBoardICNumPerGroupTagBase = 0X1A;       //描述： 每组IC数参数
        /// <summary>
        /// 每组IC数参数|写
        /// </summary>
        public const uint ScanBoardICNumPerGroupTagWrite = 0X1A;
        /// <summary>
        /// 每组IC数参数|读
        /// </summary>
        public const uint ScanBoardICNumPerGroupTagRead = 0X8000001A;
        /// <summary>
        /// 每组IC数参数长度
        /// </summary>
        public const ushort ScanBoardICNumPerGroupTagLength = 1;

        /// <summary>
        /// 灰度深度参数|写
        /// </summary>
        public const uint ScanBoardGrayDepthTagBase = 0X24;       //描述： 灰度深度参数
        /// <summary>
        /// 灰度深度参数|写
        /// </summary>
        public const uint ScanBoardGrayDepthTagWrite = 0X24;
        /// <summary>
        /// 灰度深度参数|读
        /// </summary>
        public const uint ScanBoardGrayDepthTagRead = 0X80000024;
        /// <summary>
        /// 灰度深度参数长度
        /// </summary>
        public const ushort ScanBoardGrayDepthTagLength = 1;

        /// <summary>
        /// BLANK参数参数|写
        /// </summary>
        public const uint ScanBoardBlankParamTagBase = 0X25;          //描述： UNBLANK参数
        /// <summary>
        /// BLANK参数参数|写
        /// </summary>
        public const uint ScanBoardBlankParamTagWrite = 0X25;
        /// <summary>
        /// BLANK参数参数|读
        /// </summary>
        public const uint ScanBoardBlankParamTagRead = 0X80000025;
        /// <summary>
        /// BLANK参数参数长度
        /// </summary>
        public const ushort ScanBoardBlankParamTagLength = 6;

        /// <summary>
        /// DCLK参数参数|写
        /// </summary>
        public const uint ScanBoardDclkParamTagBase = 0X26;         //描述： DCLK参数
        /// <summary>
        /// DCLK参数参数|写
        /// </summary>
        public const uint ScanBoardDclkParamTagWrite = 0X26;
        /// <summary>
        /// DCLK参数参数|读
        /// </summary>
        public const uint ScanBoardDclkParamTagRead = 0X80000026;
        /// <summary>
        /// DCLK参数参数长度
        /// </summary>
        public const ushort ScanBoardDclkParamTagLength = 7;

        /// <summary>
        /// GCLK参数|写
        /// </summary>
        public const uint ScanBoardGclkParamTagBase = 0X27;        //描述： GCLK参数
        /// <summary>
        /// GCLK参数|写
        /// </summary>
        public const uint ScanBoardGclkParamTagWrite = 0X27;
        /// <summary>
        /// GCLK参数|读
        /// </summary>
        public const uint ScanBoardGclkParamTagRead = 0X80000027;
        /// <summary>
        /// GCLK参数长度
        /// </summary>
        public const ushort ScanBoardGclkParamTagLength = 9;

        /// <summary>
        /// 每扫一场最后一个GCLK为高电平点的时间TAG|写
        /// </summary>
        public const uint ScanBoardLastGclkHighPerScanTagBase = 0X5B;
        /// <summary>
        /// 每扫一场最后一个GCLK为高电平点的时间TAG|写
        /// </summary>
        public const uint ScanBoardLastGclkHighPerScanTagWrite = 0X5B;
        /// <summary>
        /// 每扫一场最后一个GCLK为高电平点的时间TAG|读
        /// </summary>
        public const uint ScanBoardLastGclkHighPerScanTagRead = 0X8000005B;
        /// <summary>
        /// 每扫一场最后一个GCLK为高电平点的时间TAG_长度
        /// </summary>
        public const ushort ScanBoardLastGclkHighPerScanTagLength = 1;

        /// <summary>
        /// 设置Latch数：最小3，此时间要根据实际外部下拉时间来设置，以显示良好为准|写
        /// </summary>
        public const uint ScanBoardLoadParmTagBase = 0X23;
        /// <summary>
        /// 设置Latch数：最小3，此时间要根据实际外部下拉时间来设置，以显示良好为准|写
        /// </summary>
        public const uint ScanBoardLoadParmTagWrite = 0X23;
        /// <summary>
        /// 设置Latch数：最小3，此时间要根据实际外部下拉时间来设置，以显示良好为准|读
        /// </summary>
        public const uint ScanBoardLoadParmTagRead = 0X80000023;
        /// <summary>
        /// 设置Latch数：最小3，此时间要根据实际外部下拉时间来设置，以显示良好为准长度
        /// </summary>
        public const ushort ScanBoardLoadParmTagLength = 6;

        /// <summary>
        /// XBit参数|写
        /// </summary>
        public const uint ScanBoardxBitParmTagBase = 0X13;
        /// <summary>
        /// XBit参数|写
        /// </summary>
        public const uint ScanBoardxBitParmTagWrite = 0X13;
        /// <summary>
        /// XBit参数|读
        /// </summary>
        public const uint ScanBoardxBitParmTagRead = 0X80000013;
        /// <summary>
        /// XBit参数长度
        /// </summary>
        public const ushort ScanBoardxBitParmTagLength = 6;

        /// <summary>
        /// 微灰阶低灰级数|写
        /// </summary>
        public const uint ScanBoardFineGrayscaleMagnitudeTagBase = 0X56;
        /// <summary>
        /// 微灰阶低灰级数|写
        /// </summary>
        public const uint ScanBoardFineGrayscaleMagnitudeTagWrite = 0X56;
        /// <summary>
        /// 微灰阶低灰级数|读
        /// </summary>
        public const uint ScanBoardFineGrayscaleMagnitudeTagRead = 0X80000056;
        /// <summary>
        /// 微灰阶低灰级数Length
        /// </summary>
        public const ushort ScanBoardFineGrayscaleMagnitudeTagLength = 9;

        /// <summary>
        /// 全灭/全红(无线材应用复用)|写
        /// </summary>
        public const uint ScanBoardDisplayModeWhenNoCableTagBase = 0X58;
        /// <summary>
        /// 全灭/全红(无线材应用复用)|写
        /// </summary>
        public const uint ScanBoardDisplayModeWhenNoCableTagWrite = 0X58;
        /// <summary>
        /// 全灭/全红(无线材应用复用)|读
        /// </summary>
        public const uint ScanBoardDisplayModeWhenNoCableTagRead = 0X80000058;
        /// <summary>
        /// 全灭/全红(无线材应用复用)6.2.48程
        /// </summary>
        public const ushort ScanBoardDisplayModeWhenNoCableTagLength = 1;

        /// <summary>
        /// 色度系数参数TAG_READ|写
        /// </summary>
        public const uint ChromaCoefficiencTagbase = 0X14;
        /// <summary>
        /// 色度系数参数TAG_READ|写
        /// </summary>
        public const uint ChromaCoefficiencTagWrite = 0X14;
        /// <summary>
        /// 色度系数参数TAG_READ|读
        /// </summary>
        public const uint ChromaCoefficiencTagRead = 0X80000014;

        /// <summary>
        /// 色度系数参数TAG_READ长度
        /// </summary>
        public const ushort ChromaCoefficiencTagLength = 18;
        /// <summary>
        /// HDR或HLG参数开关TAG|写
        /// </summary>
        public const uint HDRorHLGEnSwitchTagBase = 0X6D;
        /// <summary>
        /// HDR或HLG参数开关TAG|写
        /// </summary>
        public const uint HDRorHLGEnSwitchTagWrite = 0X6D;
        /// <summary>
        /// HDR或HLG参数开关TAG|读
        /// </summary>
        public const uint HDRorHLGEnSwitchTagRead = 0X8000006D;
        /// <summary>
        /// HDR或HLG参数开关TAG长度
        /// </summary>
        public const ushort HDRorHLGEnSwitchTagLength = 1;
        /// <summary>
        /// 修正主卡的使能开关TAG|写
        /// </summary>
        public const uint CorrectMasterEnTagBase = 0X8B;
        /// <summary>
        /// 修正主卡的使能开关TAG|写
        /// </summary>
        public const uint CorrectMasterEnTagWrite = 0X8B;
        /// <summary>
        /// 修正主卡的使能开关TAG|读
        /// </summary>
        public const uint CorrectMasterEnTagRead = 0X8000008b;
        /// <summary>
        /// 修正主卡的使能开关TAG长度
        /// </summary>
        public const ushort CorrectMasterEnTagLength = 1;
        /// <summary>
        /// Seam DataEN的占宽TAG|写
        /// </summary>
        public const uint SeamDataENTagBase = 0X8C;
        /// <summary>
        /// Seam DataEN的占宽TAG|写
        /// </summary>
        public const uint SeamDataENTagWrite = 0X8C;
        /// <summary>
        /// Seam DataEN的占宽TAG|读
        /// </summary>
        public const uint SeamDataENTagRead = 0X8000008C;
        /// <summary>
        /// Seam DataEN的占宽TAG长度
        /// </summary>
        public const ushort SeamDataENTagLength = 1;

        /// <summary>
        /// 同步快门用的偏移TAG|写
        /// </summary>
        public const uint ShutterSyncSwitchTagBase = 0X8D;
        /// <summary>
        /// The shutter sync offset is written to tag 0x8D with a 3-byte payload, as given by
        /// ShutterSyncSwitchTagLength.
        /// </summary>
        public const uint ShutterSyncSwitchTagWrite = 0X8D;
        /// <summary>
        /// This is 0x8D with the read bit (0x80000000) set.
        /// </summary>
        public const uint ShutterSyncSwitchTagRead = 0X8000008D;
        /// <summary>
        /// 同步快门用的偏移TAG长度
        /// </summary>
        public const ushort ShutterSyncSwitchTagLength = 3;

        /// <summary>
        /// 测试矫正时设置VSYNC计数值TAG|写
        /// </summary>
        public const uint TestVsyncCntNumTagBase = 0X90;
        /// <summary>
        /// 测试矫正时设置VSYNC计数值TAG|写
        /// </summary>
        public const uint TestVsyncCntNumTagWrite = 0X90;
        /// <summary>
        /// 测试矫正时设置VSYNC计数值TAG|读
        /// </summary>
        public const uint TestVsyncCntNumTagRead = 0X80000090;
        /// <summary>
        /// 测试矫正时设置VSYNC计数值TAG长度
        /// </summary>
        public const ushort TestVsyncCntNumTagLength = 3;

        /// <summary>
        /// 显示图像显示TAG|写
        /// </summary>
        public const uint DisplayImageShowTagBase = 0X59;
        /// <summary>
        /// 显示图像显示TAG|写
        /// </summary>
        public const uint DisplayImageShowTagWrite = 0X59;
        /// <summary>
        /// 显示图像显示TAG|读
        /// </summary>
        public const uint DisplayImageShowTagRead = 0X80000059;
        /// <summary>
        /// 显示图像显示TAG长度
        /// </summary>
        public const ushort DisplayImageShowTagLength = 1;

        /// <summary>
        /// 显示模式TAG|写
        /// </summary>
        public const uint DisplayModeTagBase = 0X57;
        /// <summary>
        /// 显示模式TAG|写
        /// </summary>
        public const uint DisplayModeTagWrite = 0X57;
        /// <summary>
        /// 显示模式TAG|读
        /// </summary>
        public const uint DisplayModeTagRead = 0X80000057;
        /// <summary>
        /// 显示模式TAG长度
        /// </summary>
        public const ushort DisplayModeTagLength = 1;

        /// <summary>
        /// 显示数据TAG|写
        /// </summary>
        public const uint DisplayDataTagBase = 0X7B;
        /// <summary>
        /// 显示数据TAG|写
        /// </summary>
        public const uint DisplayDataTagWrite = 0X7B;
        /// <summary>
        /// 显示数据TAG|读
        /// </summary>
        public const uint DisplayDataTagRead = 0X8000007B;
        /// <summary>
        /// 显示数据TAG长度
        /// </summary>
        public const ushort DisplayDataTagLength = 12;

        /// <summary>
        /// 自动读取灯板系数TAG|写
        /// </summary>
        public const uint AutoReadLightBoardCoeTagBase = 0X08;
        /// <summary>
        /// 自动读取灯板系数TAG|写
        /// </summary>
        public const uint AutoReadLightBoardCoeTagWrite = 0X08;
        /// <summary>
        /// 自动读取灯板系数TAG|读
        /// </summary>
        public const uint AutoReadLightBoardCoeTagRead = 0X80000008;
        /// <summary>
        /// 自动读取灯板系数TAG长度
        /// </summary>
        public const ushort AutoReadLightBoardCoeTagLength = 1;

        /// <summary>
        /// 频率适配开关TAG|写
        /// </summary>
        public const uint FreqFitSwitchTagBase = 0X7D;
        /// <summary>
        /// 频率适配开关TAG|写
        /// </summary>
        public const uint FreqFitSwitchTagWrite = 0X7D;
        /// <summary>
        /// 频率适配开关TAG|读
        /// </summary>
        public const uint FreqFitSwitchTagRead = 0X8000007D;
        /// <summary>
        /// 频率适配开关TAG长度
        /// </summary>
        public const ushort FreqFitSwitchTagLength = 2;
        #endregion

        /// <summary>
        /// These are the display adjustment tags, grouped so callers write DisplayAdjustment.X.
        /// Several values repeat constants in the outer class: 0x0D self test, 0x59 preview, 0x11
        /// global brightness and 0x12 RGB brightness. Each pair must stay equal, because both names
        /// address the same board tag.
        /// </summary>
        public static class DisplayAdjustment
        {

            #region 4.1.1.显示图像锁定
            /// <summary>
            /// 显示图像锁定|写
            /// </summary>
            public const uint ImageLockBase = 0X5F;
            /// <summary>
            /// 显示图像锁定|写
            /// </summary>
            public const uint ImageLockWrite = 0X5F;
            /// <summary>
            /// 显示图像锁定|读
            /// </summary>
            public const uint ImageLockRead = 0X8000005F;
            /// <summary>
            /// 显示图像锁定长度
            /// </summary>
            public const ushort ImageLockLength = 1;
            #endregion

            #region 4.1.2.显示图像消黑
            /// <summary>
            /// 显示图像消黑|写
            /// </summary>
            public const uint ImageBlackBase = 0X60;
            /// <summary>
            /// 显示图像消黑|写
            /// </summary>
            public const uint ImageBlackWrite = 0X60;
            /// <summary>
            /// 显示图像消黑|读
            /// </summary>
            public const uint ImageBlackRead = 0X80000060;
            /// <summary>
            /// 显示图像消黑长度
            /// </summary>
            public const ushort ImageBlackLength = 1;
            #endregion

            #region 反馈异常自检的TagBase
            /// <summary>
            /// 反馈异常自检的TagBase|写
            /// </summary>
            public const uint SelfTestTagBase = 0X0D;       //描述： 反馈异常自检的TagBase
            /// <summary>
            /// 反馈异常自检的TagBase|写
            /// </summary>
            public const uint SelfTestTagWrite = 0X0D;       //描述： 反馈异常自检的TagBase
            /// <summary>
            /// 反馈异常自检的TagBase|读
            /// </summary>
            public const uint SelfTestTagRead = 0X8000000D;
            /// <summary>
            /// 反馈异常自检的TagBase长度
            /// </summary>
            public const ushort SelfTestLength = 5;
            #endregion

            #region 4.1.3.显示图像预览
            /// <summary>
            /// 扫描板图像预览信息|写
            /// </summary>
            public const uint DisplayImagePreviewTagBase = 0X59;       //描述： 扫描板图像预览信息
            /// <summary>
            /// 扫描板图像预览信息|写
            /// </summary>
            public const uint DisplayImagePreviewTagWrite = 0X59;
            /// <summary>
            /// 扫描板图像预览信息|读
            /// </summary>
            public const uint DisplayImagePreviewTagRead = 0X80000059;
            /// <summary>
            /// 扫描板图像预览信息长度
            /// </summary>
            public const ushort DisplayImagePreviewLength = 1;
            #endregion

            #region 4.1.4.显示全局亮度
            /// <summary>
            /// 全局亮度|写
            /// </summary>
            public const uint GlobalBrightnessTagBase = 0X11;
            /// <summary>
            /// 全局亮度|写
            /// </summary>
            public const uint GlobalBrightnessTagWrite = 0X11;
            /// <summary>
            /// 全局亮度|读
            /// </summary>
            public const uint GlobalBrightnessTagRead = 0X80000011;
            /// <summary>
            /// 全局亮度长度
            /// </summary>
            public const ushort GlobalBrightnessLength = 2;
            #endregion

            #region 4.1.5.设置显示颜色温度
            /// <summary>
            /// RGB自动调白亮度配置|写
            /// </summary>
            public const uint ColorTemperatureRGBBrightnessTagBase = 0X12;
            /// <summary>
            /// RGB自动调白亮度配置|写
            /// </summary>
            public const uint ColorTemperatureRGBBrightnessTagWrite = 0X12;
            /// <summary>
            /// RGB自动调白亮度配置|读
            /// [6Byte(expand6)]
            /// </summary>
            public const uint ColorTemperatureRGBBrightnessTagRead = 0X80000012;
            /// <summary>
            /// RGB自动调白亮度配置长度(6Byte)
            /// </summary>
            public const ushort ColorTemperatureGBBrightnessTagLength = 6;
            #endregion
        }

        /// <summary>
        /// These are the gamma table tags. The "Enable" set uses 0x7F to 0x87, and the "Disable"
        /// set uses 0x61 to 0x69. Within each set the order is red, green, blue for 8, 10 and then
        /// 12 bits. The Disable 8-bit tags equal the outer ScanBoardRGamma8bit, ScanBoardGGamma8bit
        /// and ScanBoardBGamma8bit tags (0x61 to 0x63).
        /// </summary>
        public static class Gamma
        {
            #region 4.2.1.GAMMA值调整

            /// <summary>
            /// Gamma使能写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusRedGammaTable8bitBase = 0X7F;       //描述： Gamma使能写入redgamma数据8bit_TableBase
            /// <summary>
            /// Gamma使能写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusRedGammaTable8bitWrite = 0X7F;       //描述： Gamma使能写入redgamma数据8bit_TableBase
            /// <summary>
            /// Gamma使能读取redgamma数据8bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusRedGammaTable8bitRead = 0X800000_7F;       //描述： Gamma使能写入redgamma数据8bit_TableBase
            /// <summary>
            /// Gamma使能redgamma数据8bit_Table长度
            /// </summary>
            public const ushort Enable22BitPlusRedGammaTable8bitLength = 1024;

            /// <summary>
            /// Gamma使能写入greengamma数据8bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusGreenGammaTable8bitBase = 0X80;       //描述： Gamma使能写入greengamma数据8bit_TableBase
            /// <summary>
            /// Gamma使能写入greengamma数据8bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusGreenGammaTable8bitWrite = 0X80;       //描述： Gamma使能写入greengamma数据8bit_TableBase
            /// <summary>
            ///  Gamma使能写入greengamma数据8bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusGreenGammaTable8bitRead = 0X8000_0080;       //描述： Gamma使能写入greengamma数据8bit_TableBase
            /// <summary>
            ///  Gamma使能写入greengamma数据8bit_TableLength
            /// </summary>
            public const ushort Enable22BitPlusGreenGammaTable8bitLength = 1024;

            /// <summary>
            /// Gamma使能写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusBlueGammaTable8bitBase = 0X81;       //描述： Gamma使能写入redgamma数据8bit_TableBase
            /// <summary>
            /// Gamma使能写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusBlueGammaTable8bitWrite = 0X81;
            /// <summary>
            /// Gamma使能写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusBlueGammaTable8bitRead = 0X80000081;
            /// <summary>
            /// Each table length is 4 times 2 to the power of the bit depth: 8-bit is 4 × 256 =
            /// 1024, 10-bit is 4 × 1024 = 4096, and 12-bit is 4 × 4096 = 16384. All of these fit in
            /// the ushort length type, whose maximum is 65535.
            /// </summary>
            public const ushort Enable22BitPlusBlueGammaTable8bitLength = 1024;

            /// <summary>
            /// GAMMA使能写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusRedGammaTable10bitBase = 0X82;       //描述： GAMMA使能写入redgamma数据10bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusRedGammaTable10bitWrite = 0X82;       //描述： GAMMA使能写入redgamma数据10bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusRedGammaTable10bitRead = 0X8000_0082;       //描述： GAMMA使能写入redgamma数据10bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据10bit_TableLength
            /// </summary>
            public const ushort Enable22BitPlusRedGammaTable10bitLength = 4096;

            /// <summary>
            /// GAMMA使能写入greengamma数据10bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusGreenGammaTable10bitBase = 0X83;       //描述： GAMMA使能写入greengamma数据10bit_TableBase
            /// <summary>
            /// GAMMA使能写入greengamma数据10bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusGreenGammaTable10bitWrite = 0X83;       //描述： GAMMA使能写入greengamma数据10bit_TableBase
            /// <summary>
            /// GAMMA使能写入greengamma数据10bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusGreenGammaTable10bitRead = 0X8000_0083;       //描述： GAMMA使能写入greengamma数据10bit_TableBase
            /// <summary>
            /// GAMMA使能写入greengamma数据10bit_TableLength
            /// </summary>
            public const ushort Enable22BitPlusGreenGammaTable10bitLength = 4096;

            /// <summary>
            /// GAMMA使能写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusBlueGammaTable10bitBase = 0X84;       //描述：GAMMA使能写入bluegamma数据10bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusBlueGammaTable10bitWrite = 0X84;   //描述：GAMMA使能写入bluegamma数据10bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusBlueGammaTable10bitRead = 0X8000_0084;   //描述：GAMMA使能写入bluegamma数据10bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据10bit_TableLength
            /// </summary>
            public const ushort Enable22BitPlusBlueGammaTable10bitLength = 4096;        //描述：GAMMA使能写入bluegamma数据10bit_Table长度

            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusRedGammaTable12bitBase = 0X85;       //描述： GAMMA使能写入redgamma数据12bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusRedGammaTable12bitWrite = 0X85;       //描述： GAMMA使能写入redgamma数据12bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusRedGammaTable12bitRead = 0X8000_0085;       //描述： GAMMA使能写入redgamma数据12bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableLength
            /// </summary>
            public const ushort Enable22BitPlusRedGammaTable12bitLength = 16384;         //描述：GAMMA使能写入redgamma数据12bit_Table长度

            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusGreenGammaTable12bitBase = 0X86;       //描述：GAMMA使能写入greengamma数据12bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusGreenGammaTable12bitWrite = 0X86;   //描述：GAMMA使能写入greengamma数据12bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusGreenGammaTable12bitRead = 0X8000_0086;   //描述：GAMMA使能写入greengamma数据12bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableLength
            /// </summary>
            public const ushort Enable22BitPlusGreenGammaTable12bitLength = 16384;      //描述：GAMMA使能写入greengamma数据12bit_Table长度

            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusBlueGammaTable12bitBase = 0X87;       //描述：GAMMA使能写入bluegamma数据12bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusBlueGammaTable12bitWrite = 0X87;   //描述：GAMMA使能写入bluegamma数据12bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Enable22BitPlusBlueGammaTable12bitRead = 0X8000_0087;  //描述：GAMMA使能写入bluegamma数据12bit_TableBase
            /// <summary>
            /// GAMMA使能写入redgamma数据12bit_TableLength
            /// </summary>
            public const ushort Enable22BitPlusBlueGammaTable12bitLength = 16384;        //描述：GAMMA使能写入bluegamma数据12bit_Table长度

            /// <summary>
            /// GAMMA禁止写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusRedGammaTable8bitBase = 0X61;       //描述： GAMMA禁止写入redgamma数据8bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusRedGammaTable8bitWrite = 0X61;       //描述： GAMMA禁止写入redgamma数据8bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusRedGammaTable8bitRead = 0X8000_0061;       //描述： GAMMA禁止写入redgamma数据8bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据8bit_TableLength
            /// </summary>
            public const ushort Disable22BitPlusRedGammaTable8bitLength = 1024;         //描述：GAMMA禁止写入redgamma数据8bit_Table长度

            /// <summary>
            /// GAMMA禁止写入greengamma数据8bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusGreenGammaTable8bitBase = 0X62;       //描述：GAMMA禁止写入greengamma数据8bit_TableBase
            /// <summary>
            /// GAMMA禁止写入greengamma数据8bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusGreenGammaTable8bitWrite = 0X62;   //描述：GAMMA禁止写入greengamma数据8bit_TableBase
            /// <summary>
            /// GAMMA禁止写入greengamma数据8bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusGreenGammaTable8bitRead = 0X8000_0062;   //描述：GAMMA禁止写入greengamma数据8bit_TableBase
            /// <summary>
            /// GAMMA禁止写入greengamma数据8bit_TableLength
            /// </summary>
            public const ushort Disable22BitPlusGreenGammaTable8bitLength = 1024;      //描述：GAMMA禁止写入greengamma数据8bit_Table长度

            /// <summary>
            /// GAMMA禁止写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusBlueGammaTable8bitBase = 0X63;       //描述：GAMMA禁止写入bluegamma数据8bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusBlueGammaTable8bitWrite = 0X63;   //描述：GAMMA禁止写入bluegamma数据8bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据8bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusBlueGammaTable8bitRead = 0X8000_0063;  //描述：GAMMA禁止写入bluegamma数据8bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据8bit_TableLength
            /// </summary>
            public const ushort Disable22BitPlusBlueGammaTable8bitLength = 1024;        //描述：GAMMA禁止写入bluegamma数据8bit_Table长度

            /// <summary>
            /// GAMMA禁止写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusRedGammaTable10bitBase = 0X64;       //描述： GAMMA禁止写入redgamma数据10bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusRedGammaTable10bitWrite = 0X64;       //描述： GAMMA禁止写入redgamma数据10bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusRedGammaTable10bitRead = 0X8000_0064;       //描述： GAMMA禁止写入redgamma数据10bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据10bit_TableLength
            /// </summary>
            public const ushort Disable22BitPlusRedGammaTable10bitLength = 4096;        //描述：GAMMA禁止写入redgamma数据10bit_Table长度

            /// <summary>
            /// GAMMA禁止写入greengamma数据10bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusGreenGammaTable10bitBase = 0X65;       //描述：GAMMA禁止写入greengamma数据10bit_TableBase
            /// <summary>
            /// GAMMA禁止写入greengamma数据10bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusGreenGammaTable10bitWrite = 0X65;   //描述：GAMMA禁止写入greengamma数据10bit_TableBase
            /// <summary>
            /// GAMMA禁止写入greengamma数据10bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusGreenGammaTable10bitRead = 0X8000_0065;   //描述：GAMMA禁止写入greengamma数据10bit_TableBase
            /// <summary>
            /// GAMMA禁止写入greengamma数据10bit_TableLength
            /// </summary>
            public const ushort Disable22BitPlusGreenGammaTable10bitLength = 4096;      //描述：GAMMA禁止写入greengamma数据10bit_Table长度

            /// <summary>
            /// GAMMA禁止写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusBlueGammaTable10bitBase = 0X66;       //描述：GAMMA禁止写入bluegamma数据10bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusBlueGammaTable10bitWrite = 0X66;     //描述：GAMMA禁止写入bluegamma数据10bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据10bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusBlueGammaTable10bitRead = 0X80000066;     //描述：GAMMA禁止写入bluegamma数据10bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据10bit_TableLength
            /// </summary>
            public const ushort Disable22BitPlusBlueGammaTable10bitLength = 4096;       //描述：GAMMA禁止写入bluegamma数据10bit_Table长度

            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusRedGammaTable12bitBase = 0X67;       //描述： GAMMA禁止写入redgamma数据12bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusRedGammaTable12bitWrite = 0X67;       //描述： GAMMA禁止写入redgamma数据12bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusRedGammaTable12bitRead = 0X80000067;       //描述： GAMMA禁止写入redgamma数据12bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableLength
            /// </summary>
            public const ushort Disable22BitPlusRedGammaTable12bitLength = 16384;       //描述：GAMMA禁止写入redgamma数据12bit_Table长度

            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusGreenGammaTable12bitBase = 0X68;       //描述：GAMMA禁止写入greengamma数据12bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusGreenGammaTable12bitWrite = 0X68;   //描述：GAMMA禁止写入greengamma数据12bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusGreenGammaTable12bitRead = 0X80000068;   //描述：GAMMA禁止写入greengamma数据12bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableLength
            /// </summary>
            public const ushort Disable22BitPlusGreenGammaTable12bitLength = 16384;      //描述：GAMMA禁止写入greengamma数据12bit_Table长度

            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusBlueGammaTable12bitBase = 0X69;       //描述：GAMMA禁止写入bluegamma数据12bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusBlueGammaTable12bitWrite = 0X69;   //描述：GAMMA禁止写入bluegamma数据12bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableBase
            /// </summary>
            public const uint Disable22BitPlusBlueGammaTable12bitRead = 0X80000069;  //描述：GAMMA禁止写入bluegamma数据12bit_TableBase
            /// <summary>
            /// GAMMA禁止写入redgamma数据12bit_TableLength
            /// </summary>
            public const ushort Disable22BitPlusBlueGammaTable12bitLength = 16384;        //描述：GAMMA禁止写入bluegamma数据12bit_Table长度
            #endregion

            #region 4.2.2.ICND2055显示伽玛
            /// <summary>
            /// This is the ICND2055 output maximum gamma tag. It uses the usual pattern: base and
            /// write are 0x4F, and read is 0x4F with the top bit set.
            /// </summary>
            public const uint ICND2055OutMaxGammaBase = 0X4F;
            /// <summary>
            /// The write value equals the base value, 0x4F.
            /// </summary>
            public const uint ICND2055OutMaxGammaWrite = 0X4F;
            /// <summary>
            /// This is 0x4F ORed with ReadOrValue.
            /// </summary>
            public const uint ICND2055OutMaxGammaRead = 0X8000004F;

            /// <summary>
            /// The payload is 2 bytes in both directions.
            /// </summary>
            public const ushort ICND2055OutMaxGammaLength = 2;
            #endregion

            #region 设置gamma应用生成|写
            /// <summary>
            /// 设置gamma应用生成|写
            /// </summary>
            public const uint GammaApplyBase = 0X6E;       //描述： 1,3,7
            /// <summary>
            /// This is the same tag (0x6E) as the outer ScanBoardGammaApplyTagWrite, with the same
            /// 2-byte length. Keep both in step.
            /// </summary>
            public const uint GammaApplyWrite = 0X6E;           //描述： 1,2

            /// <summary>
            /// This must match the outer ScanBoardGammaApplyLength, which is also 2.
            /// </summary>
            public const ushort GammaApplyLength = 2;           //描述： 1,2
            #endregion
        }

        /// <summary>
        /// These are the monitoring tags. CommunicationErrorClear (0x48) is write-only, and
        /// MonitorData (0x49) is read-only, so each has only the direction it uses. The read
        /// returns a 1024-byte block.
        /// </summary>
        public static class MonitorInfo
        {
        
            #region 7.8.1.清除屏幕监控应用状态信息
            /// <summary>
            /// 第四代清除双MCU|通信错误计数|写
            /// </summary>
            public const uint CommunicationErrorClearBase = 0X48;
            /// <summary>
            /// 第四代清除双MCU|通信错误计数|写
            /// </summary>
            public const uint CommunicationErrorClearWrite = 0X48;
            /// <summary>
            /// 第四代清除双MCU|通信错误计数Length
            /// </summary>
            public const ushort CommunicationErrorClearLength = 1;
            #endregion

            #region 7.8.2.屏监控应用状态信息
            /// <summary>
            /// 第四代设置屏双MCU|通信错误计数|读
            /// </summary>
            public const uint MonitorDataBase = 0X49;
            /// <summary>
            /// 第四代设置屏双MCU|通信错误计数|读
            /// </summary>
            public const uint MonitorDataRead = 0X80000049;
            /// <summary>
            /// 第四代设置屏双MCU|通信错误计数Length
            /// </summary>
            public const ushort MonitorDataLength = 1024;
            #endregion
        }


        #region 设置扫描板线性/常规软件微调|写
        /// <summary>
        /// 设置扫描板线性/常规软件微调|写
        /// </summary>
        public const uint OutTestRegTagBase = 0XA1;
        /// <summary>
        /// 设置扫描板线性/常规软件微调|写
        /// </summary>
        public const uint OutTestRegTagWrite = 0XA1;
        /// <summary>
        /// 设置扫描板线性/常规软件微调|读
        /// </summary>
        public const uint OutTestRegTagRead = 0X800000A1;
        /// <summary>
        /// 设置扫描板线性/常规软件微调|长度
        /// </summary>
        public const ushort OutTestRegTagLength = 1;
        #endregion

        #region 设置扫描板02点微调参数|写
        /// <summary>
        /// 设置扫描板02点微调参数|写
        /// </summary>
        public const uint ScanBoard02ParamTagBase = 0XA0;       //描述： 设置扫描板02点微调参数
        /// <summary>
        /// 设置扫描板02点微调参数|写
        /// </summary>
        public const uint ScanBoard02ParamTagWrite = 0XA0;
        /// <summary>
        /// 设置扫描板02点微调参数|读
        /// </summary>
        public const uint ScanBoard02ParamTagRead = 0X800000A0;
        /// <summary>
        /// 设置扫描板02点微调参数长度
        /// </summary>
        public const ushort ScanBoard02ParamTagLength = 768;
        #endregion

        #region 设置串卡的自动校正XM开关|写
        /// <summary>
        /// 设置串卡的自动校正XM开关|写
        /// </summary>
        public const uint XMAutoResetOnBase = 0X94;       //描述： 设置串卡的自动校正XM开关
        /// <summary>
        /// 设置串卡的自动校正XM开关|写
        /// </summary>
        public const uint XMAutoResetOnWrite = 0X94;
        /// <summary>
        /// 设置串卡的自动校正XM开关|读
        /// </summary>
        public const uint XMAutoResetOnRead = 0X80000094;
        /// <summary>
        /// 设置串卡的自动校正XM开关长度
        /// </summary>
        public const ushort XMAutoResetOnLength = 1;
        #endregion

        #region 发送扫描板暗场校正测试数据开关|写
        /// <summary>
        /// This sends the dark-field correction test data switch, on tag 0x7E. Base and write share
        /// the value.
        /// </summary>
        public const uint OutBlackBase = 0X7E;       //描述： 设置扫描板暗场和线性矫正开关
        /// <summary>
        /// The write tag is identical to OutBlackBase.
        /// </summary>
        public const uint OutBlackWrite = 0X7E;       //描述： 设置扫描板暗场和线性矫正开关
        /// <summary>
        /// This is 0x7E with the read bit (0x80000000) set.
        /// </summary>
        public const uint OutBlackRead = 0X8000007E;       //描述： 设置扫描板暗场和线性矫正开关
        /// <summary>
        /// The switch payload is one byte in both directions.
        /// </summary>
        public const ushort OutBlackLength = 1;       //描述： 设置扫描板暗场和线性矫正开关
        #endregion

        #region 设置自由间距|写
        /// <summary>
        /// 设置自由间距|写
        /// </summary>
        public const uint SoftWareSpacingBase = 0X4A;       //描述： 设置自由间距
        /// <summary>
        /// 设置自由间距|写
        /// </summary>
        public const uint SoftWareSpacingWrite = 0X4A;
        /// <summary>
        /// 设置自由间距|读
        /// </summary>
        public const uint SoftWareSpacingRead = 0X8000004A;
        /// <summary>
        /// 设置自由间距长度
        /// </summary>
        public const ushort SoftWareSpacingLength = 0;

        /// <summary>
        /// 自由间距最大长度
        /// </summary>
        public const ushort SoftWareSpacingMaxLength = 0x8000;
        #endregion
    }
}
