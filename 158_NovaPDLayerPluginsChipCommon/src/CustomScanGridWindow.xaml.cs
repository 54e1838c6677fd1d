/*
 * An editing grid for a chip scan register table, with four byte slots per chip. The constructor
 * copies the first icNumber*4 bytes of the given array, builds one row per byte and fills each
 * row's text. MaxInput serves as the upper bound for those values. On Save, the row texts are
 * parsed back into bytes, written into the private copy, and that copy is passed to
 * SaveScanRegEvent. Cancel raises the same event with null, so a subscriber can tell the two
 * outcomes apart.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    /// <summary>
    /// A single grid row: a header naming the chip and slot, and the editable value text. Each
    /// setter raises PropertyChanged so the bound cells refresh.
    /// </summary>
    public class ScanGridModel : INotifyPropertyChanged
    {
        private string _HeaderText;
        private string _ValueText;

        protected internal virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public string HeaderText
        {
            get { return _HeaderText; }
            set
            {
                _HeaderText = value;

                OnPropertyChanged("HeaderText");
            }
        }
        public string ValueText
        {
            get { return _ValueText; }
            set
            {
                _ValueText = value;

                OnPropertyChanged("ValueText");
            }
        }
    }

    /// <summary>
    /// CustomScanGridWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CustomScanGridWindow : Window
    {
        private ObservableCollection<ScanGridModel> _OList = new ObservableCollection<ScanGridModel>();
        public ObservableCollection<ScanGridModel> OList
        {
            get { return _OList; }
            set { _OList = value; }
        }
        /// <summary>
        /// The first placeholder is the chip index and the second is the slot within that chip. For
        /// example, row 6 gives "1_2".
        /// </summary>
        private const string CHIP_SCAN= "{0}_{1}";
        private byte[] _customScan;
        public byte[] CustomScan
        {
            get { return _customScan; }
        }
        private int _maxInput;
        public int MaxInput
        {
            get { return _maxInput; }
            set { _maxInput = value; }
        }

        public event Action<byte[]> SaveScanRegEvent;

        public CustomScanGridWindow(int icNumber, byte[] customScan, int scanType)
        {
            InitializeComponent();
            dg.ItemsSource = OList;
            Init(icNumber, customScan, scanType);
        }

        private void Init(int icNumber, byte[] customScan, int scanType)
        {
            // If the input is missing or shorter than icNumber*4 bytes, the window stays with no
            // rows and CustomScan remains null.
            if (customScan == null || customScan.Length < icNumber * 4)
            {
                return;
            }
            this._customScan = new byte[icNumber * 4];
            Array.Copy(customScan, _customScan, icNumber * 4);
            // Example: icNumber 2 copies 8 bytes and creates rows "0_0" to "1_3".
            ResetAllRows(icNumber * 4);

            // scanType is used as the largest value that SetAllValue will accept for any byte.
            MaxInput = scanType;
            SetAllValue(_customScan);
        }

        private void ResetAllRows(int ValueArrayMaxLen)
        {
            OList.Clear();
            for (int i = 0; i < ValueArrayMaxLen; i++)
            {
                OList.Add(
                    new ScanGridModel()
                    {
                        HeaderText = String.Format(CHIP_SCAN, i / 4, i % 4),
                        ValueText = ""
                    }
                    );
            }
        }

        public byte[] GetAllValue()
        {
            byte[] ByteAry = new byte[OList.Count];
            for (int i = 0; i < OList.Count; i++)
            {
                int tmpValue;
                // Text that is not a number becomes 0. A number outside 0..255, such as 300 or -1,
                // makes Convert.ToByte throw OverflowException, which the save handler turns into
                // an error message.
                if (int.TryParse(OList[i].ValueText, out tmpValue))
                {
                    ByteAry[i] = Convert.ToByte(tmpValue);
                }
                else
                {
                    ByteAry[i] = 0;
                }

            }
            return ByteAry;
        }

        public SetValueResult SetAllValue(byte[] valueData)
        {
            if (null == valueData)
                return SetValueResult.DataIsNull;

            // Rejects data with more entries than there are rows. Shorter data fills only the
            // leading rows.
            if (valueData.Length > OList.Count)
                return SetValueResult.IndexOutRange;

            if (OList.Count == 0)
            {
                for (int i = 0; i < valueData.Length; i++)
                {
                    if (i < OList.Count)
                        OList[i].ValueText = valueData[i].ToString();
                }
                return SetValueResult.Ok;
            }
            else {
                for (int i = 0; i < valueData.Length; i++)
                {
                    // Stops at the first byte above MaxInput. Rows before it have already been
                    // updated and keep their new text.
                    if (valueData[i] > _maxInput)
                        return SetValueResult.DataOutRange;
                    OList[i].ValueText = valueData[i].ToString();
                }

            }
          

            return SetValueResult.Ok;
        }

        private void button_Save_Click(object sender, RoutedEventArgs e)
        {
            byte[] writeScanData;
            try
            {
                writeScanData = GetAllValue();
            }
            catch (OverflowException)
            {
                Controls.MessageBox.NovaMessageBox.ShowError("每个值须在0到255之间！");
                return;
            }
            if (writeScanData != null && writeScanData.Length > 0)
            {
                // Overwrites the private copy in place, so CustomScan and the array passed to the
                // event are the same instance.
                Array.Copy(writeScanData, _customScan, writeScanData.Length);
            }
            if (SaveScanRegEvent != null) SaveScanRegEvent(_customScan);
            Close();
        }

        private void button_Cacel_Click(object sender, RoutedEventArgs e)
        {
            // A null payload signals that the user cancelled without saving.
            if(SaveScanRegEvent != null) SaveScanRegEvent(null);
            Close();
        }
    }
}
