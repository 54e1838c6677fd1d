/*
 * Maps the chip's per-colour register words to and from DATA_LEN-byte arrays: the chip-type byte,
 * two header bytes, then four little-endian words for red, green, blue and VRed. FromBytes keeps
 * each raw word in the extend object and also splits the red, green and blue words into four
 * three-bit fields. GetMask rebuilds the words: in normal mode from those fields plus the low four
 * bits of the stored word, in advanced mode straight from the stored raw words. Threshold handling
 * is off, and GetThresholdByte reports no threshold code.
 */
using System;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM16207S收集数据类
    /// </summary>
    public class ChipSM16207SRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 芯片扩展对象，存储芯片扩展字段
        /// </summary>
        public ChipSM16207SExtendProperty ExtendProperty
        {
            // Returns the owned instance itself, so edits through it change what GetMask later
            // encodes.
            get { return _extendProperty; }
            // The field keeps its instance; the incoming object's CopyTo is given that instance as
            // its target.
            set { value.CopyTo(_extendProperty); }
        }

        /// <summary>
        /// Shared state between FromBytes, which fills it, and GetMask, which reads it.
        /// </summary>
        private ChipSM16207SExtendProperty _extendProperty = new ChipSM16207SExtendProperty();

        /// <summary>
        /// Disables threshold use and ghost-clear support while defaulting the clear-ghost flag to
        /// true.
        /// </summary>
        public ChipSM16207SRegistorConfig() : base()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = false;
            _isClearGhost = true;
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, except that the clear-ghost flag comes
        /// from the caller and the extension values are copied into the owned instance.
        /// </summary>
        public ChipSM16207SRegistorConfig(ChipSM16207SExtendProperty extendProperty, bool isGhostClear)
            : base()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = false;
            _isClearGhost = isGhostClear;
            extendProperty.CopyTo(_extendProperty);
        }

        /// <summary>
        /// 转换为数组，小端
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            return null;
        }
        /// <summary>
        /// 通过数组还原数据至对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null or wrongly sized arrays before indexing bytes 0–10.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            //收集字节1 芯片型号校验
            int intCfgChipType = data[0];
            // Byte 0 must be a defined chip type and equal to the configured one; otherwise the
            // object is left unchanged.
            if (!ChipTypeHelper.IsDefined(intCfgChipType))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(intCfgChipType.ToString()) != _configChipType)
            {
                return false;
            }
            ushort dataR = 0;
            ushort dataG = 0;
            ushort dataB = 0;
            ushort data3 = 0;

            // Little-endian reassembly of the four colour words from byte pairs 3–4, 5–6, 7–8 and
            // 9–10.
            dataR = (ushort)((data[4] << 8) + data[3]);
            dataG = (ushort)((data[6] << 8) + data[5]);
            dataB = (ushort)((data[8] << 8) + data[7]);
            data3 = (ushort)((data[10] << 8) + data[9]);

            // The raw words are kept so that normal-mode GetMask can reuse their low four bits and
            // advanced mode can write them back whole.
            _extendProperty.RedRegValueConfigFirst = dataR;
            _extendProperty.GreenRegValueConfigFirst = dataG;
            _extendProperty.BlueRegValueConfigFirst = dataB;
            _extendProperty.VRedRegValueConfigFirst = data3;

            // Each colour word holds four three-bit fields: bits 13–15, 10–12, 7–9 and 4–6; bits
            // 0–3 are left in the raw word. Only red, green and blue are split.
            _extendProperty.REliminateAfterLow1 = (byte)((dataR >> 13) & 0x07);
            //红色消低2    ～
            _extendProperty.GEliminateAfterLow1 = (byte)((dataG >> 13) & 0x07);
            //绿色消低2    ～
            _extendProperty.BEliminateAfterLow1 = (byte)((dataB >> 13) & 0x07);
            //蓝色消低2    ～
            _extendProperty.RDimCompensation = (byte)((dataR >> 10) & 0x07);
            //红色暗场补偿    ～
            _extendProperty.GDimCompensation = (byte)((dataG >> 10) & 0x07);
            //绿色暗场补偿    ～
            _extendProperty.BDimCompensation = (byte)((dataB >> 10) & 0x07);
            //蓝色暗场补偿    ～
            _extendProperty.RLowAshImprovement = (byte)((dataR >> 7) & 0x07);
            //红色低灰改善    ～
            _extendProperty.GLowAshImprovement = (byte)((dataG >> 7) & 0x07);
            //绿色低灰改善    ～
            _extendProperty.BLowAshImprovement = (byte)((dataB >> 7) & 0x07);
            //蓝色低灰改善    ～
            _extendProperty.REliminateAfterLow2 = (byte)((dataR >> 4) & 0x07);
            //红色消低1    ～
            _extendProperty.GEliminateAfterLow2 = (byte)((dataG >> 4) & 0x07);
            //绿色消低1    ～
            _extendProperty.BEliminateAfterLow2 = (byte)((dataB >> 4) & 0x07);
            //蓝色消低1    ～
            return true;
        }


        public override bool GetMask(out byte[] data)
        {
            // Bytes 1–2 are both 0xFF; the colour words follow from byte 3.
            data = new byte[DATA_LEN];
            //芯片型号 收集字节1
            data[0] = (byte)_configChipType;
            //收集字节2，从00开始，3字节一组
            //0x0A
            data[1] = 0xff;
            data[2] = 0xff;
            // Normal mode rebuilds each word from the stored fields; advanced mode copies the raw
            // words unchanged.
            if (!ExtendProperty.IsAdvancedMode)
            {
                // Each field is expected in 0–7, since values are shifted without masking and
                // larger ones would carry into the next field's bits. Example: red fields 5, 2, 3,
                // 1 with low bits 0b1010 give 0xA000 | 0x0800 | 0x0180 | 0x0010 | 0x000A = 0xA99A,
                // written as bytes 0x9A then 0xA9.
                UInt16 dataR = (UInt16)(_extendProperty.RedRegValueConfigFirst & 0b1111);
                dataR = (UInt16)(dataR |
                    (_extendProperty.REliminateAfterLow1 << 13) |//红色消低2    ～
                    (_extendProperty.RDimCompensation << 10) |   //红色暗场补偿    ～
                    (_extendProperty.RLowAshImprovement << 7) | //红色低灰改善    ～
                    (_extendProperty.REliminateAfterLow2 << 4)); //红色消低1    ～
                data[3] = (byte)dataR;
                data[4] = (byte)(dataR >> 8);
                //0x0D
                UInt16 dataG = (UInt16)(_extendProperty.GreenRegValueConfigFirst & 0b1111);
                dataG = (UInt16)(dataG |
                    (_extendProperty.GEliminateAfterLow1 << 13) | //绿色消低2    ～
                    (_extendProperty.GDimCompensation << 10) |   //绿色暗场补偿    ～
                    (_extendProperty.GLowAshImprovement << 7) |   //绿色低灰改善    ～
                    (_extendProperty.GEliminateAfterLow2 << 4));   //绿色消低1    ～
                data[5] = (byte)dataG;
                data[6] = (byte)(dataG >> 8);
                //0x10
                UInt16 dataB = (UInt16)(_extendProperty.BlueRegValueConfigFirst & 0b1111);
                dataB = (UInt16)(dataB |
                    (_extendProperty.BEliminateAfterLow1 << 13) | //蓝色消低2    ～
                    (_extendProperty.BDimCompensation << 10) | //蓝色暗场补偿    ～
                    (_extendProperty.BLowAshImprovement << 7) |   //蓝色低灰改善    ～
                    (_extendProperty.BEliminateAfterLow2 << 4));   //蓝色消低1    ～
                data[7] = (byte)dataB;
                data[8] = (byte)(dataB >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                data[3] = (byte)(_extendProperty.RedRegValueConfigFirst);
                data[4] = (byte)(_extendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)(_extendProperty.GreenRegValueConfigFirst);
                data[6] = (byte)(_extendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)(_extendProperty.BlueRegValueConfigFirst);
                data[8] = (byte)(_extendProperty.BlueRegValueConfigFirst >> 8);
            }
            // In both modes the VRed slot repeats the red word, so the stored VRed value is never
            // sent from here.
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        private ushort GetExtendPropertyData(ChipSM16207SExtendProperty extendProperty, ColorType type)
        {
            ushort data = 0;
            if (type == ColorType.Red || type == ColorType.VRed)
            {
                data = 0;
                data = (ushort)(extendProperty.RDimCompensation << 10);
                data = (ushort)(data | (extendProperty.REliminateAfterLow1 << 13));
                data = (ushort)(data | (extendProperty.RLowAshImprovement << 7));
            }
            else if (type == ColorType.Green)
            {
                data = 1 << 2;
                data = (ushort)(data | (extendProperty.GDimCompensation << 10));
                data = (ushort)(data | (extendProperty.GEliminateAfterLow1 << 13));
                data = (ushort)(data | (extendProperty.GLowAshImprovement << 7));
            }
            else
            {
                data = 1 << 2;
                data = (ushort)(data | (extendProperty.BDimCompensation << 10));
                data = (ushort)(data | (extendProperty.BEliminateAfterLow1 << 13));
                data = (ushort)(data | (extendProperty.BLowAshImprovement << 7));
            }
            return data;
        }
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            // Fixes the type written into byte 0 and checked by FromBytes.
            _configChipType = ChipType.Chip_SM16207S;
        }

        private enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }
    }
}
