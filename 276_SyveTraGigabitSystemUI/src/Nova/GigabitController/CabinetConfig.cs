/*
 * Describes one cabinet by its zero-based sender, port and connection indexes, a start point, size
 * and byte data, and turns the indexes into a display label. Label words come from the static
 * LangHash shared by all instances, falling back to built-in default text.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Nova.GigabitController
{
    class CabinetConfig
    {
        public static Hashtable LangHash;

        private UInt16 _connectIndex;
        private byte _portIndex;
        public byte _senderIndex;

        public UInt16 ConnectIndex
        {
            get { return _connectIndex; }
            set { _connectIndex = value; }
        }

        public byte PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }

        public byte SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }

        public string ScreenName
        {
            get
            {
                // Indexes are shown one-based: sender 0, port 1, connection 2 give
                // label1-label2-label3.
                return GetLanguageInfo("SenderIndex", "发送卡") + (_senderIndex + 1) + "-" + GetLanguageInfo("PortsComboDisplay", "输出口") + (_portIndex + 1) + "-" + GetLanguageInfo("ScannerIndex", "接收卡") + (_connectIndex + 1);
            }
        }

        public Point StartPoint { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public byte[] Data { get; set; }

        private string GetLanguageInfo(string tag, string defaultValue)
        {
            // Tags are matched lowercased, so LangHash must store its keys in lowercase.
            if (LangHash != null && LangHash.Contains(tag.ToLower()))
            {
                return (string)LangHash[tag.ToLower()];
            }

            return defaultValue;
        }

    }
}
