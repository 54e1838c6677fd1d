/*
 * Holds the display record for one module: four integer location coordinates (sender, port, scan
 * board, module index), its ID string and an upload result string. Equals matches two records by
 * location and ID, and Accumulation shifts all four coordinates by the same amount.
 */
using System;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示模组ID的信息--May.2018
    /// </summary>
    public class ModuleIDDisplayInfo
    {
        #region field
        /// <summary>
        /// Starts true, and only its setter changes it here.
        /// </summary>
        private bool _isDefault = true;
        private int _sender;
        private int _port;
        private int _scanBd;
        private int _moduleIndex;
        private string _moduleId;
        private string _uploadRes;
        #endregion

        #region 属性
        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        public int Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public int ScanBd
        {
            get { return _scanBd; }
            set { _scanBd = value; }
        }

        public int ModuleIndex
        {
            get { return _moduleIndex; }
            set { _moduleIndex = value; }
        }

        public string ModuleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }

        public string UploadRes
        {
            get { return _uploadRes; }
            set { _uploadRes = value; }
        }
        #endregion

        /// <summary>
        /// Two records count as equal when all four coordinates match and the IDs match by ordinal
        /// string comparison, where two null IDs are equal; IsDefault and UploadRes are ignored.
        /// </summary>
        public bool Equals(ModuleIDDisplayInfo mduleIDDisplayInfo)
        {
            return (mduleIDDisplayInfo.Sender == Sender) && (mduleIDDisplayInfo.Port == Port) &&
                   (mduleIDDisplayInfo.ScanBd == ScanBd) && (mduleIDDisplayInfo.ModuleIndex == ModuleIndex) && string.Equals(mduleIDDisplayInfo.ModuleId, ModuleId);
        }

        /// <summary>
        /// Adds num to all four coordinates at once, so num = 1 turns (0, 2, 0, 5) into (1, 3, 1,
        /// 6), and a negative num moves them down.
        /// </summary>
        public void Accumulation(int num)
        {
            Sender += num;
            Port += num;
            ScanBd += num;
            ModuleIndex += num;
        }
    }
}
