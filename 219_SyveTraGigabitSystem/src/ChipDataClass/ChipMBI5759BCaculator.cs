/*
 * Derives MBI5759B timing values for ICommonCaculator. It maps the gclk pulse count per refresh to
 * a gray grade, and chooses per-scan gclk counts from the gray depth and the subfield value in the
 * chip's extended property. It also counts shift clocks from module and cabinet size. The three
 * methods share no state. Only the gclk method depends on ChipPropey being a
 * ChipMBI5759BExtendProperty.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5759BCaculator : ICommonCaculator
    {
        /// <summary>
        /// Each band doubles the previous one. Example: 20000 lies in (16384, 32768], so the grade
        /// is 15.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte mGrayGrade = 13;
            // Both top bands give 16, so any count above 32768 yields 16. Zero, negative values
            // and 1024 itself fall through to 10.
            if (gclkNumPerRef > 65536)
            {
                mGrayGrade = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                mGrayGrade = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                mGrayGrade = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                mGrayGrade = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                mGrayGrade = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                mGrayGrade = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                mGrayGrade = 11;
            }
            else
            {
                mGrayGrade = 10;
            }
            return mGrayGrade;
        }

        /// <summary>
        /// Returns false when the chip property is null or of another type. Even then the outs keep
        /// the 257/256/256 defaults set first.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(
            ScanBoardProperty scanBdProp,
                                    out int gclkNumPerScan,
                                    out int validGclkNumPerScan,
                                    out int brightGclkNumPerScan)
        {
            // The total gclk count per scan is always one more than the valid and bright counts.
            gclkNumPerScan = 256 + 1;

            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;

            byte mGrayDepth = scanBdProp.GrayDepth;
            byte subfields = (byte)scanBdProp.SubFields;
            if (scanBdProp.ChipPropey == null || !(scanBdProp.ChipPropey is ChipMBI5759BExtendProperty))
            {
                return false;
            }
            ChipMBI5759BExtendProperty temp = scanBdProp.ChipPropey as ChipMBI5759BExtendProperty;
            byte subfield = temp.subField;
            // subField is bit 7 of Global1_Register1 plus one, so it is 1 or 2. Example: subfield
            // 1 with depth 16 gives 513/512/512.
            if (subfield == 1)
            {
                if (mGrayDepth == 15 || mGrayDepth == 16)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
            }
            else
            {
                if (mGrayDepth == 15 || mGrayDepth == 16)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    // Example: subfield 2 with depth 14 gives 129/128/128.
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }

            }
            return true;
        }

        /// <summary>
        /// 计算行/列移位时钟
        /// 所相对于的坐标系为bdTable
        /// 方向是modTable的方向
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // The module count uses integer division, so a partial module is dropped. A zero
            // module width or height throws DivideByZeroException.
            int modNum = 0;
            if (directionType == DataDirectionType.Horizontal)
            {

                modNum = cabinetRealWidth / modWidth;

            }
            else
            {
                modNum = cabinetRealHeight / modHeight;
            }

            // Example: a cabinet 320 wide with modules 64 wide holds 5 modules. With 256 points
            // per module that gives 1280.
            return modNum * modTotalPointInTable;
        }
    }
}
