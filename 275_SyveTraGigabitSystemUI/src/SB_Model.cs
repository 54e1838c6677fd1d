/*
 * Two data models for the scan-board grid. The first is one module's flash ID record with its bus,
 * cascade position and rectangle. The second is one scan board's region data, monitoring record
 * and switch states, with its grid cell and keys. The ID record copies itself member by member in
 * Clone. The board record copies into an existing object through CopyTo, and its Clone builds on
 * CopyTo, duplicating the nested monitoring and region objects through their own Clone methods.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一个模组的闪灯ID信息
    /// </summary>
    public class SBModuelFlashIDInfo
    {
        /// <summary>
        /// 发送盒索引
        /// </summary>
        public int Sender;

        /// <summary>
        /// 网口索引
        /// </summary>
        public int Port;

        /// <summary>
        /// 级联箱索引
        /// </summary>
        public int ScanBd;
        
        /// <summary>
        /// 总线索引
        /// </summary>
        public int Bus;

        /// <summary>
        /// ID
        /// </summary>
        public string Id;

        public int ConnectFlashIndex;

        /// <summary>
        /// X, Y, Height and Width are copied by Clone but ignored by IsEqual.
        /// </summary>
        public int X;
        public int Y;
        public int Height;
        public int Width;

        /// <summary>
        /// 读取状态
        /// </summary>
        public ReadTimeValid ReadState;

        #region 克隆判等
        /// <summary>
        /// 克隆
        /// </summary>
        public SBModuelFlashIDInfo Clone()
        {
            // All eleven fields are value types, enums or strings, so this member-wise copy gives
            // a record that shares nothing mutable with the source.
            return new SBModuelFlashIDInfo()
            {
                Sender = this.Sender,
                Port = this.Port,
                ScanBd = this.ScanBd,
                Bus = this.Bus,
                Id = this.Id,
                ConnectFlashIndex = this.ConnectFlashIndex,
                X = this.X,
                Y = this.Y,
                Height = this.Height,
                Width = this.Width,
                ReadState = this.ReadState,
                
            };
        }
        
        /// <summary>
        /// 检查模组地址、Id是否一样
        /// </summary>
        public bool IsEqual(SBModuelFlashIDInfo sBModuelFlashID)
        {
            // Bus, ConnectFlashIndex, ReadState and the rectangle are not compared, so two records
            // on different buses with the same ID match. Id uses string ==, under which two nulls
            // are equal, and a null argument throws.
            return sBModuelFlashID.Sender == this.Sender && sBModuelFlashID.Port == this.Port && sBModuelFlashID.ScanBd == this.ScanBd && sBModuelFlashID.Id == this.Id;
        }
        #endregion
    }

    /// <summary>
    /// 扫描板信息和在线监控信息
    /// </summary>
    public class SBInfoAndMonitorInfo
    {
        /// <summary>
        /// 扫描板监控的数据，写0x8082时得到的数据
        /// </summary>
        public FlashRunTimeInfo MonitorData = null;    

        /// <summary>
        /// 扫描板数据
        /// </summary>
        public ScanBoardRegionInfo ScanBordInfo = null;

        /// <summary>
        /// 开关状态列表
        /// </summary>
        public List<bool> GeneralSwitchList = null;

        /// <summary>
        /// 虚拟模式类型
        /// </summary>
        public VirtualModeType virModeType = VirtualModeType.None;

        /// <summary>
        /// 网格列索引
        /// </summary>
        public int SBColIndex = 0;

        /// <summary>
        /// 网格行索引
        /// </summary>
        public int SBRowIndex = 0;

        /// <summary>
        /// 端口名
        /// </summary>
        public string CommPortName = "";

        /// <summary>
        /// 所在的行索引
        /// </summary>
        public byte ScreenIndex = 0;

        /// <summary>
        /// 类型+发送索引+网口索引+级联索引
        /// </summary>
        public string SBAddress = "";

        /// <summary>
        /// 类型+发送索引+网口索引+级联索引
        /// </summary>
        public string SBRectKey = "";

        #region IClone成员
        /// <summary>
        /// Only SBInfoAndMonitorInfo targets are accepted. Every field is overwritten, and nulls
        /// are carried over explicitly, so the target keeps no leftovers from earlier content.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is SBInfoAndMonitorInfo))
            {
                return false;
            }

            SBInfoAndMonitorInfo sbInfo = ((SBInfoAndMonitorInfo)obj);

            sbInfo.SBColIndex = this.SBColIndex;
            sbInfo.SBRowIndex = this.SBRowIndex;
            sbInfo.CommPortName = this.CommPortName;
            sbInfo.SBAddress = this.SBAddress;
            sbInfo.SBRectKey = this.SBRectKey;
            sbInfo.ScreenIndex = this.ScreenIndex;
            sbInfo.virModeType = this.virModeType;

            if (null != this.MonitorData)
            {
                sbInfo.MonitorData = (FlashRunTimeInfo)this.MonitorData.Clone();
            }
            else
            {
                sbInfo.MonitorData = null;
            }

            if (null != this.ScanBordInfo)
            {
                sbInfo.ScanBordInfo = (ScanBoardRegionInfo)this.ScanBordInfo.Clone();
            }
            else
            {
                sbInfo.ScanBordInfo = null;
            }
            if (null != this.GeneralSwitchList)
            {
                // A new list is built so the copy's switch states can change without affecting
                // this instance. Because bools are values, copying element by element is complete.
                sbInfo.GeneralSwitchList = new List<bool>();
                for (int i = 0; i < this.GeneralSwitchList.Count; i++)
                {
                    sbInfo.GeneralSwitchList.Add(this.GeneralSwitchList[i]);
                }
            }
            else
            {
                sbInfo.GeneralSwitchList = null;
            }

            return true;
        }
        #endregion

        #region IClone成员
        public object Clone()
        {
            SBInfoAndMonitorInfo cloneObj = new SBInfoAndMonitorInfo();

            // The target is freshly built with the matching type, so CopyTo returns true and Clone
            // does not return null here.
            bool ret = this.CopyTo(cloneObj);

            if (!ret)
            {
                return null;
            }

            return cloneObj;
        }
        #endregion
    }

}
