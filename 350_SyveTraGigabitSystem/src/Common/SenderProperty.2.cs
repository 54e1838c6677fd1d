/*
 * Holds a sender card's settings. These are company, model and serial-number fields described as
 * auto-detected, a field rate defaulting to 60, and selections for DVI input, audio, HD
 * processing, load source and video register. It also holds SERDES and 3D flags. CopyTo copies all
 * eleven fields onto another SenderProperty, and Clone builds a default instance, fills it through
 * CopyTo, and returns null only if that call reports failure.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 发送卡属性
    /// </summary>
    [Serializable]
    public class SenderProperty : ICopy ,ICloneable
    {
        /// <summary>
        /// 厂家ID，自动识别
        /// </summary>
        public int CompanyID = 0;
        /// <summary>
        /// 机型ID，自动识别
        /// </summary>
        public int ModalID = 0;

        /// <summary>
        /// SN，自动识别
        /// </summary>
        public string SN;

        /// <summary>
        /// 场频
        /// </summary>
        public float FieldRate = 60;

        /// <summary>
        /// 接受卡输入源，DVI0/DVI1
        /// </summary>
        public DviSelectMode DviSelect = DviSelectMode.DVI0;

        /// <summary>
        /// 音频选择
        /// </summary>
        public AudioControlMode AudioControl = AudioControlMode.AES1;

        /// <summary>
        /// 高清或标清处理，高清或者标清
        /// </summary>
        public HDEnableMode HDEnable = HDEnableMode.HDOFF;

        /// <summary>
        /// SPI ROM存取设置,无图像或者加载图像(监控默认)
        /// </summary>
        public SourceSelectLoadMode LoadSelect = SourceSelectLoadMode.NVRAM;

        /// <summary>
        /// 视频寄存器选择 0:VR0 1:Vr1
        /// </summary>
        public VedioSelectMode VedioSelect = VedioSelectMode.VR1;

        /// <summary>
        /// 是否是SERDES卡
        /// </summary>
        public bool IsSerdes = false;
        /// <summary>
        /// 3D是否使能
        /// </summary>
        public bool Is3DEnable = false;

        /// <summary>
        /// 值复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {

            // The is test is false for null as well as for other types, so both cases return false
            // without a separate null check. The as cast below therefore never yields null.
            if (!(obj is SenderProperty)) return false;
            SenderProperty newSenderProperty = obj as SenderProperty;
            newSenderProperty.AudioControl = AudioControl;
            newSenderProperty.CompanyID = CompanyID;
            newSenderProperty.DviSelect = DviSelect;
            // The float is copied as is. The default of 60 applies only to instances that never
            // had it set.
            newSenderProperty.FieldRate = FieldRate;
            newSenderProperty.HDEnable = HDEnable;
            newSenderProperty.LoadSelect = LoadSelect;
            newSenderProperty.ModalID = ModalID;
            // The string is shared by reference, but strings are immutable, so neither object can
            // change the other's serial number through it.
            newSenderProperty.SN = SN;
            newSenderProperty.VedioSelect = VedioSelect;
            newSenderProperty.IsSerdes = IsSerdes;
            newSenderProperty.Is3DEnable = Is3DEnable;
            return true;
        }
        /// <summary>
        /// 复制一个对象，对已复制对象的任何修改都不会影响到本对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            SenderProperty newSenderProperty = new SenderProperty();
            // A new SenderProperty always passes the type test, so in practice Clone returns a
            // filled copy rather than null.
            if (!CopyTo(newSenderProperty)) return null;
            else return newSenderProperty;
        }
    }

}
