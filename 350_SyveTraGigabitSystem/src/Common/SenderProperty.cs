/*
 * Collects a sender's display settings: field rate, DVI source, audio, HD split, load and video
 * modes, HDR mode, IDs, serial number, and the Serdes and 3D flags. CopyTo writes all twelve of
 * these members onto another instance. Clone builds on CopyTo and returns null only if the copy
 * reports failure.
 */
using System;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class SenderProperty : ICopy, ICloneable
    {
        #region 【public属性】
        //显示场频
        public float FieldRate = 60;
        //DVI源选择
        public DviSelectMode DviSelect = (DviSelectMode)0x58;
        //DVI音视频是否同时输出选择
        public AudioControlMode AudioControl = (AudioControlMode)0x01;
        //DVI切图控制是按720p还是1080p输出的切图方式控制
        public HDEnableMode HDEnable = (HDEnableMode)0x05;
        //实时与预存播放模式下DVI2和3源图像的控制
        public SourceSelectLoadMode LoadSelect = (SourceSelectLoadMode)0x58;
        //存储播放播放模式下视频或音频选择
        public VedioSelectMode VedioSelect = (VedioSelectMode)0x01;
        /// <summary>
        /// An auto-property with no initializer, so a new instance holds the enum value equal to
        /// zero.
        /// </summary>
        public HDReModeState HDRMode { get; set; }

        //公司ID
        public int CompanyID = 0;
        //型号ID
        public int ModalID = 0;
        //发送卡SN
        public string SN;
        //是发送卡Serdes
        public bool IsSerdes = false;
        //是否3D使能
        public bool Is3DEnable = false;
        #endregion

        #region 【复制功能】bool CopyTo(object obj);相互深拷贝方法
        public bool CopyTo(object obj)
        {
            // The is test is false for null as well as for other types, so both cases return false
            // and leave obj untouched; no cast is tried before this check.
            bool flag = (obj is SenderProperty);
            if (!flag)
            {
                return false;
            }
            ((SenderProperty)obj).AudioControl = this.AudioControl;
            ((SenderProperty)obj).CompanyID = this.CompanyID;
            ((SenderProperty)obj).DviSelect = this.DviSelect;
            ((SenderProperty)obj).FieldRate = this.FieldRate;
            ((SenderProperty)obj).HDEnable = this.HDEnable;
            ((SenderProperty)obj).LoadSelect = this.LoadSelect;
            ((SenderProperty)obj).ModalID = this.ModalID;
            ((SenderProperty)obj).SN = this.SN;
            ((SenderProperty)obj).VedioSelect = this.VedioSelect;
            ((SenderProperty)obj).IsSerdes = this.IsSerdes;
            ((SenderProperty)obj).Is3DEnable = this.Is3DEnable;
            ((SenderProperty)obj).HDRMode = this.HDRMode;
            return true;
        }
        #endregion

        #region object ICloneable.Clone()
        public object Clone()
        {
            SenderProperty senderProperty = new SenderProperty();
            // A new SenderProperty always passes the is test, so with the CopyTo above this null
            // branch is not taken.
            if (!(this.CopyTo(senderProperty)))
            {
                return null;
            }
            else
            {
                return senderProperty;
            }
        }
        #endregion
    }
}
