/*
 * Holds the location of one card as sender, port and connection indexes, together with which
 * program type was read from it and whether the read succeeded.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class CardPositionInfo
    {
        public CardPositionInfo(ReadProgramType readType, int senderCardIndex, int portIndex, int connectIndex,bool isReadSuccess)
        {
            _senderCardIndex = senderCardIndex;
            _connectIndex = connectIndex;
            _portIndex = portIndex;
            _readType = readType;
            _isReadSuccess = isReadSuccess;
        }
        /// <summary>
        /// Each index defaults to -1, but the single constructor overwrites all three, so -1
        /// appears only when a caller passes it.
        /// </summary>
        private int _senderCardIndex = -1;
        public int SenderCardIndex
        {
            get { return _senderCardIndex; }
            set { _senderCardIndex = value; }
        }

        private int _portIndex = -1;
        public int PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }


        private int _connectIndex = -1;
        public int ConnectIndex
        {
            get { return _connectIndex; }
            set { _connectIndex = value; }
        }

        private ReadProgramType _readType;
        public ReadProgramType ReadType
        {
            get { return _readType; }
            set { _readType = value; }
        }

        private bool _isReadSuccess;
        public bool IsReadSuccess
        {
            get { return _isReadSuccess; }
            set { _isReadSuccess = value; }
        }

        /// <summary>
        /// The enum is nested, so outside code refers to it as CardPositionInfo.ReadProgramType.
        /// </summary>
        public enum ReadProgramType
        {
            SenderMcu,
            SenderFpga,
            ScannerMcu,
            ScannerFpga,
            ModuleMcu
        }
    }
}
