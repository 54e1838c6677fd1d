/*
 * Holds the second-level card's scan, register and timing configuration as a Json.NET-serializable
 * object, with each property mapped to a fixed JSON key. CopyTo writes every field of this
 * instance into an existing target, and Clone builds a new instance and fills it through CopyTo,
 * so both follow one copy path. Scalar values are assigned directly. Array values are copied
 * either through ArrayUtils.Copy or through Array.Clone.
 */
using System;
using System.Collections.Generic;
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 二级卡的信息
    /// </summary>
    public class ReceiverCard02Info : Nova.SampleFrameWork.Common.IDeepCopyReferenceType<ReceiverCard02Info>,
    Nova.SampleFrameWork.Common.IDeepCloneable<ReceiverCard02Info>
    {

        /// <summary>
        /// 扫描是否作常规处理，true—FPGA作插入LED间隙的扫描处理,
        /// false—以前的两行合并输出给一行数据处理
        /// </summary>
        [JsonProperty(PropertyName = "isIrRegular")]
        public bool IsIrRegular { get; set; }

        /// <summary>
        /// 行偏移值
        /// </summary>
        [JsonProperty(PropertyName = "lineBias")]
        public int LineBias { get; set; }

        /// <summary>
        /// ABCD地址边界溢出
        /// </summary>
        [JsonProperty(PropertyName = "ABCDRollOver")]
        public bool ABCDRollOver { get; set; }
        /// <summary>
        /// 模式设置，true：对称模式
        /// false：非对称模式
        /// </summary>
        [JsonProperty(PropertyName = "isSymmetricalOutputMode")]
        public bool ISSymmetricalOutputMode { get; set; }
        /// <summary>
        /// 26组驱动芯片的第一套配置寄存器
        /// </summary>
        [JsonProperty(PropertyName = "firstConfigRegister")]
        public short[] FirstConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片的第二套配置寄存器
        /// </summary>
        [JsonProperty(PropertyName = "secondConfigRegister")]
        public short[] SecondConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片的第三套配置寄存器
        /// </summary>
        [JsonProperty(PropertyName = "thirdConfigRegister")]
        public short[] ThirdConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片的第四套配置寄存器
        /// </summary>
        [JsonProperty(PropertyName = "fourthConfigRegister")]
        public short[] ForthConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片的第五套配置寄存器
        /// </summary>
        [JsonProperty(PropertyName = "fifthConfigRegister")]
        public short[] FifthConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片的第六套配置寄存器
        /// </summary>
        [JsonProperty(PropertyName = "sixthConfigRegister")]
        public short[] SixthConfigRegister { get; set; }
        /// <summary>
        /// 数据时序参数设置变量
        /// </summary>
        [JsonProperty(PropertyName = "dataTimeCntNumReg")]
        public ushort[] DataTimeCntNumReg { get; set; }
        /// <summary>
        /// 数据时序参数设置变量
        /// </summary>
        [JsonProperty(PropertyName = "dataTimeTotalUnitNumReg")]
        public ushort[] DataTimeTotalUnitNumReg { get; set; }
        /// <summary>
        /// 数据时序参数设置变量
        /// </summary>
        [JsonProperty(PropertyName = "dataTimeClkOutNumReg")]
        public ushort[] DataTimeClkOutNumReg { get; set; }
        /// <summary>
        /// 消隐时序参数设置变量
        /// </summary>
        [JsonProperty(PropertyName = "oeTimeCntNumReg")]
        public ushort[] OeTimeCntNumReg { get; set; }

        /// <summary>
        /// 消隐时序参数设置变量
        /// </summary>
        [JsonProperty(PropertyName = "oeTimeTotalUnitNumReg")]
        public ushort[] OeTimeTotalUnitNumReg { get; set; }


        /// <summary>
        /// 消隐时序参数设置变量
        /// </summary>
        [JsonProperty(PropertyName = "oeTimeDecodeStartPosiReg")]
        public ushort[] OeTimeDecodeStartPosiReg { get; set; }


        /// <summary>
        /// 消隐时序参数设置变量
        /// </summary>
        [JsonProperty(PropertyName = "oeTimeRowStartPosiReg")]
        public ushort[] OeTimeRowStartPosiReg { get; set; }

        /// <summary>
        /// 消隐时序参数设置变量
        /// </summary>
        [JsonProperty(PropertyName = "oeTimeRowHighNumReg")]
        public ushort[] OeTimeRowHighNumReg { get; set; }


        /// <summary>
        /// 译码设置寄存器控制变量
        /// </summary>
        [JsonProperty(PropertyName = "outDecodeReg")]
        public byte[] OutDecodeReg { get; set; }
        /// <summary>
        /// 坏点修正参数  ”S.0.1.0h":所有点亮、"S.0.2.0h"：黑屏
        /// "S.0.3.0h"：点亮绿色（也用于发送行列输出检测）、"S.0.4.0h"：点亮藍色
        /// "S.0.5.0h"：点亮红色、"S.0.6.0h":点奇数行灭偶数行、"S.0.7.0h":点妒行偶数行
        /// </summary>
        [JsonProperty(PropertyName = "sendDataBadPoint")]
        public byte[] SendDataBadPoint { get; set; }
        /// <summary>
        /// 点检测参数 "S.0.0.0h":灭、"S.7.0.0h":正常、"S.0.3.0h"：点亮
        /// </summary>
        [JsonProperty(PropertyName = "sendDataPointDtect")]
        public byte[] SendDataPointDtect { get; set; }
        /// <summary>
        /// 正常显示参数"S.7.0.0h":有输出，"S.0.0.0h":关闭输出，每个驱动芯片34字节
        /// </summary>
        [JsonProperty(PropertyName = "sendDataDisplay")]
        public byte[] SendDataDisplay { get; set; }
        /// <summary>
        /// 发送检测后的参数 "S.7.0.0h":有输出，"S.0.0.0h":关闭输出，每个驱动芯片34字节
        /// </summary>
        [JsonProperty(PropertyName = "sendDataPowerOn")]
        public byte[] SendDataPowerOn { get; set; }
        /// <summary>
        /// 二级卡输出旋转角度
        /// </summary>
        [JsonProperty(PropertyName = "rotationDegree")]
        public byte RotationDegree { get; set; }

        /*RegisterDefine Begin
        * 扫描板二级卡口控制寄存器  控制显示单元组间交换扫描
        * 0：不使能
        * 1：使能
        * 设置初始值为0*/
        [JsonProperty(PropertyName = "groupExchangeEn")]
        public bool GroupExchangeEn { get; set; }
        /// <summary>
        /// 扫描板二级卡口控制寄存器 控制显示单元组间扫描调整
        /// 0：手动调整
        /// 1：自动调整
        /// 设置初始值为0
        /// </summary>
        [JsonProperty(PropertyName = "scanSequenceAdjustEn")]
        public byte ScanSequenceAdjustEn { get; set; }

        /// <summary>
        /// 扫描板二级卡口控制寄存器 数据传输使能和数据计数有效信号的参数调整
        /// 0：GPCLKIO前沿调整、数据发送提前
        /// 1：GPCLKO前沿调整、数据发送延后
        /// 设置初始值为0
        /// </summary>
        [JsonProperty(PropertyName = "tranEnCntValid")]
        public bool TranEnCntValid { get; set; }
        /// <summary>
        /// 扫描板二级卡口控制寄存器 每个数据组的第一行寄存器写入 GCLK 调整数据
        /// 0：保持正常 GCLK 数据
        /// 1：反转 GCLK 数据
        /// 设置初始值为0
        /// </summary>
        [JsonProperty(PropertyName = "fistLineGclkAdjustPara")]
        public byte FistLineGclkAdjustPara { get; set; }
        /// <summary>
        /// 16位数据慎用,FPGA写入多套配置寄存器模式.设置初始值为1
        /// </summary>
        [JsonProperty(PropertyName = "regCfgMode")]
        public byte RegCfgMode { get; set; }

        /*扫描模式统一为普通扫描，锁存模式为前锁存
        * 而且不再根据RealYRes决定是否要使用新驱动芯片模式
        * 直接发送该字段，做为是否使用DCLK的标志。
        * 黑匣子
        * */
        [JsonProperty(PropertyName = "driverDclkMode")]
        public byte DriverDclkMode { get; set; }
        /// <summary>
        /// 生产检测驱动芯片配置寄存器计数, FPGA检测需要发上来的数据
        /// </summary>
        [JsonProperty(PropertyName = "drivedDclkModeContinuation")]
        public byte DrivedDclkModeContinuation { get; set; }

        /// <summary>
        /// 选择灭灯检测用的配置几   
        /// </summary>
        [JsonProperty(PropertyName = "LEDCheckCfgNum")]
        public byte LEDCheckCfgNum { get; set; }
        /// <summary>
        /// 驱动方式 0为新驱动，1为普通驱动
        /// </summary>
        [JsonProperty(PropertyName = "newDriverType")]
        public Int16 NewDriverType { get; set; }

        /// <summary>
        /// 二级卡坏点是修正数据
        /// </summary>
        [JsonProperty(PropertyName = "badPointData")]
        public byte[] BadPointData { get; set; }

        /// <summary>
        /// This is serialized under a key that matches the property name, and CopyTo carries it
        /// over.
        /// </summary>
        [JsonProperty(PropertyName = "IsStarSwipPoint")]
        public bool IsStarSwipPoint { get; set; }


        /// <summary>
        /// Like the flag above, this is serialized under its own name and copied by CopyTo.
        /// </summary>
        [JsonProperty(PropertyName = "IsCommonStarSwipPoint")]
        public bool IsCommonStarSwipPoint { get; set; }

        /// <summary>
        /// 复制信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(ReceiverCard02Info obj)
        {
            // A null target is the only case that returns false, and nothing is written in that
            // case.
            if (obj == null)
            {
                return false;
            }
            else
            {
                // tempObj refers to the same object as obj, so every assignment below changes the
                // caller's instance in place.
                ReceiverCard02Info tempObj = obj;
                // ScreenDriveType has no JsonProperty attribute, but CopyTo still copies it, so
                // clones keep it even though it has no explicit JSON key.
                tempObj.ScreenDriveType = ScreenDriveType;
                tempObj.IsIrRegular = IsIrRegular;
                tempObj.LineBias = LineBias;
                tempObj.ABCDRollOver = ABCDRollOver;
                tempObj.ISSymmetricalOutputMode = ISSymmetricalOutputMode;
                // The six configuration register sets go through ArrayUtils.Copy instead of direct
                // assignment. The ushort timing arrays further down use Array.Clone instead.
                tempObj.FirstConfigRegister = ArrayUtils.Copy(FirstConfigRegister);
                tempObj.SecondConfigRegister = ArrayUtils.Copy(SecondConfigRegister);
                tempObj.ThirdConfigRegister = ArrayUtils.Copy(ThirdConfigRegister);
                tempObj.ForthConfigRegister = ArrayUtils.Copy(ForthConfigRegister);
                tempObj.FifthConfigRegister = ArrayUtils.Copy(FifthConfigRegister);
                tempObj.SixthConfigRegister = ArrayUtils.Copy(SixthConfigRegister);
                // The fields from RotationDegree to IsCommonStarSwipPoint are value types, so
                // plain assignment gives the target independent values.
                tempObj.RotationDegree = RotationDegree;
                tempObj.GroupExchangeEn = GroupExchangeEn;
                tempObj.ScanSequenceAdjustEn = ScanSequenceAdjustEn;
                tempObj.TranEnCntValid = TranEnCntValid;
                tempObj.FistLineGclkAdjustPara = FistLineGclkAdjustPara;
                tempObj.RegCfgMode = RegCfgMode;
                tempObj.DriverDclkMode = DriverDclkMode;
                tempObj.LEDCheckCfgNum = LEDCheckCfgNum;
                tempObj.NewDriverType = NewDriverType;
                tempObj.IsStarSwipPoint = IsStarSwipPoint;
                tempObj.IsCommonStarSwipPoint = IsCommonStarSwipPoint;

                // The four send-data byte arrays use the same ArrayUtils.Copy path as the register
                // sets.
                tempObj.SendDataDisplay = ArrayUtils.Copy(SendDataDisplay);
                tempObj.SendDataBadPoint = ArrayUtils.Copy(SendDataBadPoint);
                tempObj.SendDataPowerOn = ArrayUtils.Copy(SendDataPowerOn);
                tempObj.SendDataPointDtect = ArrayUtils.Copy(SendDataPointDtect);
                // With ?. a null source array stays null. Otherwise Clone makes a new ushort array
                // with the same values, and because the elements are value types, editing one
                // array does not affect the other.
                tempObj.DataTimeCntNumReg = (ushort[])DataTimeCntNumReg?.Clone();
                tempObj.DataTimeTotalUnitNumReg = (ushort[])DataTimeTotalUnitNumReg?.Clone();
                tempObj.DataTimeClkOutNumReg = (ushort[])DataTimeClkOutNumReg?.Clone();
                tempObj.OeTimeCntNumReg = (ushort[])OeTimeCntNumReg?.Clone();
                tempObj.OeTimeTotalUnitNumReg = (ushort[])OeTimeTotalUnitNumReg?.Clone();
                tempObj.OeTimeDecodeStartPosiReg = (ushort[])OeTimeDecodeStartPosiReg?.Clone();
                tempObj.OeTimeRowStartPosiReg = (ushort[])OeTimeRowStartPosiReg?.Clone();
                tempObj.OeTimeRowHighNumReg = (ushort[])OeTimeRowHighNumReg?.Clone();
                // The decode register and bad-point data go through ArrayUtils.Copy, the same as
                // the other byte arrays.
                tempObj.OutDecodeReg = ArrayUtils.Copy(OutDecodeReg);
                tempObj.BadPointData = ArrayUtils.Copy(BadPointData);
                // These two assignments come after the arrays. Each assignment is independent, so
                // the order does not change the result.
                tempObj.DrivedDclkModeContinuation = DrivedDclkModeContinuation;
                // The JSON key for this property is "IsRegularNew", not the property name, so
                // payloads must use that key.
                tempObj.IsIrRegularNew = IsIrRegularNew;
                return true;
            }
        }

        /// <summary>
        /// 扫描屏驱动类型（是否分P4.81芯片……）
        /// </summary>
        public ModuleScreenDriverType ScreenDriveType { get; set; }


        /// <summary>
        /// 是否为新规格单元板 平驱--行错位
        /// </summary>
        [JsonProperty(PropertyName = "IsRegularNew")]
        public bool IsIrRegularNew { get; set; } = false;

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public ReceiverCard02Info Clone()
        {
            // The new instance starts with the default value of every property, and CopyTo then
            // overwrites each one.
            ReceiverCard02Info tempObj = new ReceiverCard02Info();
            // CopyTo fails only for a null target, and tempObj was just created, so this check
            // does not trigger here.
            if (!this.CopyTo(tempObj))
            {
                return null;
            }
            return tempObj;
        }
    }
}
