/*
 * Holds one pixel of a module's point table (scan, position and data-group indices, mapped
 * coordinates, original coordinates, a colour byte and a cut flag) and converts it to and from
 * dot-separated text. Point strings have five fields, or eight with PixRGB and the original
 * coordinates; FromStr tries a strict five-field parser first and falls back to splitting. Cut
 * strings carry the original coordinates and the cut flag as three fields.
 */
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Object.CabinetConstruction
{
    public class ModulePointInfo : IDeepCopyReferenceType<ModulePointInfo>
    {
        public byte PixRGB { get; set; }

        public int ScanIndex { get; set; }
        public int PositionIndex { get; set; }
        public int DataGroupIndex { get; set; }
        public int X { get; set; }
        public int Y { get; set; }

        public int OriginalX { get; set; }

        public int OriginalY { get; set; }

        public bool IsCut { get; set; }

        /// <summary>
        /// CopyTo never fails, so Clone always returns a filled instance.
        /// </summary>
        public ModulePointInfo Clone()
        {
            ModulePointInfo info = new ModulePointInfo();
            this.CopyTo(info);

            return info;
        }

        /// <summary>
        /// Copies all nine properties; obj must be non-null, since it is written without a check.
        /// </summary>
        public bool CopyTo(ModulePointInfo obj)
        {
            obj.ScanIndex = this.ScanIndex;
            obj.PositionIndex = this.PositionIndex;
            obj.DataGroupIndex = this.DataGroupIndex;
            obj.X = this.X;
            obj.Y = this.Y;
            obj.IsCut = IsCut;
            obj.OriginalY = OriginalY;
            obj.OriginalX = OriginalX;
            obj.PixRGB = PixRGB;
            return true;
        }

        /// <summary>
        /// True only when both X and Y are -1, the same coordinate test FromModulePointInfoStr
        /// applies before marking a point cut.
        /// </summary>
        public bool IsVirtual => this.X == -1 && this.Y == -1;

        /// <summary>
        /// For example, ScanIndex 1, PositionIndex 2, DataGroupIndex 0, X 10 and Y 5 give
        /// "1.2.0.10.5"; the channel-scan form appends PixRGB, OriginalX and OriginalY.
        /// </summary>
        public string ToStr(bool isChannelScan)
        {
            if (isChannelScan)
                return $"{this.ScanIndex}.{this.PositionIndex}.{this.DataGroupIndex}.{this.X}.{this.Y}.{this.PixRGB}.{this.OriginalX}.{this.OriginalY}";
            else
                return $"{this.ScanIndex}.{this.PositionIndex}.{this.DataGroupIndex}.{this.X}.{this.Y}";
        }

        public bool FromStr(string str)
        {
            if (TryParsePointStr(str, out int scanIndex, out int positionIndex, out int dataGroupIndex, out int x, out int y) == false)
            {
                // Fallback for everything the strict parser rejects. It accepts 5, 6 or 8 fields,
                // and a six-field string sets PixRGB only. int.Parse here throws on a non-numeric
                // field instead of returning false, and a null str throws at Split.
                var items = str.Split('.');
                if (items.Length != 5 && items.Length != 6 && items.Length != 8)
                    return false;
                this.ScanIndex = int.Parse(items[0]);
                this.PositionIndex = int.Parse(items[1]);
                this.DataGroupIndex = int.Parse(items[2]);
                this.X = int.Parse(items[3]);
                this.Y = int.Parse(items[4]);
                if (items.Length > 5)
                {
                    // The byte cast keeps the low eight bits, so 300 becomes 44.
                    this.PixRGB = (byte)int.Parse(items[5]);
                }
                if (items.Length > 7)
                {
                    this.OriginalX = int.Parse(items[6]);
                    this.OriginalY = int.Parse(items[7]);
                }
                return true;
            }

            // The fast path leaves PixRGB and the original coordinates as they were.
            this.ScanIndex = scanIndex;
            this.PositionIndex = positionIndex;
            this.DataGroupIndex = dataGroupIndex;
            this.X = x;
            this.Y = y;
            return true;
        }

        /// <summary>
        /// Scans exactly five fields with IndexOf instead of Split. The first four must each end in
        /// '.', the fifth must contain no further '.', and empty or non-integer fields fail.
        /// "1.2.0.10.5" succeeds, while "1.2.0.10.5.255" fails at the fifth field and goes to the
        /// fallback.
        /// </summary>
        private static bool TryParsePointStr(string str, out int scanIndex, out int positionIndex, out int dataGroupIndex, out int x, out int y)
        {
            scanIndex = 0;
            positionIndex = 0;
            dataGroupIndex = 0;
            x = 0;
            y = 0;

            if (string.IsNullOrEmpty(str))
                return false;

            int start = 0;
            int index = 0;
            while (index < 5)
            {
                int separatorIndex;
                if (index < 4)
                {
                    separatorIndex = str.IndexOf('.', start);
                    if (separatorIndex < 0)
                        return false;
                }
                else
                {
                    if (str.IndexOf('.', start) >= 0)
                        return false;
                    separatorIndex = str.Length;
                }

                // Catches empty fields, such as the second field of "1..2.3.4".
                if (separatorIndex <= start)
                    return false;

                if (!int.TryParse(str.Substring(start, separatorIndex - start), out int value))
                    return false;

                switch (index)
                {
                    case 0:
                        scanIndex = value;
                        break;
                    case 1:
                        positionIndex = value;
                        break;
                    case 2:
                        dataGroupIndex = value;
                        break;
                    case 3:
                        x = value;
                        break;
                    case 4:
                        y = value;
                        break;
                }

                start = separatorIndex + 1;
                ++index;
            }

            return true;
        }

        public string ToCutStr()
        {
            // '0' means cut and '1' means not cut, and TryParseCutStr reads it back the same way,
            // so a cut point with original coordinates (4,7) round-trips as "4.7.0".
            return $"{this.OriginalX}.{this.OriginalY}.{(this.IsCut ? '0':'1')}";
        }

        /// <summary>
        /// On failure the point is left unchanged.
        /// </summary>
        public bool FromCutStr(string str)
        {
            if (TryParseCutStr(str, out int originalX, out int originalY, out bool isCut) == false)
            {
                return false;
            }

            this.OriginalX = originalX;
            this.OriginalY = originalY;
            this.IsCut = isCut;
            return true;
        }

        /// <summary>
        /// Same field walk as TryParsePointStr with three fields; any non-zero third field, not
        /// only 1, yields isCut false.
        /// </summary>
        public static bool TryParseCutStr(string str, out int originalX, out int originalY, out bool isCut)
        {
            originalX = 0;
            originalY = 0;
            isCut = false;

            if (string.IsNullOrEmpty(str))
                return false;

            int start = 0;
            int index = 0;
            while (index < 3)
            {
                int separatorIndex;
                if (index < 2)
                {
                    separatorIndex = str.IndexOf('.', start);
                    if (separatorIndex < 0)
                        return false;
                }
                else
                {
                    if (str.IndexOf('.', start) >= 0)
                        return false;
                    separatorIndex = str.Length;
                }

                if (separatorIndex <= start)
                    return false;

                if (!int.TryParse(str.Substring(start, separatorIndex - start), out int value))
                    return false;

                switch (index)
                {
                    case 0:
                        originalX = value;
                        break;
                    case 1:
                        originalY = value;
                        break;
                    case 2:
                        isCut = value == 0;
                        break;
                }

                start = separatorIndex + 1;
                ++index;
            }

            return true;
        }
    }
}
