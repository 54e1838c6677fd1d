/*
 * Holds one sender's 3D settings, which Sender3DConfigAccessor serializes to XML and packs into a
 * zip configuration file. Older fields (model ID, version, DVI type, four DVI offsets and a delay)
 * sit beside frame properties and per-card right-eye offsets, and XmlSerializer writes every
 * public read-write property. PerCardOffsetRows has no initializer, and neither does each row's
 * DviOffsets, so both are null on a new instance until the caller or deserialization fills them.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    [Serializable]
    public class Sender3DConfig
    {
        //旧的
        public string ModelID
        {
            get { return _modelID; }
            set { _modelID = value; }
        }

        //旧的
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        //旧的
        public int DVIType { get; set; }

        /// <summary>
        /// 专用发送卡的帧属性：帧重组模式(0x01-左右格式，0x02-上下格式)
        /// </summary>
        public bool IsEmtExtend { get; set; }
        /// <summary>
        /// 专用发送卡的帧属性：帧格式(0x00-普通网格矩阵，0x01-哈哈镜)
        /// </summary>
        public int VideoType { get; set; }
        /// <summary>
        /// 专用发送卡的帧属性：绿色-左眼,蓝色-右眼；注意：字段为左右眼显示模式！！！
        /// </summary>
        public int LeftRightEyeType { get; set; }

        /// <summary>
        /// Empty-string defaults keep ModelID and Version non-null on a new instance.
        /// </summary>
        private string _modelID = "";
        private string _version = "";
        
        //老的
        private DVIOffset _dvi1 = new DVIOffset(); //发送卡1个DVI信号偏移值，为了方便这里用类表示，但实际存储的方式要实际情况处理
        //老的
        private DVIOffset _dvi2 = new DVIOffset(); //发送卡2个DVI信号偏移值
        //老的
        private DVIOffset _dvi3 = new DVIOffset(); //发送卡3个DVI信号偏移值
        //老的
        private DVIOffset _dvi4 = new DVIOffset(); //发送卡4个DVI信号偏移值

        /// <summary>
        /// Each DVI property returns the object created when the instance is constructed, unless a
        /// setter replaces it.
        /// </summary>
        public DVIOffset DVI1
        {
            get { return _dvi1; }
            set { _dvi1 = value; }
        }
        public DVIOffset DVI2
        {
            get { return _dvi2; }
            set { _dvi2 = value; }
        }
        public DVIOffset DVI3
        {
            get { return _dvi3; }
            set { _dvi3 = value; }
        }
        public DVIOffset DVI4
        {
            get { return _dvi4; }
            set { _dvi4 = value; }
        }

        //老的专用发送卡
        private EmtDelayTime _delayTime = new EmtDelayTime();

        /// <summary>
        /// DelayTime starts as an EmtDelayTime carrying its own defaults of 30, 30 and 24.
        /// </summary>
        public EmtDelayTime DelayTime
        {
            get { return _delayTime; }
            set { _delayTime = value; }
        }

        /// <summary>
        /// 是否上下镜像
        /// </summary>
        public bool IsDVILeftRight { get; set; }
        /// <summary>
        /// 是否为每张卡设置单独的右眼偏移值
        /// </summary>
        public bool IsPerCardRightEyeOffset { get; set; }
        /// <summary>
        /// 发送卡DVI数
        /// </summary>
        public int DviChannelCount { get; set; }

        /// <summary>
        /// 每张卡右眼偏移值
        /// </summary>
        public List<PerCardDviOffsets> PerCardOffsetRows { get; set; }
    }

    /// <summary>
    /// One row per sender card: SenderIndex counts from 1 rather than 0, and DviOffsets stays null
    /// until it is assigned.
    /// </summary>
    [Serializable]
    public class PerCardDviOffsets
    {
        /// <summary>
        /// 发送卡索引  1-N
        /// </summary>
        public int SenderIndex { get; set; }
        /// <summary>
        /// 发送卡右眼偏移值,长度对应发送卡的DVI数
        /// </summary>
        public List<int> DviOffsets { get; set; }
    }
}
