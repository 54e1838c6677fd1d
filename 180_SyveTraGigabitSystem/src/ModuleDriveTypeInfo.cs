/*
 * Holds one module drive option: a display name plus the drive type, color count and dots per
 * color it stands for. Equality and hashing use only those three settings. Two options with
 * different display names but the same settings therefore count as equal.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem
{
    public class ModuleDriveTypeInfo
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// 驱动方式
        /// </summary>
        public ScreenDriveType ScrDriveType
        {
            get { return _scrDriveType; }
            set { _scrDriveType = value; }
        }

        /// <summary>
        /// 模卡色数
        /// </summary>
        public byte SerialColorNum
        {
            get { return _serialColorNum; }
            set { _serialColorNum = value; }
        }

        /// <summary>
        /// 逐点数量
        /// </summary>
        public byte SerialDotsNumPerColor
        {
            get { return _serialDotsNumPerColor; }
            set { _serialDotsNumPerColor = value; }
        }

        /// <summary>
        /// These defaults are overwritten on creation, since the class's only constructor sets
        /// every field.
        /// </summary>
        string _displayName = "Unknown";
        ScreenDriveType _scrDriveType = default(ScreenDriveType);
        byte _serialColorNum = 3;
        byte _serialDotsNumPerColor = 1;

        public ModuleDriveTypeInfo(string displayName, ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            _displayName = displayName;
            _scrDriveType = scrDriveType;
            _serialColorNum = serialColorNum;
            _serialDotsNumPerColor = serialDotsNumPerColor;
        }

        public override bool Equals(object obj)
        {
            // Null and unrelated types give false; an instance of a derived class passes this
            // check.
            if (!(obj is ModuleDriveTypeInfo))
            {
                return false;
            }

            ModuleDriveTypeInfo info = obj as ModuleDriveTypeInfo;

            // DisplayName is not compared, so the label never affects equality.
            if ((ScrDriveType == info.ScrDriveType) &&
                (SerialColorNum == info.SerialColorNum) &&
                (SerialDotsNumPerColor == info.SerialDotsNumPerColor))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Combines drive type, color count and dots per color, so two instances that are Equal hash the same.
        /// Hash-based collections such as Dictionary or HashSet will match them by value.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing in a
            // checked build.
            unchecked
            {
                int hash = 17;
                // With a drive type hashing to 0, 3 colors and 1 dot: 17*31=527, 527*31+3=16340,
                // 16340*31+1=506541, since a byte hashes to its own value.
                hash = hash * 31 + ScrDriveType.GetHashCode();
                hash = hash * 31 + SerialColorNum.GetHashCode();
                hash = hash * 31 + SerialDotsNumPerColor.GetHashCode();
                return hash;
            }
        }
    }
}
