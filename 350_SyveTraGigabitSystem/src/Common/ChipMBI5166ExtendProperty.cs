/*
 * Defines setting holders for several LED driver chips. Each pairs properties that call
 * NotifyPropertyChanged with a CopyTo that writes its values into another object of a matching
 * type, and a Clone that makes a fresh object and fills it through CopyTo. The 5166 single-chip
 * holder keeps two byte settings, and the MY9366 holder keeps five settings for each of four
 * channels named R, G, B and VR. The RGBV holders for 5166, 5266, 2028 and SM16136 keep four
 * per-channel sub-objects in public fields and copy channel by channel through each sub-object's
 * own CopyTo. They report false if any channel fails, and they never replace a target's
 * sub-objects, only fill them.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5166 驱动IC扩展属性。
    /// </summary>
    public class ChipMBI5166ExtendProperty : ChipBaseExtendPropey
    {
        #region Properties

        /// <summary>
        /// 颜色补时值，范围：0～3（立即生效）、4～7（下帧生效）。
        /// </summary>
        public byte ColorCompensate
        {
            get { return _colorCompensate; }
            set
            {
                // The setter stores any byte without checking the documented 0 to 7 range, so a
                // value such as 9 is kept and copied as is.
                _colorCompensate = value;
                // NotifyPropertyChanged is called on every set, since no comparison with the old
                // value is made here.
                this.NotifyPropertyChanged("ColorCompensate");
            }
        }

        /// <summary>
        /// Latch关闭时间最小值组包位数（需要扫描Demo计算）
        /// </summary>
        public byte SetBlanking
        {
            get { return _setBlanking; }
            set
            {
                // Defaults to 0x00 and, like ColorCompensate, is stored without a range check.
                _setBlanking = value;
                this.NotifyPropertyChanged("SetBlanking");
            }
        }

        #endregion
        #region Private Members

        /// <summary>
        /// 颜色补时值，范围：0～3（立即生效）、4～7（下帧生效）。
        /// </summary>
        private byte _colorCompensate = 3;
        /// <summary>
        /// Latch关闭时间最小值组包位数（需要扫描Demo计算）
        /// </summary>
        private byte _setBlanking = 0x00;

        #endregion

        #region 复制克隆扩展属性
        /// <summary>
        /// 将自身属性值复制给传入对象obj。
        /// obj中类型错误导致的复制失败由调用者处理。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target gives false rather than an exception; the RGBV holders below depend on
            // this when one of the target's channel fields is null.
            if (obj == null)
            {
                return false;
            }

            // Any object that is neither this class nor a subclass of it is turned away with false
            // and left unchanged.
            if (!(obj is ChipMBI5166ExtendProperty))
            {
                return false;
            }

            ChipMBI5166ExtendProperty tarProperty = (ChipMBI5166ExtendProperty)obj;

            // Both values go through the target's setters, so each one calls NotifyPropertyChanged
            // on the target.
            tarProperty.ColorCompensate = this.ColorCompensate;
            tarProperty.SetBlanking = this.SetBlanking;

            return true;
        }

        /// <summary>
        /// 克隆扩展属性，返回克隆失败时返回null。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Starts at the defaults, ColorCompensate 3 and SetBlanking 0x00, which CopyTo then
            // overwrites.
            ChipMBI5166ExtendProperty tarProperty = new ChipMBI5166ExtendProperty();
            // For this class's CopyTo, a fresh non-null instance of the same class passes both
            // checks, so Clone returns the copy.
            if (CopyTo(tarProperty))
            {
                return tarProperty;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// 5166 RGBV扩展属性。
    /// </summary>
    public class Chip5166RGBVExtendPropey : ChipBaseExtendPropey
    {
        #region Property

        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipMBI5166ExtendProperty RedProperty = new ChipMBI5166ExtendProperty();
        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipMBI5166ExtendProperty GreenProperty = new ChipMBI5166ExtendProperty();
        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipMBI5166ExtendProperty BlueProperty = new ChipMBI5166ExtendProperty();
        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipMBI5166ExtendProperty VRedProperty = new ChipMBI5166ExtendProperty();

        #endregion

        #region 复制克隆扩展属性
        /// <summary>
        /// 将自身属性值复制给传入对象obj。
        /// obj中类型错误导致的复制失败由调用者处理。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target fails before any channel is touched.
            if (obj == null)
            {
                return false;
            }

            // Because the test uses is, a Chip5266RGBVExtendPropey is accepted as a target, and a
            // 5266 source can copy into a 5166 target, since the inherited CopyTo checks only for
            // this base class.
            if (!(obj is Chip5166RGBVExtendPropey))
            {
                return false;
            }

            Chip5166RGBVExtendPropey tarProperty = (Chip5166RGBVExtendPropey)obj;

            // Starts true and is only ever cleared, so a single failing channel makes the whole
            // result false.
            bool isSucceed = true;
            // Copies into the target's existing channel object instead of assigning this
            // reference, so the two holders never share channel objects; a null channel on the
            // target makes this call return false.
            if (!this.RedProperty.CopyTo(tarProperty.RedProperty))
            {
                isSucceed = false;
            }
            // Each channel is tried even after an earlier failure, because these are separate ifs
            // with no early return; a false result can therefore arrive with other channels
            // already copied.
            if (!this.GreenProperty.CopyTo(tarProperty.GreenProperty))
            {
                isSucceed = false;
            }
            if (!this.BlueProperty.CopyTo(tarProperty.BlueProperty))
            {
                isSucceed = false;
            }
            if (!this.VRedProperty.CopyTo(tarProperty.VRedProperty))
            {
                isSucceed = false;
            }

            // Example: if only the target's BlueProperty is null, red, green and VRed are copied
            // and this returns false.
            return isSucceed;
        }

        /// <summary>
        /// 克隆扩展属性，返回克隆失败时返回null。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The Chip5266RGBVExtendPropey subclass inherits this Clone, so cloning one gives a
            // Chip5266RGBVExtendPropey.
            Chip5166RGBVExtendPropey tarProperty = (this is Chip5266RGBVExtendPropey) ? new Chip5266RGBVExtendPropey() : new Chip5166RGBVExtendPropey();
            // If CopyTo reports false, the partly filled object is discarded and the caller gets
            // null, so callers must check for null.
            if (CopyTo(tarProperty))
            {
                return tarProperty;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// 5266 RGBV扩展属性。
    /// </summary>
    public class Chip5266RGBVExtendPropey : Chip5166RGBVExtendPropey
    {
    }

    /// <summary>
    /// 2028 RGBV扩展属性。
    /// </summary>
    public class Chip2028RGBVExtendPropey : ChipBaseExtendPropey
    {
        #region Property

        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipSUM2028ExtendProperty RedProperty = new ChipSUM2028ExtendProperty();
        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipSUM2028ExtendProperty GreenProperty = new ChipSUM2028ExtendProperty();
        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipSUM2028ExtendProperty BlueProperty = new ChipSUM2028ExtendProperty();
        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipSUM2028ExtendProperty VRedProperty = new ChipSUM2028ExtendProperty();

        #endregion


        #region 复制克隆扩展属性
        /// <summary>
        /// 将自身属性值复制给传入对象obj。
        /// obj中类型错误导致的复制失败由调用者处理。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Uses the same channel-by-channel scheme as the 5166 holder, but each channel is a
            // ChipSUM2028ExtendProperty, whose CopyTo writes its six settings.
            if (obj == null)
            {
                return false;
            }

            // Only this class or a subclass is accepted; a 5166 holder is refused even though its
            // four fields have the same names.
            if (!(obj is Chip2028RGBVExtendPropey))
            {
                return false;
            }

            Chip2028RGBVExtendPropey tarProperty = (Chip2028RGBVExtendPropey)obj;

            bool isSucceed = true;
            // Writes into the target's own red channel object; a null there gives false for this
            // channel only.
            if (!this.RedProperty.CopyTo(tarProperty.RedProperty))
            {
                isSucceed = false;
            }
            if (!this.GreenProperty.CopyTo(tarProperty.GreenProperty))
            {
                isSucceed = false;
            }
            if (!this.BlueProperty.CopyTo(tarProperty.BlueProperty))
            {
                isSucceed = false;
            }
            if (!this.VRedProperty.CopyTo(tarProperty.VRedProperty))
            {
                isSucceed = false;
            }

            // Returns false if any of the four channel copies failed, while the channels that
            // succeeded stay written on the target.
            return isSucceed;
        }

        /// <summary>
        /// 克隆扩展属性，返回克隆失败时返回null。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh holder has four new channel objects of its own, so the clone shares none
            // with the source.
            Chip2028RGBVExtendPropey tarProperty = new Chip2028RGBVExtendPropey();
            // Null is returned only when CopyTo reports false.
            if (CopyTo(tarProperty))
            {
                return tarProperty;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// SM16136 RGB扩展属性。
    /// </summary>
    public class ChipSM16136RGBExtendProperty : ChipBaseExtendPropey
    {

        #region Property

        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipSM16136ExtendProperty RedProperty = new ChipSM16136ExtendProperty();
        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipSM16136ExtendProperty GreenProperty = new ChipSM16136ExtendProperty();
        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipSM16136ExtendProperty BlueProperty = new ChipSM16136ExtendProperty();
        /// <summary>
        /// RGBV扩展属性。
        /// </summary>
        public ChipSM16136ExtendProperty VRedProperty = new ChipSM16136ExtendProperty();

        #endregion

        #region 复制克隆扩展属性
        /// <summary>
        /// 将自身属性值复制给传入对象obj。
        /// obj中类型错误导致的复制失败由调用者处理。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Despite the RGB name, this holder keeps four channel fields, the fourth being
            // VRedProperty, and copies all four like the RGBV holders.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipSM16136RGBExtendProperty))
            {
                return false;
            }

            ChipSM16136RGBExtendProperty tarProperty = (ChipSM16136RGBExtendProperty)obj;

            bool isSucceed = true;
            // Delegates to the channel type's own CopyTo; this holder only combines the four
            // results.
            if (!this.RedProperty.CopyTo(tarProperty.RedProperty))
            {
                isSucceed = false;
            }
            if (!this.GreenProperty.CopyTo(tarProperty.GreenProperty))
            {
                isSucceed = false;
            }
            if (!this.BlueProperty.CopyTo(tarProperty.BlueProperty))
            {
                isSucceed = false;
            }
            if (!this.VRedProperty.CopyTo(tarProperty.VRedProperty))
            {
                isSucceed = false;
            }

            // Returns false if any channel's CopyTo returned false; there is no rollback of
            // channels already written.
            return isSucceed;
        }

        /// <summary>
        /// 克隆扩展属性，返回克隆失败时返回null。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh holder brings four new channel objects, which CopyTo fills from this
            // holder's channels.
            ChipSM16136RGBExtendProperty tarProperty = new ChipSM16136RGBExtendProperty();
            if (CopyTo(tarProperty))
            {
                return tarProperty;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// MY9366 驱动IC扩展属性。
    /// </summary>
    public class ChipMY9366ExtendProperty : ChipBaseExtendPropey
    {
        #region Properties

        /// <summary>
        /// R通道首扫补偿时间
        /// </summary>
        public byte RFirstScancompensation
        {
            get { return _rFirstScancompensation; }
            set
            {
                // Stored as given with no range check, as in every setter of this class; each
                // setter calls NotifyPropertyChanged with its own property name.
                _rFirstScancompensation = value;
                this.NotifyPropertyChanged("RFirstScancompensation");
            }
        }
        /// <summary>
        /// G通道首扫补偿时间
        /// </summary>
        public byte GFirstScancompensation
        {
            get { return _gFirstScancompensation; }
            set
            {
                _gFirstScancompensation = value;
                this.NotifyPropertyChanged("GFirstScancompensation");
            }
        }
        /// <summary>
        /// B通道首扫补偿时间
        /// </summary>
        public byte BFirstScancompensation
        {
            get { return _bFirstScancompensation; }
            set
            {
                _bFirstScancompensation = value;
                this.NotifyPropertyChanged("BFirstScancompensation");
            }
        }
        /// <summary>
        /// VR通道首扫补偿时间
        /// </summary>
        public byte VRFirstScancompensation
        {
            get { return _vrFirstScancompensation; }
            set
            {
                _vrFirstScancompensation = value;
                this.NotifyPropertyChanged("VRFirstScancompensation");
            }
        }
        /// <summary>
        /// R通道亮线小调幅度
        /// </summary>
        public byte RSmallAdjust
        {
            get { return _rSmallAdjust; }
            set
            {
                _rSmallAdjust = value;
                this.NotifyPropertyChanged("RSmallAdjust");
            }
        }
        /// <summary>
        /// G通道亮线小调幅度
        /// </summary>
        public byte GSmallAdjust
        {
            get { return _gSmallAdjust; }
            set
            {
                _gSmallAdjust = value;
                this.NotifyPropertyChanged("GSmallAdjust");
            }
        }
        /// <summary>
        /// B通道亮线小调幅度
        /// </summary>
        public byte BSmallAdjust
        {
            get { return _bSmallAdjust; }
            set
            {
                _bSmallAdjust = value;
                this.NotifyPropertyChanged("BSmallAdjust");
            }
        }
        /// <summary>
        ///VR通道亮线小调幅度
        /// </summary>
        public byte VRSmallAdjust
        {
            get { return _vrSmallAdjust; }
            set
            {
                _vrSmallAdjust = value;
                this.NotifyPropertyChanged("VRSmallAdjust");
            }
        }
        /// <summary>
        /// R通道电流补偿功能
        /// </summary>
        public bool RCurrentCompensation
        {
            get { return _rCurrentCompensation; }
            set
            {
                // The current compensation switches default to false on all four channels.
                _rCurrentCompensation = value;
                this.NotifyPropertyChanged("RCurrentCompensation");
            }
        }
        /// <summary>
        /// G通道电流补偿功能
        /// </summary>
        public bool GCurrentCompensation
        {
            get { return _gCurrentCompensation; }
            set
            {
                _gCurrentCompensation = value;
                this.NotifyPropertyChanged("GCurrentCompensation");
            }
        }
        /// <summary>
        /// B通道电流补偿功能
        /// </summary>
        public bool BCurrentCompensation
        {
            get { return _bCurrentCompensation; }
            set
            {
                _bCurrentCompensation = value;
                this.NotifyPropertyChanged("BCurrentCompensation");
            }
        }
        /// <summary>
        ///VR通道电流补偿功能
        /// </summary>
        public bool VRCurrentCompensation
        {
            get { return _vrCurrentCompensation; }
            set
            {
                _vrCurrentCompensation = value;
                this.NotifyPropertyChanged("VRCurrentCompensation");
            }
        }
        /// <summary>
        /// R通道低灰点数清灰
        /// </summary>
        public byte RLowGrayValue
        {
            get { return _rLowGrayValue; }
            set
            {
                _rLowGrayValue = value;
                this.NotifyPropertyChanged("RLowGrayValue");
            }
        }
        /// <summary>
        /// G通道低灰点数清灰
        /// </summary>
        public byte GLowGrayValue
        {
            get { return _gLowGrayValue; }
            set
            {
                _gLowGrayValue = value;
                this.NotifyPropertyChanged("GLowGrayValue");
            }
        }
        /// <summary>
        /// B通道低灰点数清灰
        /// </summary>
        public byte BLowGrayValue
        {
            get { return _bLowGrayValue; }
            set
            {
                _bLowGrayValue = value;
                this.NotifyPropertyChanged("BLowGrayValue");
            }
        }
        /// <summary>
        /// VR通道低灰点数清灰
        /// </summary>
        public byte VRLowGrayValue
        {
            get { return _vrLowGrayValue; }
            set
            {
                _vrLowGrayValue = value;
                this.NotifyPropertyChanged("VRLowGrayValue");
            }
        }
        /// <summary>
        /// R通道清灰功能是否打开
        /// </summary>
        public bool RIsClearGhost
        {
            get { return _rIsClearGhost; }
            set
            {
                // Unlike the other settings, the ghost-clearing switches default to true on all
                // four channels.
                _rIsClearGhost = value;
                this.NotifyPropertyChanged("RIsClearGhost");
            }
        }
        /// <summary>
        /// G通道清灰功能是否打开
        /// </summary>
        public bool GIsClearGhost
        {
            get { return _gIsClearGhost; }
            set
            {
                _gIsClearGhost = value;
                this.NotifyPropertyChanged("GIsClearGhost");
            }
        }
        /// <summary>
        /// B通道清灰功能是否打开
        /// </summary>
        public bool BIsClearGhost
        {
            get { return _bIsClearGhost; }
            set
            {
                _bIsClearGhost = value;
                this.NotifyPropertyChanged("BIsClearGhost");
            }
        }
        /// <summary>
        /// VR通道清灰功能是否打开
        /// </summary>
        public bool VRIsClearGhost
        {
            get { return _vrIsClearGhost; }
            set
            {
                _vrIsClearGhost = value;
                this.NotifyPropertyChanged("VRIsClearGhost");
            }
        }

        #endregion
        #region Private

        /// <summary>
        /// The twenty backing fields form five groups, one per setting kind, each holding the R, G,
        /// B and VR channel in that order; byte settings start at 0x00.
        /// </summary>
        private byte _rFirstScancompensation = 0x00;
        private byte _gFirstScancompensation = 0x00;
        private byte _bFirstScancompensation = 0x00;
        private byte _vrFirstScancompensation = 0x00;

        private byte _rSmallAdjust = 0x00;
        private byte _gSmallAdjust = 0x00;
        private byte _bSmallAdjust = 0x00;
        private byte _vrSmallAdjust = 0x00;

        private bool _rCurrentCompensation = false;
        private bool _gCurrentCompensation = false;
        private bool _bCurrentCompensation = false;
        private bool _vrCurrentCompensation = false;

        private byte _rLowGrayValue = 0x00;
        private byte _gLowGrayValue = 0x00;
        private byte _bLowGrayValue = 0x00;
        private byte _vrLowGrayValue = 0x00;

        private bool _rIsClearGhost = true;
        private bool _gIsClearGhost = true;
        private bool _bIsClearGhost = true;
        private bool _vrIsClearGhost = true;


        #endregion
        #region 复制克隆扩展属性
        /// <summary>
        /// 将自身属性值复制给传入对象obj。
        /// obj中类型错误导致的复制失败由调用者处理。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target returns false before any field is touched.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMY9366ExtendProperty))
            {
                return false;
            }

            ChipMY9366ExtendProperty tarProperty = (ChipMY9366ExtendProperty)obj;
            // All twenty settings are copied through the target's setters, one
            // NotifyPropertyChanged each; only the order of those calls follows the line order,
            // with VRSmallAdjust raised before the other small-adjust values.
            tarProperty.RFirstScancompensation = RFirstScancompensation;
            tarProperty.GFirstScancompensation = GFirstScancompensation;
            tarProperty.BFirstScancompensation = BFirstScancompensation;
            tarProperty.VRFirstScancompensation = VRFirstScancompensation;
            tarProperty.VRSmallAdjust = VRSmallAdjust;
            tarProperty.RSmallAdjust = RSmallAdjust;
            tarProperty.GSmallAdjust = GSmallAdjust;
            tarProperty.BSmallAdjust = BSmallAdjust;
            tarProperty.RCurrentCompensation = RCurrentCompensation;
            tarProperty.GCurrentCompensation = GCurrentCompensation;
            tarProperty.BCurrentCompensation = BCurrentCompensation;
            tarProperty.VRCurrentCompensation = VRCurrentCompensation;
            tarProperty.RLowGrayValue = RLowGrayValue;
            tarProperty.GLowGrayValue = GLowGrayValue;
            tarProperty.BLowGrayValue = BLowGrayValue;
            tarProperty.VRLowGrayValue = VRLowGrayValue;
            tarProperty.RIsClearGhost = RIsClearGhost;
            tarProperty.GIsClearGhost = GIsClearGhost;
            tarProperty.BIsClearGhost = BIsClearGhost;
            tarProperty.VRIsClearGhost = VRIsClearGhost;


            // Reaching this line means all twenty values on the target now equal this object's.
            return true;
        }

        /// <summary>
        /// 克隆扩展属性，返回克隆失败时返回null。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The fresh instance starts at the defaults, and CopyTo overwrites all twenty values.
            ChipMY9366ExtendProperty tarProperty = new ChipMY9366ExtendProperty();
            if (CopyTo(tarProperty))
            {
                return tarProperty;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
