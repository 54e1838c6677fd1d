/*
 * Pairs a ScanBoardProperty, created up front, with a byte array that stays null until assigned.
 */
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    public class CabinetFileInfo
    {
        public ScanBoardProperty ScanBoardProperty { get; set; } = new ScanBoardProperty();
        public byte[] binData;
    }
}
