/*
 * Edits a 256-byte EDID image in a WinForms user control, laid out as a 128-byte base block
 * followed by one 128-byte extension block. All editing works on one shared buffer, _edid. Tab
 * pages show slices of it: base information, eight standard timings and ten descriptor blocks. The
 * Update* methods copy bytes into the controls, and the Get* methods pack control values back into
 * bytes. Choosing a timing or descriptor radio button loads that slot, and clearing it writes the
 * edits back. OutputToByte then collects the remaining fields, sets the header and feature bytes,
 * and recomputes both block checksums; OutputToFile writes the result, and InputFromFile and
 * InputFromBye only check a file or array for the EDID header and valid checksums.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.EDID
{
    /// <summary>
    /// EDID生成器设置类
    /// </summary>
    public class UC_EDIDGenrator : UserControl
    {
        #region 属性

        /// <summary>
        /// Four serial-number bytes, copied into EDID bytes 12–15 by GetSN and refilled from them
        /// by UpdateBaseInfo.
        /// </summary>
        private byte[] _sn = new byte[4];
        /// <summary>
        /// The setter keeps the caller's array reference rather than a copy, so later changes to
        /// that array reach the next OutputToByte.
        /// </summary>
        public byte[] Sn
        {
            get { return _sn; }
            set
            {
                // An array of any other length is ignored without an error, and the previous
                // serial number stays in place.
                if (value.Length != 4)
                {
                    return;
                }
                _sn = value;

                // Shows the bytes as dash-separated two-digit hex; for example { 0x12, 0x34, 0x56,
                // 0x78 } is shown as "12-34-56-78".
                textBox_Sn.Text = _sn[0].ToString("X2");
                for (int i = 1; i < 4; i++)
                {
                    textBox_Sn.Text = textBox_Sn.Text + "-" + _sn[i].ToString("X2");
                }
            }
        }

        /// <summary>
        /// Holds the whole EDID image: bytes 0–127 are the base block and bytes 128–255 the
        /// extension block. Every load, edit and export reads or writes this single array.
        /// </summary>
        private byte[] _edid = new byte[256];
        /// <summary>
        /// Offset of the selected standard timing relative to byte 38. The values are even numbers
        /// from 0 to 14, so timing 8 occupies bytes 52 and 53.
        /// </summary>
        private int _standardIndex = 0;
        /// <summary>
        /// Offset of the selected descriptor relative to byte 54. For example, 0 selects bytes
        /// 54–71, 54 selects bytes 108–125 and 78 selects bytes 132–149 in the extension block.
        /// </summary>
        private int _detailedIndex = 0;

        /// <summary>
        /// Delimiter that ParseProtocalInterface splits on.
        /// </summary>
        private static readonly char SEPARATOR = '#';

        #endregion

        #region 构造函数

        /// <summary>
        /// Builds the controls first and then fills _edid with defaults. The controls show those
        /// defaults only when the Load event runs UpdateBaseInfo.
        /// </summary>
        public UC_EDIDGenrator()
        {
            InitializeComponent();
            InitializeEDIDData();
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 从保存路径下通过打开文件的方式获取EDID数据
        /// </summary>
        /// <param name="openFilePath">保存文件的路径</param>
        /// <param name="edidByte">EDID数据</param>
        /// <returns>操作状态，成功或失败</returns>
        public bool InputFromFile(string openFilePath, out byte[] edidByte)
        {
            // A fresh zeroed 256-byte array is handed back even when the load fails, so callers
            // never receive null. Bytes not filled by a short file stay zero.
            edidByte = new byte[256];

            System.IO.FileStream fileStream = null;

            try
            {
                // A path that does not exist throws here, and the load returns false.
                fileStream = new System.IO.FileStream(openFilePath, System.IO.FileMode.Open, 
                                                                    System.IO.FileAccess.Read, 
                                                                    System.IO.FileShare.ReadWrite);
                // A single Read call that may return fewer than 256 bytes. Any unread tail stays
                // zero and will then most likely fail the checksum test.
                fileStream.Read(edidByte, 0, 256);

                fileStream.Dispose();
                fileStream.Close();

                // The result is whatever the header and checksum check returns. The bytes are not
                // copied into _edid, and the controls are not updated from them.
                return InputFromBye(edidByte);
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a missing file or a denied access, is traced and reported
                // as false.
                System.Diagnostics.Trace.WriteLine(TraceInfoHead() + ex.ToString());

                if (fileStream != null)
                {
                    fileStream.Dispose();
                    fileStream.Close();
                }

                return false;
            }
        }

        /// <summary>
        /// 保存当前的EDID数据到指定的路径
        /// </summary>
        /// <param name="saveFilePath">保存EDID数据的路径</param>
        /// <returns>操作状态，成功或失败</returns>
        public bool OutputToFile(string saveFilePath)
        {
            // Output always goes through OutputToByte, so the file holds the same recomputed 256
            // bytes that a byte export would return.
            System.IO.FileStream fileStream = null; 

            try
            {
                // A path without a directory part yields an empty directory name and is written
                // relative to the working directory.
                if (!string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(saveFilePath)) &&
                    !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(saveFilePath)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(saveFilePath));
                }

                // The existing file is deleted so that FileMode.CreateNew can succeed. Without
                // this step an existing file would make CreateNew throw.
                if (System.IO.File.Exists(saveFilePath))
                {
                    System.IO.File.Delete(saveFilePath);
                }

                fileStream = new System.IO.FileStream(saveFilePath, System.IO.FileMode.CreateNew,
                                                                    System.IO.FileAccess.ReadWrite,
                                                                    System.IO.FileShare.ReadWrite);

                byte[] edidByte;
                // This packs the current control values into _edid and recomputes the checksums
                // before the write.
                OutputToByte(out edidByte);
                // All 256 bytes are written even when the extension is switched off; in that case
                // bytes 128–255 are zero.
                fileStream.Write(edidByte, 0, 256);

                fileStream.Dispose();
                fileStream.Close();

                return true;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(TraceInfoHead() + ex.ToString());

                if (fileStream != null)
                {
                    fileStream.Dispose();
                    fileStream.Close();
                }

                return false;
            }
        }

        /// <summary>
        /// 检查EDID数据是否有效,有效返回True,否则返回false
        /// </summary>
        /// <param name="edidByte">EDID数据</param>
        /// <returns>操作状态，成功或失败</returns>
        public bool InputFromBye(byte[] edidByte)
        {
            // Arrays shorter than 128 bytes are rejected here. DetectionLoadEDIDResult then also
            // rejects anything shorter than 256, so in practice a full 256-byte image is needed.
            if (edidByte.Length < 128)
            {
                return false;
            }

            return DetectionLoadEDIDResult(edidByte);
        }

        /// <summary>
        /// 输出当前界面的数据到EDID数据
        /// </summary>
        /// <param name="edidByte">返回的EDID数据</param>
        /// <returns>操作状态，成功或失败</returns>
        public bool OutputToByte(out byte[] edidByte)
        {
            // Base fields and the serial number are packed first. Only the currently selected
            // standard timing and descriptor are packed here, because the other slots were saved
            // when their radio buttons were cleared.
            GetBaseInfo();
            GetSN();

            GetSelectStandardInfo();
            GetSelectDetailedInfo();

            // With the extension off, the whole second block is zeroed. Its checksum then comes
            // out as 0, since the sum of 127 zero bytes is 0 and (byte)(256 - 0) is 0.
            if (checkBox_Expand256.Checked == false)
            {
                for (int i = 128; i < 256; i++)
                {
                    _edid[i] = 0;
                }
            }
            else
            {
                // Writes the four extension header bytes over whatever the descriptor packing left
                // there. Descriptor 5 starts at byte 132, so it does not overlap these bytes.
                _edid[128] = 0x02;
                _edid[129] = 0x01;
                _edid[130] = 0x04;
                _edid[131] = 0x00;
            }

            // Byte 24 is rewritten here, replacing whatever
            // checkBox1_CheckedChanged stored. The two values differ only in bit 1 (0x02), which
            // ends up set when checkBox1 is checked.
            // UpdateBaseInfo maps bit 1 back to checkBox1 alone.
            _edid[24] = checkBox1.Checked ? (byte)0xEA : (byte)0xE8;

            // The checksums must be computed last, because any byte changed after this call would
            // break the zero-sum rule that DetectionLoadEDIDResult checks.
            CalculateSum();

            // The out parameter receives the control's own buffer, not a copy. Later edits in the
            // control change the caller's array, and writes by the caller change _edid.
            edidByte = _edid;
            return true;
        }

        /// <summary>
        /// 刷新显示内容
        /// </summary>
        /// <returns>操作状态，成功或失败</returns>
        public bool RefreshDisplay()
        {
            // Resets _edid to the built-in defaults and runs the same validity check on it. The
            // controls are not repopulated here.
            InitializeEDIDData();
            return InputFromBye(_edid);
        }

        /// <summary>
        /// 设置输入控件的使能状态,外部控制使能用
        /// </summary>
        /// <param name="enbale">使能状态:True使能/False禁用</param>
        public void EnableIntput(bool enbale)
        {
            // Switches the base-information, standard-timing and descriptor name or range controls
            // together. The detailed pixel-timing fields on panel_Timing are not included.
            numericUpDown_Week.Enabled = enbale;
            numericUpDown_Year.Enabled = enbale;
            numericUpDown_Gamma.Enabled = enbale;
            checkBox_Start.Enabled = enbale;
            numericUpDown_HPix.Enabled = enbale;
            numericUpDown_Refresh.Enabled = enbale;
            radioButton_1.Enabled = enbale;
            radioButton_2.Enabled = enbale;
            radioButton_3.Enabled = enbale;
            radioButton_4.Enabled = enbale;
            textBox_Name.Enabled = enbale;
            numericUpDown_HRateMin.Enabled = enbale;
            numericUpDown_HRateMax.Enabled = enbale;
            numericUpDown_VRateMin.Enabled = enbale;
            numericUpDown_VRateMax.Enabled = enbale;
            numericUpDown_PixClk.Enabled = enbale;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 获取文本内容
        /// </summary>
        /// <param name="mark">索引</param>
        /// <param name="strInfo">文本默认内容</param>
        /// <returns>文本内容</returns>
        private string GetLanguageInfo(string mark, string strInfo)
        {
            // Looks up the lower-cased key in EDIDGenerator.InfoTable, so lookups ignore the case
            // of mark. When the table is null or lacks the key, the supplied default text is
            // returned.
            if ((EDIDGenerator.InfoTable != null) && (EDIDGenerator.InfoTable.Contains(mark.ToLower())))
            {
                return (string)EDIDGenerator.InfoTable[mark.ToLower()];
            }

            return strInfo;
        }

        /// <summary>
        /// 解析协议的文本
        /// </summary>
        /// <param name="mark">文本索引</param>
        /// <returns>文本内容</returns>
        private string ParseProtocalInterface(string mark)
        {
            // Returns the second '#'-separated field. For example, "a#b#c" gives "b", while input
            // with no '#' comes back unchanged.
            string[] strResult = mark.Split(SEPARATOR);

            if (strResult.Length < 2)
            {
                return mark;
            }

            return strResult[1];
        }

        /// <summary>
        /// 初始化EDID数据
        /// </summary>
        private void InitializeEDIDData()
        {
            // Starts with the fixed 8-byte EDID header 00 FF FF FF FF FF FF 00, which
            // DetectionLoadEDIDResult later requires.
            _edid[0] = 0x00;
            for (int i = 1; i < 7; i++)
            {
                _edid[i] = 0xFF;
            }
            _edid[7] = 0x00;
            _edid[8] = 0x39; //生产厂商ID
            _edid[9] = 0xF6; //生产厂商ID
            _edid[10] = 0xDB;//ID产品代码
            _edid[11] = 0x07;//ID产品代码
            _edid[12] = 0x00;//流水号(SN) AA BB CC DD
            _edid[13] = 0x00;
            _edid[14] = 0x00;
            _edid[15] = 0x00;
            _edid[16] = 0x05; // 生产周期
            _edid[17] = 0x15; // 生产年份 0x15 = 2011
            _edid[18] = 0x01;//EDID结构子版本 01
            _edid[19] = 0x03;//EDID结构版本 03
            _edid[20] = 0x81;//视频输入定义位图 81标识数字显示
            _edid[21] = 0x00;//最大水平影像尺寸(cm)
            _edid[22] = 0x00;//最大垂直影像尺寸(cm)
            _edid[23] = 0xB4;//Gamma * 100
            _edid[24] = 0xEA;//显示器特征位图
            _edid[25] = 0xC1;//x and y最低比特
            _edid[26] = 0xE5;//Red x and y低比特标准
            _edid[27] = 0xA3;//Green x and y低比特标准
            _edid[28] = 0x57;//Blue x and y低比特标准
            _edid[29] = 0x4E;//白场x and y低比特标准
            _edid[30] = 0x9C;//红色x比特8+2
            _edid[31] = 0x23;//红色y比特8+2
            _edid[32] = 0x1D;//绿色x比特8+2
            _edid[33] = 0x50;//绿色y比特8+2
            _edid[34] = 0x54;//蓝色x比特8+2
            _edid[35] = 0x00;//蓝色y比特8+2
            _edid[36] = 0x08;//白色x比特8+2
            _edid[37] = 0x00;//白色y比特8+2
            // Each standard timing is two bytes, and 01 01 marks a slot as unused, so all eight
            // slots start out empty.
            for (int i = 38; i < 54; i++)
            {
                _edid[i] = 0x01;//8对标准时序
            }
            // The four 18-byte descriptors of the base block start out all zero.
            // IsMonitorDescriptor does not match zero bytes, so they load as pixel timings.
            for (int i = 54; i < 126; i++)
            {
                _edid[i] = 0x00;//4个详细时序定义块
            }
            _edid[126] = 0x00;//扩展的EDID标识
            _edid[127] = 0x00;//EDID校验值
            // The extension header defaults to the same four bytes that OutputToByte writes when
            // the extension is enabled.
            _edid[128] = 0x02;//Block1的第0字节:EDID扩展块1的,默认为02,CEA扩展的EDID时序数据块
            _edid[129] = 0x01;//Block1的第1字节:CE ES REV声明控制块,只用到bit0
            _edid[130] = 0x04;//Block1的第2字节:声明支持音频传输的控制信息
            _edid[131] = 0x00;//Block1的第3字节:
            for (int i = 132; i < 254; i++)
            {
                _edid[i] = 0x00;//详细时序定义
            }
            _edid[254] = 0x00;
            _edid[255] = 0x00;//扩展EDID校验
        }

        /// <summary>
        /// 检查EDID正确性
        /// </summary>
        /// <param name="readEDID">判断的EDID</param>
        /// <returns>EDID的LOGO及256字节的校验和是否正确</returns>
        private bool DetectionLoadEDIDResult(byte[] readEDID)
        {
            // Requires a full image. Both 128-byte blocks are checked even if the extension is
            // unused, and an all-zero second block passes.
            if (readEDID.Length < 256)
                return false;

            // Checks the fixed header: bytes 0 and 7 must be 0x00 and bytes 1–6 must be 0xFF.
            if ((readEDID[0] != 0x00) || (readEDID[7] != 0x00))
            {
                return false;
            }

            for (int i = 1; i < 7; i++)
            {
                if (readEDID[i] != 0xff)
                {
                    return false;
                }
            }

            // The byte sum wraps modulo 256, and a valid block sums to zero. For example, bytes
            // that add up to 0x2300 pass, while 0x2301 fails.
            byte sum = 0x00;
            for (int i = 0; i < 128; i++)
            {
                sum = (byte)(readEDID[i] + sum);
            }
            if (sum != 0x00)
            {
                return false;
            }

            sum = 0x00;
            for (int i = 128; i < 256; i++)
            {
                sum = (byte)(readEDID[i] + sum);
            }
            if (sum != 0x00)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 基本信息更新显示
        /// </summary>
        private void UpdateBaseInfo()
        {
            try
            {
                // Assigning a value outside a NumericUpDown's range throws, so the catch branch
                // below resets the fields on, for example, a week byte above 52.
                numericUpDown_Week.Value = _edid[16];
                // The year is stored as an offset from 1990 and gamma as (value − 100); for
                // example, 0x15 becomes 2011 and 0xB4 (180) becomes 280.
                numericUpDown_Year.Value = _edid[17] + 1990;
                numericUpDown_Gamma.Value = _edid[23] + 100;

                numericUpDown_Version.Value = _edid[11];
                // Byte 10 is split into nibbles for the two small version fields; for example,
                // 0x2A shows as 2 and 10.
                numericUpDown_Version1.Value = _edid[10] >> 4;
                numericUpDown_Version2.Value = _edid[10] & 0x0F;

                // Only bit 1 of byte 24 drives checkBox1. Changing the check state here also fires
                // checkBox1_CheckedChanged, which writes byte 24 again.
                if (((_edid[24] & 0x02) >> 1) == 1)
                {
                    checkBox1.Checked = true;
                }
                else
                {
                    checkBox1.Checked = false;
                }

                // Only the value 1 turns the extension on. Setting the box fires
                // checkBox_Expand256_CheckedChanged, which writes byte 126 back as 0 or 1 and
                // enables or disables descriptors 5–10.
                if (_edid[126] == 1)
                {
                    checkBox_Expand256.Checked = true;
                }
                else
                {
                    checkBox_Expand256.Checked = false;
                }
            }
            catch
            {
                // Fallback when any value above is rejected. The check-box updates that had not
                // yet run are skipped in that case.
                numericUpDown_Week.Value = 5;
                numericUpDown_Year.Value = 1990;
                numericUpDown_Gamma.Value = 220;

                numericUpDown_Version.Value = 0;
                numericUpDown_Version1.Value = 0;
                numericUpDown_Version2.Value = 0;
            }
            
            // The serial number is refreshed outside the try, so it is always shown and copied
            // into _sn even after the fallback. The _sn array is updated in place rather than
            // replaced.
            textBox_Sn.Text = _edid[12].ToString("X2");
            _sn[0] = _edid[12];
            for (int i = 13; i < 16; i++)
            {
                _sn[i-12] = _edid[i];
                textBox_Sn.Text = textBox_Sn.Text + "-" + _edid[i].ToString("X2");
            }
        }

        /// <summary>
        /// 基本信息变量更新
        /// </summary>
        private void GetBaseInfo()
        {
            try
            {
                // These lines do the reverse of UpdateBaseInfo; for example, year 2011 is stored
                // as 21 and gamma 220 as 120.
                _edid[16] = (byte)numericUpDown_Week.Value;
                _edid[17] = (byte)((int)numericUpDown_Year.Value - 1990);
                _edid[23] = (byte)((int)numericUpDown_Gamma.Value - 100);

                // Version1 becomes the high nibble and Version2 the low nibble of byte 10; for
                // example, 2 and 10 give 0x2A. Both controls are limited to 0–15.
                _edid[10] = (byte)(((byte)numericUpDown_Version1.Value << 4) + 
                                    ((byte)numericUpDown_Version2.Value & 0x0F));//ID产品代码
                _edid[11] = (byte)numericUpDown_Version.Value;
            }
            catch(Exception)
            {
                // If a decimal-to-byte conversion fails, fixed values are stored instead of the
                // control values.
                _edid[16] = 5;
                _edid[17] = 0;
                _edid[23] = (120);

                _edid[10] = 0;
                _edid[11] = 0;
            }
        }

        /// <summary>
        /// SN变量更新
        /// </summary>
        private void GetSN()
        {
            // This step is needed because the Sn setter updates only _sn and the text box, not
            // _edid.
            _edid[12] = _sn[0];
            _edid[13] = _sn[1];
            _edid[14] = _sn[2];
            _edid[15] = _sn[3];
        }

        /// <summary>
        /// 标准时序信息显示更新
        /// </summary>
        /// <param name="timingIndex">要显示的时序序号</param>
        private void UpdateStandardInfo(byte timingIndex)
        {
            // Only the pair 01 01 counts as unused.
            if ((_edid[38 + timingIndex] == 0x01) && (_edid[39 + timingIndex] == 0x01))
            {
                checkBox_Start.Checked = false;
            }
            else
            {
                checkBox_Start.Checked = true;

                try
                {
                    // Decodes the two bytes; for example, 0x81 gives (129 + 31) × 8 = 1280 pixels,
                    // and 0x00 in the low six bits of the second byte gives 60 Hz.
                    numericUpDown_HPix.Value = (_edid[38 + timingIndex] + 31) * 8;
                    numericUpDown_Refresh.Value = (_edid[39 + timingIndex] & 0x3F) + 60;
                }
                catch
                {
                    numericUpDown_HPix.Value = 248;
                    numericUpDown_Refresh.Value = 60;
                }

                // The top two bits of the second byte select the aspect-ratio radio button, with
                // values 0 to 3.
                UpdateDispalyRatio((byte)((_edid[39 + timingIndex] & 0xC0) >> 6));
            }
        }

        /// <summary>
        /// 标准时序变量更新
        /// </summary>
        /// <param name="timingIndex">要更新信息的时序序号</param>
        private void GetStandardInfo(int timingIndex)
        {
            // The slot is written from whatever the shared controls currently hold, so this must
            // run before those controls are loaded with another slot.
            if (checkBox_Start.Checked == true)
            {
                // For example, 1280 pixels gives 1280 / 8 − 31 = 129 (0x81). Ratio 0 with 60 Hz
                // gives (0 << 6) + 0 = 0x00, and ratio 3 with 75 Hz gives 0xC0 + 15 = 0xCF.
                _edid[38 + timingIndex] = (byte)((int)numericUpDown_HPix.Value / 8 - 31);
                _edid[39 + timingIndex] = (byte)((GetDispalyRatioValue() << 6) + (int)numericUpDown_Refresh.Value - 60);
            }
            else
            {
                // The pair 01 01 is the marker that UpdateStandardInfo reads as unused.
                _edid[38 + timingIndex] = 0x01;//未使用
                _edid[39 + timingIndex] = 0x01;//未使用
            }
        }

        /// <summary>
        /// 选择时序变量更新
        /// </summary>
        private void GetSelectStandardInfo()
        {
            // Packs the slot shown now; OutputToByte depends on this because the shown slot has
            // not been saved by a deselection.
            GetStandardInfo((byte)_standardIndex);
        }

        /// <summary>
        /// 图象外观比例显示更新
        /// </summary>
        /// <param name="value">选择的比例编号</param>
        private void UpdateDispalyRatio(byte value)
        {
            // Values outside 0–3 leave the current radio selection unchanged, but a two-bit field
            // can only produce 0–3.
            switch(value)
            {
                case 0x00:
                    radioButton_1.Checked = true;
                    break;
                case 0x01:
                    radioButton_2.Checked = true;
                    break;
                case 0x02:
                    radioButton_3.Checked = true;
                    break;
                case 0x03:
                    radioButton_4.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 图象外观比例变量更新
        /// </summary>
        /// <returns>图象外观比例</returns>
        private byte GetDispalyRatioValue()
        {
            // The buttons map in order to 0–3. If none is checked, the result is 0, the same as
            // the first button.
            if(radioButton_1.Checked == true)
            {
                return 0x00;
            }
            else if(radioButton_2.Checked == true)
            {
                return 0x01; 
            }
            else if(radioButton_3.Checked == true)
            {
                return 0x02; 
            }
            else if(radioButton_4.Checked == true)
            {
                return 0x03; 
            }

            return 0x00;
        }

        /// <summary>
        /// 详细时序信息更新
        /// </summary>
        /// <param name="timingIndex">要更新信息的时序序号</param>
        private void UpdateDetailedInfo(int timingIndex)
        {
            // Bytes that match IsMonitorDescriptor are shown in the name or range panel according
            // to the tag at offset 3. Anything else is decoded as a pixel timing.
            if (IsMonitorDescriptor(timingIndex))
            {
                if (_edid[57 + timingIndex] == 0xFC)
                {
                    // A fixed 12 bytes are read and cut at the 0x0A terminator, so the padding
                    // written by GetDetailedInfo stays out of the text box.
                    textBox_Name.Text = System.Text.Encoding.ASCII.GetString(_edid, 59 + timingIndex, 12).Split((char)0x0A)[0];
                }
                else if (_edid[57 + timingIndex] == 0xFD)
                {
                    // The five range bytes are shown as raw values, one per control, in the order
                    // bytes 59–63.
                    numericUpDown_HRateMin.Value = _edid[59 + timingIndex];
                    numericUpDown_HRateMax.Value = _edid[60 + timingIndex];
                    numericUpDown_VRateMin.Value = _edid[61 + timingIndex];
                    numericUpDown_VRateMax.Value = _edid[62 + timingIndex];
                    numericUpDown_PixClk.Value = _edid[63 + timingIndex];
                }
            }
            else
            {
                // The pixel clock is a little-endian 16-bit value in units of 10 kHz; for example,
                // bytes 0x02 0x3A give 14850.
                int pixClk = ((_edid[54 + timingIndex]) +
                              (_edid[55 + timingIndex] << 8));

                // A 12-bit count: the low byte comes from one byte and the top four bits from a
                // nibble of a shared byte. For example, 0x80 with high nibble 7 gives 128 + 1792 =
                // 1920.
                int HActivePix = ((_edid[56 + timingIndex]) +
                                  ((_edid[58 + timingIndex] & 0xF0) << 4));

                int HBlankPix = ((_edid[57 + timingIndex]) +
                                 ((_edid[58 + timingIndex] & 0x0F) << 8));

                int VActivePix = ((_edid[59 + timingIndex]) +
                                  ((_edid[61 + timingIndex] & 0xF0) << 4));

                int VBlankPix = ((_edid[60 + timingIndex]) +
                                 ((_edid[61 + timingIndex] & 0x0F) << 8));

                // The sync offsets and widths each take two high bits from byte 65. The horizontal
                // values reach 10 bits, and the vertical values reach 6 bits.
                int HSyncOffset = _edid[62 + timingIndex] + ((_edid[65 + timingIndex] & 0xC0) << 2);

                int HSyncPulseWidth = _edid[63 + timingIndex] + ((_edid[65 + timingIndex] & 0x30) << 4);

                // The vertical sync values take their four low bits from the two nibbles of byte
                // 64 and their two high bits from byte 65.
                int VSyncOffset = ((_edid[64 + timingIndex] & 0xF0) >> 4) + ((_edid[65 + timingIndex] & 0x0C) << 2);

                int VSyncPulseWidth = (_edid[64 + timingIndex] & 0x0F) + ((_edid[65 + timingIndex] & 0x03) << 4);

                // A zero total would divide by zero, so 60 Hz is shown instead.
                if ((HActivePix + HBlankPix) * (VActivePix + VBlankPix) == 0)
                {
                    numericUpDown_DetaileRefresh.Value = 60;
                }
                else
                {
                    // Refresh = clock × 10000 ÷ (total width × total height), rounded to the
                    // nearest integer. For example, 14850 × 10000 ÷ (2200 × 1125) = 60.
                    numericUpDown_DetaileRefresh.Value = (int)((pixClk * 10000f) /
                                                                (((float)HActivePix + HBlankPix) *
                                                                 ((float)VActivePix + VBlankPix)) + 0.5);
                }

                numericUpDown_HActivePix.Value = HActivePix;
                numericUpDown_HBlankPix.Value = HBlankPix;
                numericUpDown_VActivePix.Value = VActivePix;
                numericUpDown_VBlankPix.Value = VBlankPix;
                numericUpDown_HSyncOffset.Value = HSyncOffset;
                numericUpDown_HSyncPulseWidth.Value = HSyncPulseWidth;
                numericUpDown_VSyncOffset.Value = VSyncOffset;
                numericUpDown_VSyncPulseWidth.Value = VSyncPulseWidth;
            }
        }

        /// <summary>
        /// 详细时序变量更新
        /// </summary>
        /// <param name="timingIndex">要更新信息的时序序号</param>
        private void GetDetailedInfo(int timingIndex)
        {
            // The monitor-descriptor branch writes zeros into four of the first five bytes and
            // leaves the tag at offset 3 to the chosen subtype, which matches the pattern
            // IsMonitorDescriptor tests.
            if (radioButton_DescriptorMonitor.Checked == true)
            {
                
                // Byte 58 + timingIndex is left as it is. The name and range handlers below set it
                // to zero when the subtype is chosen.
                _edid[54 + timingIndex] = 0x00;
                _edid[55 + timingIndex] = 0x00;
                _edid[56 + timingIndex] = 0x00;
                _edid[58 + timingIndex] = 0x00;

                if (radioButton_MontiorName.Checked == true)
                {
                    byte[] name = System.Text.Encoding.ASCII.GetBytes(textBox_Name.Text);
                    _edid[57 + timingIndex] = 0xFC;

                    // Fills 13 bytes at 59–71. The name is copied, one 0x0A is added after it, and
                    // the rest is padded with 0x02. The text box allows at most 12 characters, so
                    // the terminator always fits.
                    for (int i = 0; i < 13; i++)
                    {
                        if (i < name.Length)
                        {
                            _edid[59 + timingIndex + i] = name[i];
                        }
                        else if (i == name.Length)
                        {
                            _edid[59 + timingIndex + i] = 0x0A;
                        }
                        else
                        {
                            _edid[59 + timingIndex + i] = 0x02;
                        }
                    }
                }
                else if (radioButton_RangeLimits.Checked  == true)
                {
                    // The five limit values go into bytes 59–63, and bytes 64–71 get 0x00, then
                    // 0x0A, then six 0x02 bytes.
                    _edid[57 + timingIndex] = 0xFD;
                    _edid[59 + timingIndex] = (byte)numericUpDown_HRateMin.Value;
                    _edid[60 + timingIndex] = (byte)numericUpDown_HRateMax.Value;
                    _edid[61 + timingIndex] = (byte)numericUpDown_VRateMin.Value;
                    _edid[62 + timingIndex] = (byte)numericUpDown_VRateMax.Value;
                    _edid[63 + timingIndex] = (byte)numericUpDown_PixClk.Value;

                    // The loop fills offsets 64 to 71, so the record ends on the last of the 18
                    // descriptor bytes.
                    for (int i = 0; i < 8; i++)
                    {
                        if (i == 0)
                        {
                            _edid[64 + timingIndex + i] = 0x00;
                        }
                        else if (i == 1)
                        {
                            _edid[64 + timingIndex + i] = 0x0A;
                        }
                        else
                        {
                            _edid[64 + timingIndex + i] = 0x02;
                        }
                    }
                }
            }
            else
            {
                // If any size is zero the slot is left untouched, so an empty timing panel never
                // overwrites existing bytes.
                if ((decimal.Zero == numericUpDown_HActivePix.Value) ||
                    (decimal.Zero == numericUpDown_HBlankPix.Value) ||
                    (decimal.Zero == numericUpDown_VActivePix.Value) ||
                    (decimal.Zero == numericUpDown_VBlankPix.Value))
                {
                    return;
                }

                int hpix = (int)numericUpDown_HActivePix.Value;
                int hblankpix = (int)numericUpDown_HBlankPix.Value;
                int vpix = (int)numericUpDown_VActivePix.Value;
                int vblankpix = (int)numericUpDown_VBlankPix.Value;

                // Turns the refresh rate back into a pixel clock in 10 kHz units. For example, 60
                // × (2200 × 1125) / 10000 = 14850, which is stored as 0x02 0x3A. Only the low 16
                // bits are kept.
                int refresh = (int)(numericUpDown_DetaileRefresh.Value *
                                    ((hpix + hblankpix) * (vpix + vblankpix)) / 10000);

                int hoffset = (int)numericUpDown_HSyncOffset.Value;
                int hwidth = (int)numericUpDown_HSyncPulseWidth.Value;

                int voffset = (int)numericUpDown_VSyncOffset.Value;
                int vwidth = (int)numericUpDown_VSyncPulseWidth.Value;

                // This is the reverse of the decoding in UpdateDetailedInfo; a round trip of 1920
                // / 280 / 1080 / 45 at 60 Hz gives the same values back.
                _edid[54 + timingIndex] = (byte)(refresh);
                _edid[55 + timingIndex] = (byte)(refresh >> 8);
                _edid[56 + timingIndex] = (byte)hpix;
                _edid[57 + timingIndex] = (byte)hblankpix;
                // Packs the high nibbles: (1920 >> 4) & 0xF0 = 0x70 plus (280 >> 8) & 0x0F = 1
                // gives 0x71. Bits above 12 are dropped.
                _edid[58 + timingIndex] = (byte)(((hpix >> 4) & 0xF0) + ((hblankpix >> 8) & 0x0F));
                _edid[59 + timingIndex] = (byte)vpix;
                _edid[60 + timingIndex] = (byte)vblankpix;
                _edid[61 + timingIndex] = (byte)(((vpix >> 4) & 0xF0) + ((vblankpix >> 8) & 0x0F));
                _edid[62 + timingIndex] = (byte)hoffset;
                _edid[63 + timingIndex] = (byte)hwidth;
                _edid[64 + timingIndex] = (byte)(((voffset & 0x0F) << 4) + (vwidth & 0x0F));
                // Packs the two high bits of the horizontal offset and width into bits 7–6 and
                // 5–4, and bits 5–4 of the vertical offset and width into bits 3–2 and 1–0.
                _edid[65 + timingIndex] = (byte)
                                          (((byte)(hoffset >> 8) << 6) + ((byte)(hwidth >> 8) << 4) +
                                           (byte)(((byte)voffset >> 2) & 0x0C) + (byte)(((byte)vwidth >> 4) & 0x03));
                 
                // The remaining six descriptor bytes always get the same fixed values, whatever
                // the user entered.
                _edid[66 + timingIndex] = 0xCB;
                _edid[67 + timingIndex] = 0x28;
                _edid[68 + timingIndex] = 0x11;
                _edid[69 + timingIndex] = 0x00;
                _edid[70 + timingIndex] = 0x00;
                _edid[71 + timingIndex] = 0x1E;
            }
        }

        /// <summary>
        /// 详细时序变量更新
        /// </summary>
        private void GetSelectDetailedInfo()
        {
            // Like GetSelectStandardInfo, this packs only the descriptor that is currently
            // selected.
            GetDetailedInfo(_detailedIndex);
        }

        /// <summary>
        /// 计算校验和
        /// </summary>
        private void CalculateSum()
        {
            // Bytes 0–126 are summed with byte wraparound, so the sum is taken modulo 256.
            byte sum = 0;
            for (int i = 0; i < 127; i++)
            {
                sum += _edid[i];
            }
            // Chooses the byte that brings the block total to zero. For example, a sum of 0x34
            // gives 0xCC, and a sum of 0 gives (byte)256 = 0.
            sum = (byte)(256 - sum);
            _edid[127] = sum;

            sum = 0;
            // The extension block is handled the same way: bytes 128–254 are summed and the result
            // goes into byte 255.
            for (int i = 128; i < 255; i++)
            {
                sum += _edid[i];
            }
            sum = (byte)(256 - sum);
            _edid[255] = sum;
        }

        /// <summary>
        /// 代码跟踪调试用
        /// </summary>
        /// <returns>调试时的信息头</returns>
        private string TraceInfoHead()
        {
            string traceHead = "";
            // Builds the prefix for trace lines from the application domain name and a fixed class
            // tag.
            return traceHead = System.AppDomain.CurrentDomain.FriendlyName + "--" + "UC_EDIDGenrator: >>>>";
        }

        #endregion

        #region 事件

        /// <summary>
        /// Each timing handler runs both when its button becomes checked and when it is cleared.
        /// Clearing saves the shared controls into this slot, and checking loads them from it. The
        /// offset and group title are set in both cases.
        /// </summary>
        private void radioButton_Timing1_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Timing.Text = GetLanguageInfo("StandardTiming","标准时序_") + "1";
            _standardIndex = 0;

            if (radioButton_Timing1.Checked == true)
            {
                UpdateStandardInfo(0);
            }
            else
            {
                GetStandardInfo(0);
            }
        }

        private void radioButton_Timing2_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Timing.Text = GetLanguageInfo("StandardTiming", "标准时序_") + "2";
            // Timing n uses offset 2 × (n − 1), so timing 2 occupies bytes 40 and 41.
            _standardIndex = 2;

            if (radioButton_Timing2.Checked == true)
            {
                UpdateStandardInfo(2);
            }
            else
            {
                GetStandardInfo(2);
            }
        }

        private void radioButton_Timing3_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Timing.Text = GetLanguageInfo("StandardTiming", "标准时序_") + "3";
            _standardIndex = 4;

            if (radioButton_Timing3.Checked == true)
            {
                UpdateStandardInfo(4);
            }
            else
            {
                GetStandardInfo(4);
            }
        }

        private void radioButton_Timing4_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Timing.Text = GetLanguageInfo("StandardTiming", "标准时序_") + "4";
            _standardIndex = 6;

            if (radioButton_Timing4.Checked == true)
            {
                UpdateStandardInfo(6);
            } 
            else
            {
                GetStandardInfo(6);
            }
        }

        private void radioButton_Timing5_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Timing.Text = GetLanguageInfo("StandardTiming", "标准时序_") + "5";
            _standardIndex = 8;

            if (radioButton_Timing5.Checked == true)
            {
                UpdateStandardInfo(8);
            }
            else
            {
                GetStandardInfo(8);
            }
        }

        private void radioButton_Timing6_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Timing.Text = GetLanguageInfo("StandardTiming", "标准时序_") + "6";
            _standardIndex = 10;

            if (radioButton_Timing6.Checked == true)
            {
                UpdateStandardInfo(10);
            } 
            else
            {
                GetStandardInfo(10);
            }

        }

        private void radioButton_Timing7_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Timing.Text = GetLanguageInfo("StandardTiming", "标准时序_") + "7";
            _standardIndex = 12;

            if (radioButton_Timing7.Checked == true)
            {
                UpdateStandardInfo(12);
            }
            else
            {
                GetStandardInfo(12);
            }
        }

        private void radioButton_Timing8_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Timing.Text = GetLanguageInfo("StandardTiming", "标准时序_") + "8";
            _standardIndex = 14;

            if (radioButton_Timing8.Checked == true)
            {
                UpdateStandardInfo(14);
            } 
            else
            {
                GetStandardInfo(14);
            }
        }

        /// <summary>
        /// Shows the implied vertical size for each aspect ratio. For example, 1280 gives 800
        /// (16:10), 960 (4:3), 1024 (5:4) and 720 (16:9), with integer division truncating.
        /// </summary>
        private void numericUpDown_HPix_ValueChanged(object sender, EventArgs e)
        {
            label_Resolution1.Text = numericUpDown_HPix.Value.ToString() + 
                                     "*" + 
                                     ((int)numericUpDown_HPix.Value * 10 / 16).ToString();

            label_Resolution2.Text = numericUpDown_HPix.Value.ToString() +
                                     "*" +
                                     ((int)numericUpDown_HPix.Value * 3 / 4).ToString();

            label_Resolution3.Text = numericUpDown_HPix.Value.ToString() +
                                     "*" +
                                     ((int)numericUpDown_HPix.Value * 4 / 5).ToString();

            label_Resolution4.Text = numericUpDown_HPix.Value.ToString() +
                                     "*" +
                                     ((int)numericUpDown_HPix.Value * 9 / 16).ToString();
        }

        /// <summary>
        /// The first ratio button is hooked to CheckedChanged and the other three to Click; each
        /// handler refreshes only its own label.
        /// </summary>
        private void radioButton_1_CheckedChanged(object sender, EventArgs e)
        {
            label_Resolution1.Text = numericUpDown_HPix.Value.ToString() +
                                     "*" +
                                     ((int)numericUpDown_HPix.Value * 10 / 16).ToString();
        }

        private void radioButton_2_Click(object sender, EventArgs e)
        {
            label_Resolution2.Text = numericUpDown_HPix.Value.ToString() +
                                     "*" +
                                     ((int)numericUpDown_HPix.Value * 3 / 4).ToString();
        }

        private void radioButton_3_Click(object sender, EventArgs e)
        {
            label_Resolution3.Text = numericUpDown_HPix.Value.ToString() +
                                     "*" +
                                     ((int)numericUpDown_HPix.Value * 4 / 5).ToString();
        }

        private void radioButton_4_Click(object sender, EventArgs e)
        {
            label_Resolution4.Text = numericUpDown_HPix.Value.ToString() +
                                     "*" +
                                     ((int)numericUpDown_HPix.Value * 9 / 16).ToString();
        }

        /// <summary>
        /// Only switches the visible panel; the bytes are written later by GetDetailedInfo.
        /// </summary>
        private void radioButton_DescriptorTiming_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DescriptorTiming.Checked == true)
            {
                panel_Timing.Visible = true;
                panel_Monitor.Visible = false;
            }
        }

        /// <summary>
        /// Both subtype buttons are re-enabled because the handlers for descriptors 2 and 3 disable
        /// them.
        /// </summary>
        private void radioButton_DescriptorMonitor_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DescriptorMonitor.Checked == true)
            {
                panel_Timing.Visible = false;
                panel_Monitor.Visible = true;

                // If the name button was not already checked, this fires
                // radioButton_MontiorName_CheckedChanged, which writes the name-descriptor header
                // into the current slot.
                radioButton_MontiorName.Checked = true;
                radioButton_MontiorName.Enabled = true;
                radioButton_RangeLimits.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the five header bytes at once, so the slot immediately matches
        /// IsMonitorDescriptor as a name record even before GetDetailedInfo fills in the text.
        /// </summary>
        private void radioButton_MontiorName_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_MontiorName.Checked == true)
            {
                _edid[54 + _detailedIndex] = 0x00;
                _edid[55 + _detailedIndex] = 0x00;
                _edid[56 + _detailedIndex] = 0x00;
                _edid[57 + _detailedIndex] = 0xFC;
                _edid[58 + _detailedIndex] = 0x00;

                groupBox_Name.Visible = true;
                groupBox_RangeLimits.Visible = false;
            }
        }

        private void radioButton_RangeLimits_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_RangeLimits.Checked == true)
            {
                _edid[54 + _detailedIndex] = 0x00;
                _edid[55 + _detailedIndex] = 0x00;
                _edid[56 + _detailedIndex] = 0x00;
                _edid[57 + _detailedIndex] = 0xFD;
                _edid[58 + _detailedIndex] = 0x00;

                groupBox_Name.Visible = false;
                groupBox_RangeLimits.Visible = true;
            }
        }

        /// <summary>
        /// Descriptor 1 is always treated as a pixel timing; both type buttons are disabled so it
        /// cannot be changed.
        /// </summary>
        private void radioButton_Block1_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "1";
            _detailedIndex = 0;

            // The timing type is checked before UpdateDetailedInfo, so the timing panel is already
            // visible when the values are loaded.
            if (radioButton_Block1.Checked == true)
            {
                radioButton_DescriptorTiming.Checked = true;
                radioButton_DescriptorTiming.Enabled = false;
                radioButton_DescriptorMonitor.Enabled = false;

                UpdateDetailedInfo(0);
            }
            else
            {
                GetDetailedInfo(0);
            }
        }

        private void radioButton_Block2_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "2";
            // Descriptor 2 is fixed as a name record at bytes 72–89, and all of its type and
            // subtype buttons are disabled.
            _detailedIndex = 18;

            if (radioButton_Block2.Checked == true)
            {
                radioButton_DescriptorMonitor.Checked = true;
                radioButton_DescriptorTiming.Enabled = false;
                radioButton_DescriptorMonitor.Enabled = false;

                radioButton_MontiorName.Checked = true;
                radioButton_MontiorName.Enabled = false;
                radioButton_RangeLimits.Enabled = false;

                UpdateDetailedInfo(18);
            }
            else
            {
                GetDetailedInfo(18);
            }
        }

        private void radioButton_Block3_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "3";
            // Descriptor 3 is fixed as a range-limits record at bytes 90–107. Checking RangeLimits
            // writes the 0xFD header into this slot before UpdateDetailedInfo reads it.
            _detailedIndex = 36;

            if (radioButton_Block3.Checked == true)
            {
                radioButton_DescriptorMonitor.Checked = true;
                radioButton_DescriptorTiming.Enabled = false;
                radioButton_DescriptorMonitor.Enabled = false;

                radioButton_RangeLimits.Checked = true;
                radioButton_MontiorName.Enabled = false;
                radioButton_RangeLimits.Enabled = false;

                UpdateDetailedInfo(36);
            }
            else
            {
                GetDetailedInfo(36);
            }
        }

        /// <summary>
        /// Only zero bytes at 54–56 and 58 with tag 0xFC or 0xFD count as a monitor descriptor.
        /// </summary>
        private bool IsMonitorDescriptor(int index)
        {
            return (_edid[54 + index] == 0x00) &&
                (_edid[55 + index] == 0x00) &&
                (_edid[56 + index] == 0x00) &&
                ((_edid[57 + index] == 0xFC) || (_edid[57 + index] == 0xFD)) &&
                (_edid[58 + index] == 0x00);
        }

        /// <summary>
        /// 按当前描述模块的数据选择描述类型
        /// </summary>
        private void UpdateDescriptorType()
        {
            // The tag must be read before any buttons change. Checking DescriptorMonitor can check
            // MontiorName, whose handler overwrites this byte with 0xFC.
            byte tag = _edid[57 + _detailedIndex];
            if (IsMonitorDescriptor(_detailedIndex))
            {
                // When the tag was 0xFD, checking RangeLimits below restores 0xFD through its
                // handler, and the range panel is shown.
                radioButton_DescriptorMonitor.Checked = true;
                radioButton_MontiorName.Enabled = true;
                radioButton_RangeLimits.Enabled = true;
                if (tag == 0xFD)
                {
                    radioButton_RangeLimits.Checked = true;
                }
                else
                {
                    radioButton_MontiorName.Checked = true;
                }
            }
            else
            {
                radioButton_DescriptorTiming.Checked = true;
            }
        }

        private void radioButton_Block4_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "4";
            // Descriptors 4 to 10 take their type from the stored bytes and leave both type
            // buttons enabled.
            _detailedIndex = 54;

            if (radioButton_Block4.Checked == true)
            {
                UpdateDescriptorType();
                radioButton_DescriptorTiming.Enabled = true;
                radioButton_DescriptorMonitor.Enabled = true;

                UpdateDetailedInfo(54);
            }
            else
            {
                GetDetailedInfo(54);
            }
        }

        private void radioButton_Block5_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "5";
            // Descriptor 5 starts at byte 54 + 78 = 132, just after the four extension header
            // bytes. Descriptors 6–10 follow every 18 bytes, and the last ends at byte 239.
            _detailedIndex = 78;

            if (radioButton_Block5.Checked == true)
            {
                UpdateDescriptorType();
                radioButton_DescriptorTiming.Enabled = true;
                radioButton_DescriptorMonitor.Enabled = true;

                UpdateDetailedInfo(78);
            }
            else
            {
                GetDetailedInfo(78);
            }
        }

        private void radioButton_Bolck6_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "6";
            // Offset 96 places this descriptor at bytes 150–167.
            _detailedIndex = 96;

            if (radioButton_Block6.Checked == true)
            {
                UpdateDescriptorType();
                radioButton_DescriptorTiming.Enabled = true;
                radioButton_DescriptorMonitor.Enabled = true;

                UpdateDetailedInfo(96);
            }
            else
            {
                GetDetailedInfo(96);
            }
        }

        private void radioButton_Block7_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "7";
            _detailedIndex = 114;

            if (radioButton_Block7.Checked == true)
            {
                UpdateDescriptorType();
                radioButton_DescriptorTiming.Enabled = true;
                radioButton_DescriptorMonitor.Enabled = true;

                UpdateDetailedInfo(114);
            }
            else
            {
                GetDetailedInfo(114);
            }
        }

        private void radioButton_Block8_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "8";
            _detailedIndex = 132;

            if (radioButton_Block8.Checked == true)
            {
                UpdateDescriptorType();
                radioButton_DescriptorTiming.Enabled = true;
                radioButton_DescriptorMonitor.Enabled = true;

                UpdateDetailedInfo(132);
            } 
            else
            {
                GetDetailedInfo(132);
            }
        }

        private void radioButton_Block9_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "9";
            _detailedIndex = 150;

            if (radioButton_Block9.Checked == true)
            {
                UpdateDescriptorType();
                radioButton_DescriptorTiming.Enabled = true;
                radioButton_DescriptorMonitor.Enabled = true;

                UpdateDetailedInfo(150);
            } 
            else
            {
                GetDetailedInfo(150);
            }
        }

        private void radioButton_Block10_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Descriptor.Text = GetLanguageInfo("DetailedTiming", "描述模块_") + "10";
            _detailedIndex = 168;

            if (radioButton_Block10.Checked == true)
            {
                UpdateDescriptorType();
                radioButton_DescriptorTiming.Enabled = true;
                radioButton_DescriptorMonitor.Enabled = true;

                UpdateDetailedInfo(168);
            }
            else
            {
                GetDetailedInfo(168);
            }
        }

        /// <summary>
        /// When cleared, the controls are disabled and reset to 256 pixels, 60 Hz and the first
        /// ratio. GetStandardInfo ignores these values and stores 01 01 for the slot.
        /// </summary>
        private void checkBox_Start_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Start.Checked == true)
            {
                numericUpDown_HPix.Enabled = true;
                numericUpDown_Refresh.Enabled = true;
                groupBox_AspectRatio.Enabled = true;
            }
            else
            {
                numericUpDown_HPix.Enabled = false;
                numericUpDown_Refresh.Enabled = false;
                groupBox_AspectRatio.Enabled = false;

                numericUpDown_HPix.Value = 256;
                numericUpDown_Refresh.Value = 60;
                radioButton_1.Checked = true;
            }
        }

        /// <summary>
        /// Fills the base tab from _edid once the control loads. This also sets checkBox_Expand256
        /// and checkBox1, and their handlers rewrite bytes 126 and 24.
        /// </summary>
        private void UC_EDIDGenrator_Load(object sender, EventArgs e)
        {
            UpdateBaseInfo();
        }

        /// <summary>
        /// Checks the first timing or descriptor when its tab opens so that a slot is loaded. If
        /// that button is already checked, nothing fires and the controls keep their values.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex == 1)
            {
                radioButton_Timing1.Checked = true;
            }
            else if (tabControl.SelectedIndex == 2)
            {
                radioButton_Block1.Checked = true;
            }
        }

        /// <summary>
        /// Byte 126 mirrors this box as 1 or 0, and descriptors 5–10 can only be selected while the
        /// box is checked.
        /// </summary>
        private void checkBox_Expand256_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Expand256.Checked == true)
            {
                radioButton_Block5.Enabled = true;
                radioButton_Block6.Enabled = true;
                radioButton_Block7.Enabled = true;
                radioButton_Block8.Enabled = true;
                radioButton_Block9.Enabled = true;
                radioButton_Block10.Enabled = true;

                _edid[126] = 0x01;
            }
            else
            {
                radioButton_Block5.Enabled = false;
                radioButton_Block6.Enabled = false;
                radioButton_Block7.Enabled = false;
                radioButton_Block8.Enabled = false;
                radioButton_Block9.Enabled = false;
                radioButton_Block10.Enabled = false;

                _edid[126] = 0x00;
            }
        }

        /// <summary>
        /// The byte stored depends on both check boxes; OutputToByte later decides the final value.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                if (checkBox_Expand256.Checked == true)
                {
                    _edid[24] = 0xEA;
                }
                else
                {
                    _edid[24] = 0x08;
                }
            }
            else
            {
                if (checkBox_Expand256.Checked == true)
                {
                    _edid[24] = 0xE8;
                }
                else
                {
                    _edid[24] = 0x0A;
                }
            }
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_BaseInfo;
        private System.Windows.Forms.NumericUpDown numericUpDown_Week;
        private System.Windows.Forms.NumericUpDown numericUpDown_Year;
        private System.Windows.Forms.Label label_Gamm;
        private System.Windows.Forms.Label label_Year;
        private System.Windows.Forms.Label label_Week;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gamma;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TabPage tabPage_Standard;
        private System.Windows.Forms.GroupBox groupBox_StandardSelect;
        private System.Windows.Forms.Label label_StandardInfo;
        private System.Windows.Forms.RadioButton radioButton_Timing8;
        private System.Windows.Forms.RadioButton radioButton_Timing7;
        private System.Windows.Forms.RadioButton radioButton_Timing6;
        private System.Windows.Forms.RadioButton radioButton_Timing5;
        private System.Windows.Forms.RadioButton radioButton_Timing4;
        private System.Windows.Forms.RadioButton radioButton_Timing3;
        private System.Windows.Forms.RadioButton radioButton_Timing2;
        private System.Windows.Forms.RadioButton radioButton_Timing1;
        private System.Windows.Forms.GroupBox groupBox_Timing;
        private System.Windows.Forms.NumericUpDown numericUpDown_HPix;
        private System.Windows.Forms.Label label_Refresh;
        private System.Windows.Forms.Label label_HPix;
        private System.Windows.Forms.CheckBox checkBox_Start;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_PixMax;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_PixMin;
        private System.Windows.Forms.NumericUpDown numericUpDown_Refresh;
        private System.Windows.Forms.GroupBox groupBox_AspectRatio;
        private System.Windows.Forms.RadioButton radioButton_4;
        private System.Windows.Forms.RadioButton radioButton_3;
        private System.Windows.Forms.RadioButton radioButton_2;
        private System.Windows.Forms.RadioButton radioButton_1;
        private System.Windows.Forms.TabPage tabPage_Detailed;
        private System.Windows.Forms.Label label_Detailed;
        private System.Windows.Forms.GroupBox groupBox_SelectDescriptor;
        private System.Windows.Forms.RadioButton radioButton_Block8;
        private System.Windows.Forms.RadioButton radioButton_Block7;
        private System.Windows.Forms.RadioButton radioButton_Block6;
        private System.Windows.Forms.RadioButton radioButton_Block5;
        private System.Windows.Forms.RadioButton radioButton_Block4;
        private System.Windows.Forms.RadioButton radioButton_Block3;
        private System.Windows.Forms.RadioButton radioButton_Block2;
        private System.Windows.Forms.RadioButton radioButton_Block1;
        private System.Windows.Forms.GroupBox groupBox_DescriptorType;
        private System.Windows.Forms.RadioButton radioButton_DescriptorMonitor;
        private System.Windows.Forms.RadioButton radioButton_DescriptorTiming;
        private System.Windows.Forms.RadioButton radioButton_Block10;
        private System.Windows.Forms.RadioButton radioButton_Block9;
        private System.Windows.Forms.GroupBox groupBox_Descriptor;
        private System.Windows.Forms.Panel panel_Timing;
        private System.Windows.Forms.NumericUpDown numericUpDown_HActivePix;
        private System.Windows.Forms.NumericUpDown numericUpDown_DetaileRefresh;
        private System.Windows.Forms.Label label_HSyncOffset;
        private System.Windows.Forms.Label label_HBlankPix;
        private System.Windows.Forms.Label label_HActivePix;
        private System.Windows.Forms.Label label_DetaileRefresh;
        private System.Windows.Forms.NumericUpDown numericUpDown_HBlankPix;
        private System.Windows.Forms.Label label_VBlankPix;
        private System.Windows.Forms.Label label6_VActivePix;
        private System.Windows.Forms.Label label_HSyncPulseWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_VActivePix;
        private System.Windows.Forms.NumericUpDown numericUpDown_VBlankPix;
        private System.Windows.Forms.NumericUpDown numericUpDown_VSyncOffset;
        private System.Windows.Forms.NumericUpDown numericUpDown_VSyncPulseWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSyncPulseWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSyncOffset;
        private System.Windows.Forms.Label label_VSyncPulseWidth;
        private System.Windows.Forms.Label label_VSyncOffset;
        private System.Windows.Forms.Panel panel_Monitor;
        private System.Windows.Forms.GroupBox groupBox_DataType;
        private System.Windows.Forms.RadioButton radioButton_RangeLimits;
        private System.Windows.Forms.RadioButton radioButton_MontiorName;
        private System.Windows.Forms.GroupBox groupBox_Name;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_DispplayName;
        private System.Windows.Forms.GroupBox groupBox_RangeLimits;
        private System.Windows.Forms.Label label_VRateMax;
        private System.Windows.Forms.Label label_VRateMin;
        private System.Windows.Forms.Label label_HRateMax;
        private System.Windows.Forms.Label label_HRateMin;
        private System.Windows.Forms.NumericUpDown numericUpDown_VRateMax;
        private System.Windows.Forms.NumericUpDown numericUpDown_VRateMin;
        private System.Windows.Forms.NumericUpDown numericUpDown_HRateMax;
        private System.Windows.Forms.NumericUpDown numericUpDown_HRateMin;
        private System.Windows.Forms.NumericUpDown numericUpDown_PixClk;
        private System.Windows.Forms.Label label_Hz;
        private System.Windows.Forms.Label label_Resolution4;
        private System.Windows.Forms.Label label_Resolution3;
        private System.Windows.Forms.Label label_Resolution1;
        private System.Windows.Forms.Label label_Resolution2;
        private System.Windows.Forms.Label label_MHz;
        private System.Windows.Forms.Label label_Sn;
        private System.Windows.Forms.TextBox textBox_Sn;
        private System.Windows.Forms.NumericUpDown numericUpDown_Version1;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.NumericUpDown numericUpDown_Version2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Version;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox_Expand256;

        /// <summary> 
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Designer dispose: the component container is released only on an explicit dispose,
            // and the base class always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control. Initial Checked values are assigned before the
        /// CheckedChanged handlers are attached, so those defaults do not fire the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_BaseInfo = new System.Windows.Forms.TabPage();
            this.checkBox_Expand256 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_Version = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Version2 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_Version1 = new System.Windows.Forms.NumericUpDown();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_Sn = new System.Windows.Forms.Label();
            this.textBox_Sn = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Gamma = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Week = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Year = new System.Windows.Forms.NumericUpDown();
            this.label_Gamm = new System.Windows.Forms.Label();
            this.label_Year = new System.Windows.Forms.Label();
            this.label_Week = new System.Windows.Forms.Label();
            this.tabPage_Standard = new System.Windows.Forms.TabPage();
            this.groupBox_Timing = new System.Windows.Forms.GroupBox();
            this.groupBox_AspectRatio = new System.Windows.Forms.GroupBox();
            this.label_Resolution4 = new System.Windows.Forms.Label();
            this.label_Resolution3 = new System.Windows.Forms.Label();
            this.label_Resolution1 = new System.Windows.Forms.Label();
            this.label_Resolution2 = new System.Windows.Forms.Label();
            this.radioButton_4 = new System.Windows.Forms.RadioButton();
            this.radioButton_3 = new System.Windows.Forms.RadioButton();
            this.radioButton_2 = new System.Windows.Forms.RadioButton();
            this.radioButton_1 = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label_PixMax = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_PixMin = new System.Windows.Forms.Label();
            this.numericUpDown_Refresh = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HPix = new System.Windows.Forms.NumericUpDown();
            this.label_Refresh = new System.Windows.Forms.Label();
            this.label_HPix = new System.Windows.Forms.Label();
            this.checkBox_Start = new System.Windows.Forms.CheckBox();
            this.groupBox_StandardSelect = new System.Windows.Forms.GroupBox();
            this.radioButton_Timing8 = new System.Windows.Forms.RadioButton();
            this.radioButton_Timing7 = new System.Windows.Forms.RadioButton();
            this.radioButton_Timing6 = new System.Windows.Forms.RadioButton();
            this.radioButton_Timing5 = new System.Windows.Forms.RadioButton();
            this.radioButton_Timing4 = new System.Windows.Forms.RadioButton();
            this.radioButton_Timing3 = new System.Windows.Forms.RadioButton();
            this.radioButton_Timing2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Timing1 = new System.Windows.Forms.RadioButton();
            this.label_StandardInfo = new System.Windows.Forms.Label();
            this.tabPage_Detailed = new System.Windows.Forms.TabPage();
            this.groupBox_Descriptor = new System.Windows.Forms.GroupBox();
            this.panel_Monitor = new System.Windows.Forms.Panel();
            this.groupBox_DataType = new System.Windows.Forms.GroupBox();
            this.radioButton_RangeLimits = new System.Windows.Forms.RadioButton();
            this.radioButton_MontiorName = new System.Windows.Forms.RadioButton();
            this.groupBox_Name = new System.Windows.Forms.GroupBox();
            this.label_Info = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_DispplayName = new System.Windows.Forms.Label();
            this.groupBox_RangeLimits = new System.Windows.Forms.GroupBox();
            this.label_MHz = new System.Windows.Forms.Label();
            this.numericUpDown_PixClk = new System.Windows.Forms.NumericUpDown();
            this.label_Hz = new System.Windows.Forms.Label();
            this.numericUpDown_VRateMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_VRateMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HRateMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HRateMin = new System.Windows.Forms.NumericUpDown();
            this.label_VRateMax = new System.Windows.Forms.Label();
            this.label_VRateMin = new System.Windows.Forms.Label();
            this.label_HRateMax = new System.Windows.Forms.Label();
            this.label_HRateMin = new System.Windows.Forms.Label();
            this.panel_Timing = new System.Windows.Forms.Panel();
            this.numericUpDown_VSyncOffset = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_VSyncPulseWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HSyncPulseWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HSyncOffset = new System.Windows.Forms.NumericUpDown();
            this.label_VSyncPulseWidth = new System.Windows.Forms.Label();
            this.label_VSyncOffset = new System.Windows.Forms.Label();
            this.numericUpDown_VBlankPix = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_VActivePix = new System.Windows.Forms.NumericUpDown();
            this.label_VBlankPix = new System.Windows.Forms.Label();
            this.label6_VActivePix = new System.Windows.Forms.Label();
            this.label_HSyncPulseWidth = new System.Windows.Forms.Label();
            this.numericUpDown_HBlankPix = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HActivePix = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DetaileRefresh = new System.Windows.Forms.NumericUpDown();
            this.label_HSyncOffset = new System.Windows.Forms.Label();
            this.label_HBlankPix = new System.Windows.Forms.Label();
            this.label_HActivePix = new System.Windows.Forms.Label();
            this.label_DetaileRefresh = new System.Windows.Forms.Label();
            this.groupBox_DescriptorType = new System.Windows.Forms.GroupBox();
            this.radioButton_DescriptorMonitor = new System.Windows.Forms.RadioButton();
            this.radioButton_DescriptorTiming = new System.Windows.Forms.RadioButton();
            this.groupBox_SelectDescriptor = new System.Windows.Forms.GroupBox();
            this.radioButton_Block10 = new System.Windows.Forms.RadioButton();
            this.radioButton_Block9 = new System.Windows.Forms.RadioButton();
            this.radioButton_Block8 = new System.Windows.Forms.RadioButton();
            this.radioButton_Block7 = new System.Windows.Forms.RadioButton();
            this.radioButton_Block6 = new System.Windows.Forms.RadioButton();
            this.radioButton_Block5 = new System.Windows.Forms.RadioButton();
            this.radioButton_Block4 = new System.Windows.Forms.RadioButton();
            this.radioButton_Block3 = new System.Windows.Forms.RadioButton();
            this.radioButton_Block2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Block1 = new System.Windows.Forms.RadioButton();
            this.label_Detailed = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPage_BaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Version)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Version2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Version1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Week)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Year)).BeginInit();
            this.tabPage_Standard.SuspendLayout();
            this.groupBox_Timing.SuspendLayout();
            this.groupBox_AspectRatio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Refresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HPix)).BeginInit();
            this.groupBox_StandardSelect.SuspendLayout();
            this.tabPage_Detailed.SuspendLayout();
            this.groupBox_Descriptor.SuspendLayout();
            this.panel_Monitor.SuspendLayout();
            this.groupBox_DataType.SuspendLayout();
            this.groupBox_Name.SuspendLayout();
            this.groupBox_RangeLimits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PixClk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VRateMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VRateMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HRateMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HRateMin)).BeginInit();
            this.panel_Timing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VSyncOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VSyncPulseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSyncPulseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSyncOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VBlankPix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VActivePix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankPix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HActivePix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DetaileRefresh)).BeginInit();
            this.groupBox_DescriptorType.SuspendLayout();
            this.groupBox_SelectDescriptor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_BaseInfo);
            this.tabControl.Controls.Add(this.tabPage_Standard);
            this.tabControl.Controls.Add(this.tabPage_Detailed);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(542, 355);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage_BaseInfo
            // 
            this.tabPage_BaseInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_BaseInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_BaseInfo.Controls.Add(this.checkBox_Expand256);
            this.tabPage_BaseInfo.Controls.Add(this.label3);
            this.tabPage_BaseInfo.Controls.Add(this.label2);
            this.tabPage_BaseInfo.Controls.Add(this.numericUpDown_Version);
            this.tabPage_BaseInfo.Controls.Add(this.numericUpDown_Version2);
            this.tabPage_BaseInfo.Controls.Add(this.label1);
            this.tabPage_BaseInfo.Controls.Add(this.numericUpDown_Version1);
            this.tabPage_BaseInfo.Controls.Add(this.label_Version);
            this.tabPage_BaseInfo.Controls.Add(this.label_Sn);
            this.tabPage_BaseInfo.Controls.Add(this.textBox_Sn);
            this.tabPage_BaseInfo.Controls.Add(this.checkBox1);
            this.tabPage_BaseInfo.Controls.Add(this.numericUpDown_Gamma);
            this.tabPage_BaseInfo.Controls.Add(this.numericUpDown_Week);
            this.tabPage_BaseInfo.Controls.Add(this.numericUpDown_Year);
            this.tabPage_BaseInfo.Controls.Add(this.label_Gamm);
            this.tabPage_BaseInfo.Controls.Add(this.label_Year);
            this.tabPage_BaseInfo.Controls.Add(this.label_Week);
            this.tabPage_BaseInfo.Location = new System.Drawing.Point(4, 21);
            this.tabPage_BaseInfo.Name = "tabPage_BaseInfo";
            this.tabPage_BaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_BaseInfo.Size = new System.Drawing.Size(534, 330);
            this.tabPage_BaseInfo.TabIndex = 0;
            this.tabPage_BaseInfo.Text = "基本信息";
            // 
            // checkBox_Expand256
            // 
            this.checkBox_Expand256.AutoSize = true;
            this.checkBox_Expand256.Checked = true;
            this.checkBox_Expand256.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Expand256.Location = new System.Drawing.Point(16, 101);
            this.checkBox_Expand256.Name = "checkBox_Expand256";
            this.checkBox_Expand256.Size = new System.Drawing.Size(90, 16);
            this.checkBox_Expand256.TabIndex = 16;
            this.checkBox_Expand256.Text = "扩展256字节";
            this.checkBox_Expand256.UseVisualStyleBackColor = true;
            this.checkBox_Expand256.CheckedChanged += new System.EventHandler(this.checkBox_Expand256_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(79, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "V";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(148, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "．";
            // 
            // numericUpDown_Version
            // 
            this.numericUpDown_Version.Location = new System.Drawing.Point(96, 133);
            this.numericUpDown_Version.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Version.Name = "numericUpDown_Version";
            this.numericUpDown_Version.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_Version.TabIndex = 13;
            // 
            // numericUpDown_Version2
            // 
            this.numericUpDown_Version2.Location = new System.Drawing.Point(236, 133);
            this.numericUpDown_Version2.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_Version2.Name = "numericUpDown_Version2";
            this.numericUpDown_Version2.Size = new System.Drawing.Size(49, 21);
            this.numericUpDown_Version2.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(218, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "．";
            // 
            // numericUpDown_Version1
            // 
            this.numericUpDown_Version1.Location = new System.Drawing.Point(165, 133);
            this.numericUpDown_Version1.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_Version1.Name = "numericUpDown_Version1";
            this.numericUpDown_Version1.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_Version1.TabIndex = 10;
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(14, 139);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(35, 12);
            this.label_Version.TabIndex = 9;
            this.label_Version.Text = "版本:";
            // 
            // label_Sn
            // 
            this.label_Sn.AutoSize = true;
            this.label_Sn.Location = new System.Drawing.Point(239, 65);
            this.label_Sn.Name = "label_Sn";
            this.label_Sn.Size = new System.Drawing.Size(77, 12);
            this.label_Sn.TabIndex = 8;
            this.label_Sn.Text = "流水号(SN)：";
            // 
            // textBox_Sn
            // 
            this.textBox_Sn.Location = new System.Drawing.Point(319, 62);
            this.textBox_Sn.Name = "textBox_Sn";
            this.textBox_Sn.ReadOnly = true;
            this.textBox_Sn.Size = new System.Drawing.Size(120, 21);
            this.textBox_Sn.TabIndex = 7;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(127, 101);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(264, 16);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "设置显示预设时序模式为第一个详细时序描述";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // numericUpDown_Gamma
            // 
            this.numericUpDown_Gamma.Location = new System.Drawing.Point(96, 63);
            this.numericUpDown_Gamma.Maximum = new decimal(new int[] { 355, 0, 0, 0 });
            this.numericUpDown_Gamma.Name = "numericUpDown_Gamma";
            this.numericUpDown_Gamma.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_Gamma.TabIndex = 5;
            this.numericUpDown_Gamma.Value = new decimal(new int[] { 220, 0, 0, 0 });
            // 
            // numericUpDown_Week
            // 
            this.numericUpDown_Week.Location = new System.Drawing.Point(96, 16);
            this.numericUpDown_Week.Maximum = new decimal(new int[] { 52, 0, 0, 0 });
            this.numericUpDown_Week.Name = "numericUpDown_Week";
            this.numericUpDown_Week.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_Week.TabIndex = 4;
            this.numericUpDown_Week.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDown_Year
            // 
            this.numericUpDown_Year.Location = new System.Drawing.Point(319, 16);
            this.numericUpDown_Year.Maximum = new decimal(new int[] { 2245, 0, 0, 0 });
            this.numericUpDown_Year.Minimum = new decimal(new int[] { 1990, 0, 0, 0 });
            this.numericUpDown_Year.Name = "numericUpDown_Year";
            this.numericUpDown_Year.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_Year.TabIndex = 3;
            this.numericUpDown_Year.Value = new decimal(new int[] { 2011, 0, 0, 0 });
            // 
            // label_Gamm
            // 
            this.label_Gamm.AutoSize = true;
            this.label_Gamm.Location = new System.Drawing.Point(13, 65);
            this.label_Gamm.Name = "label_Gamm";
            this.label_Gamm.Size = new System.Drawing.Size(77, 12);
            this.label_Gamm.TabIndex = 2;
            this.label_Gamm.Text = "Gamma * 100:";
            // 
            // label_Year
            // 
            this.label_Year.AutoSize = true;
            this.label_Year.Location = new System.Drawing.Point(239, 24);
            this.label_Year.Name = "label_Year";
            this.label_Year.Size = new System.Drawing.Size(65, 12);
            this.label_Year.TabIndex = 1;
            this.label_Year.Text = "生产年份：";
            // 
            // label_Week
            // 
            this.label_Week.AutoSize = true;
            this.label_Week.Location = new System.Drawing.Point(14, 24);
            this.label_Week.Name = "label_Week";
            this.label_Week.Size = new System.Drawing.Size(65, 12);
            this.label_Week.TabIndex = 0;
            this.label_Week.Text = "生产周期：";
            // 
            // tabPage_Standard
            // 
            this.tabPage_Standard.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_Standard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_Standard.Controls.Add(this.groupBox_Timing);
            this.tabPage_Standard.Controls.Add(this.groupBox_StandardSelect);
            this.tabPage_Standard.Controls.Add(this.label_StandardInfo);
            this.tabPage_Standard.Location = new System.Drawing.Point(4, 21);
            this.tabPage_Standard.Name = "tabPage_Standard";
            this.tabPage_Standard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Standard.Size = new System.Drawing.Size(534, 330);
            this.tabPage_Standard.TabIndex = 2;
            this.tabPage_Standard.Text = "标准时序";
            // 
            // groupBox_Timing
            // 
            this.groupBox_Timing.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_Timing.Controls.Add(this.groupBox_AspectRatio);
            this.groupBox_Timing.Controls.Add(this.label7);
            this.groupBox_Timing.Controls.Add(this.label_PixMax);
            this.groupBox_Timing.Controls.Add(this.label5);
            this.groupBox_Timing.Controls.Add(this.label_PixMin);
            this.groupBox_Timing.Controls.Add(this.numericUpDown_Refresh);
            this.groupBox_Timing.Controls.Add(this.numericUpDown_HPix);
            this.groupBox_Timing.Controls.Add(this.label_Refresh);
            this.groupBox_Timing.Controls.Add(this.label_HPix);
            this.groupBox_Timing.Controls.Add(this.checkBox_Start);
            this.groupBox_Timing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_Timing.Location = new System.Drawing.Point(8, 120);
            this.groupBox_Timing.Name = "groupBox_Timing";
            this.groupBox_Timing.Size = new System.Drawing.Size(497, 204);
            this.groupBox_Timing.TabIndex = 2;
            this.groupBox_Timing.TabStop = false;
            this.groupBox_Timing.Text = "标准时序_1";
            // 
            // groupBox_AspectRatio
            // 
            this.groupBox_AspectRatio.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_AspectRatio.Controls.Add(this.label_Resolution4);
            this.groupBox_AspectRatio.Controls.Add(this.label_Resolution3);
            this.groupBox_AspectRatio.Controls.Add(this.label_Resolution1);
            this.groupBox_AspectRatio.Controls.Add(this.label_Resolution2);
            this.groupBox_AspectRatio.Controls.Add(this.radioButton_4);
            this.groupBox_AspectRatio.Controls.Add(this.radioButton_3);
            this.groupBox_AspectRatio.Controls.Add(this.radioButton_2);
            this.groupBox_AspectRatio.Controls.Add(this.radioButton_1);
            this.groupBox_AspectRatio.Enabled = false;
            this.groupBox_AspectRatio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_AspectRatio.Location = new System.Drawing.Point(21, 124);
            this.groupBox_AspectRatio.Name = "groupBox_AspectRatio";
            this.groupBox_AspectRatio.Size = new System.Drawing.Size(470, 74);
            this.groupBox_AspectRatio.TabIndex = 9;
            this.groupBox_AspectRatio.TabStop = false;
            this.groupBox_AspectRatio.Text = "图象外观比例(水平/垂直)";
            // 
            // label_Resolution4
            // 
            this.label_Resolution4.AutoSize = true;
            this.label_Resolution4.Location = new System.Drawing.Point(418, 33);
            this.label_Resolution4.Name = "label_Resolution4";
            this.label_Resolution4.Size = new System.Drawing.Size(35, 12);
            this.label_Resolution4.TabIndex = 7;
            this.label_Resolution4.Text = "(0/0)";
            // 
            // label_Resolution3
            // 
            this.label_Resolution3.AutoSize = true;
            this.label_Resolution3.Location = new System.Drawing.Point(302, 33);
            this.label_Resolution3.Name = "label_Resolution3";
            this.label_Resolution3.Size = new System.Drawing.Size(35, 12);
            this.label_Resolution3.TabIndex = 6;
            this.label_Resolution3.Text = "(0/0)";
            // 
            // label_Resolution1
            // 
            this.label_Resolution1.AutoSize = true;
            this.label_Resolution1.Location = new System.Drawing.Point(71, 33);
            this.label_Resolution1.Name = "label_Resolution1";
            this.label_Resolution1.Size = new System.Drawing.Size(59, 12);
            this.label_Resolution1.TabIndex = 5;
            this.label_Resolution1.Text = "(256/160)";
            // 
            // label_Resolution2
            // 
            this.label_Resolution2.AutoSize = true;
            this.label_Resolution2.Location = new System.Drawing.Point(184, 33);
            this.label_Resolution2.Name = "label_Resolution2";
            this.label_Resolution2.Size = new System.Drawing.Size(35, 12);
            this.label_Resolution2.TabIndex = 4;
            this.label_Resolution2.Text = "(0/0)";
            // 
            // radioButton_4
            // 
            this.radioButton_4.AutoSize = true;
            this.radioButton_4.Location = new System.Drawing.Point(363, 31);
            this.radioButton_4.Name = "radioButton_4";
            this.radioButton_4.Size = new System.Drawing.Size(47, 16);
            this.radioButton_4.TabIndex = 3;
            this.radioButton_4.Text = "16:9";
            this.radioButton_4.UseVisualStyleBackColor = true;
            this.radioButton_4.Click += new System.EventHandler(this.radioButton_4_Click);
            // 
            // radioButton_3
            // 
            this.radioButton_3.AutoSize = true;
            this.radioButton_3.Location = new System.Drawing.Point(250, 31);
            this.radioButton_3.Name = "radioButton_3";
            this.radioButton_3.Size = new System.Drawing.Size(41, 16);
            this.radioButton_3.TabIndex = 2;
            this.radioButton_3.Text = "5:4";
            this.radioButton_3.UseVisualStyleBackColor = true;
            this.radioButton_3.Click += new System.EventHandler(this.radioButton_3_Click);
            // 
            // radioButton_2
            // 
            this.radioButton_2.AutoSize = true;
            this.radioButton_2.Location = new System.Drawing.Point(137, 31);
            this.radioButton_2.Name = "radioButton_2";
            this.radioButton_2.Size = new System.Drawing.Size(41, 16);
            this.radioButton_2.TabIndex = 1;
            this.radioButton_2.Text = "4:3";
            this.radioButton_2.UseVisualStyleBackColor = true;
            this.radioButton_2.Click += new System.EventHandler(this.radioButton_2_Click);
            // 
            // radioButton_1
            // 
            this.radioButton_1.AutoSize = true;
            this.radioButton_1.Checked = true;
            this.radioButton_1.Location = new System.Drawing.Point(12, 31);
            this.radioButton_1.Name = "radioButton_1";
            this.radioButton_1.Size = new System.Drawing.Size(53, 16);
            this.radioButton_1.TabIndex = 0;
            this.radioButton_1.TabStop = true;
            this.radioButton_1.Text = "16:10";
            this.radioButton_1.UseVisualStyleBackColor = true;
            this.radioButton_1.CheckedChanged += new System.EventHandler(this.radioButton_1_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(270, 86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "<= 123";
            // 
            // label_PixMax
            // 
            this.label_PixMax.AutoSize = true;
            this.label_PixMax.Location = new System.Drawing.Point(270, 55);
            this.label_PixMax.Name = "label_PixMax";
            this.label_PixMax.Size = new System.Drawing.Size(47, 12);
            this.label_PixMax.TabIndex = 7;
            this.label_PixMax.Text = "<= 2288";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(132, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "60  <=";
            // 
            // label_PixMin
            // 
            this.label_PixMin.AutoSize = true;
            this.label_PixMin.Location = new System.Drawing.Point(132, 55);
            this.label_PixMin.Name = "label_PixMin";
            this.label_PixMin.Size = new System.Drawing.Size(41, 12);
            this.label_PixMin.TabIndex = 5;
            this.label_PixMin.Text = "248 <=";
            // 
            // numericUpDown_Refresh
            // 
            this.numericUpDown_Refresh.Enabled = false;
            this.numericUpDown_Refresh.Location = new System.Drawing.Point(179, 80);
            this.numericUpDown_Refresh.Maximum = new decimal(new int[] { 123, 0, 0, 0 });
            this.numericUpDown_Refresh.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDown_Refresh.Name = "numericUpDown_Refresh";
            this.numericUpDown_Refresh.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_Refresh.TabIndex = 4;
            this.numericUpDown_Refresh.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // numericUpDown_HPix
            // 
            this.numericUpDown_HPix.Enabled = false;
            this.numericUpDown_HPix.Location = new System.Drawing.Point(179, 50);
            this.numericUpDown_HPix.Maximum = new decimal(new int[] { 2288, 0, 0, 0 });
            this.numericUpDown_HPix.Minimum = new decimal(new int[] { 248, 0, 0, 0 });
            this.numericUpDown_HPix.Name = "numericUpDown_HPix";
            this.numericUpDown_HPix.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_HPix.TabIndex = 3;
            this.numericUpDown_HPix.Value = new decimal(new int[] { 248, 0, 0, 0 });
            this.numericUpDown_HPix.ValueChanged += new System.EventHandler(this.numericUpDown_HPix_ValueChanged);
            // 
            // label_Refresh
            // 
            this.label_Refresh.AutoSize = true;
            this.label_Refresh.Location = new System.Drawing.Point(21, 87);
            this.label_Refresh.Name = "label_Refresh";
            this.label_Refresh.Size = new System.Drawing.Size(77, 12);
            this.label_Refresh.TabIndex = 2;
            this.label_Refresh.Text = "刷新率(Hz)：";
            // 
            // label_HPix
            // 
            this.label_HPix.AutoSize = true;
            this.label_HPix.Location = new System.Drawing.Point(21, 55);
            this.label_HPix.Name = "label_HPix";
            this.label_HPix.Size = new System.Drawing.Size(107, 12);
            this.label_HPix.TabIndex = 1;
            this.label_HPix.Text = "水平可显点(像素):";
            // 
            // checkBox_Start
            // 
            this.checkBox_Start.AutoSize = true;
            this.checkBox_Start.Location = new System.Drawing.Point(21, 20);
            this.checkBox_Start.Name = "checkBox_Start";
            this.checkBox_Start.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Start.TabIndex = 0;
            this.checkBox_Start.Text = "启用";
            this.checkBox_Start.UseVisualStyleBackColor = true;
            this.checkBox_Start.CheckedChanged += new System.EventHandler(this.checkBox_Start_CheckedChanged);
            // 
            // groupBox_StandardSelect
            // 
            this.groupBox_StandardSelect.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_StandardSelect.Controls.Add(this.radioButton_Timing8);
            this.groupBox_StandardSelect.Controls.Add(this.radioButton_Timing7);
            this.groupBox_StandardSelect.Controls.Add(this.radioButton_Timing6);
            this.groupBox_StandardSelect.Controls.Add(this.radioButton_Timing5);
            this.groupBox_StandardSelect.Controls.Add(this.radioButton_Timing4);
            this.groupBox_StandardSelect.Controls.Add(this.radioButton_Timing3);
            this.groupBox_StandardSelect.Controls.Add(this.radioButton_Timing2);
            this.groupBox_StandardSelect.Controls.Add(this.radioButton_Timing1);
            this.groupBox_StandardSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_StandardSelect.Location = new System.Drawing.Point(8, 43);
            this.groupBox_StandardSelect.Name = "groupBox_StandardSelect";
            this.groupBox_StandardSelect.Size = new System.Drawing.Size(497, 71);
            this.groupBox_StandardSelect.TabIndex = 1;
            this.groupBox_StandardSelect.TabStop = false;
            this.groupBox_StandardSelect.Text = "选择需要定义的时序";
            // 
            // radioButton_Timing8
            // 
            this.radioButton_Timing8.AutoSize = true;
            this.radioButton_Timing8.Location = new System.Drawing.Point(417, 44);
            this.radioButton_Timing8.Name = "radioButton_Timing8";
            this.radioButton_Timing8.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Timing8.TabIndex = 8;
            this.radioButton_Timing8.Text = "时序8";
            this.radioButton_Timing8.UseVisualStyleBackColor = true;
            this.radioButton_Timing8.CheckedChanged += new System.EventHandler(this.radioButton_Timing8_CheckedChanged);
            // 
            // radioButton_Timing7
            // 
            this.radioButton_Timing7.AutoSize = true;
            this.radioButton_Timing7.Location = new System.Drawing.Point(285, 44);
            this.radioButton_Timing7.Name = "radioButton_Timing7";
            this.radioButton_Timing7.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Timing7.TabIndex = 7;
            this.radioButton_Timing7.Text = "时序7";
            this.radioButton_Timing7.UseVisualStyleBackColor = true;
            this.radioButton_Timing7.CheckedChanged += new System.EventHandler(this.radioButton_Timing7_CheckedChanged);
            // 
            // radioButton_Timing6
            // 
            this.radioButton_Timing6.AutoSize = true;
            this.radioButton_Timing6.Location = new System.Drawing.Point(153, 44);
            this.radioButton_Timing6.Name = "radioButton_Timing6";
            this.radioButton_Timing6.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Timing6.TabIndex = 5;
            this.radioButton_Timing6.Text = "时序6";
            this.radioButton_Timing6.UseVisualStyleBackColor = true;
            this.radioButton_Timing6.CheckedChanged += new System.EventHandler(this.radioButton_Timing6_CheckedChanged);
            // 
            // radioButton_Timing5
            // 
            this.radioButton_Timing5.AutoSize = true;
            this.radioButton_Timing5.Location = new System.Drawing.Point(21, 44);
            this.radioButton_Timing5.Name = "radioButton_Timing5";
            this.radioButton_Timing5.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Timing5.TabIndex = 4;
            this.radioButton_Timing5.Text = "时序5";
            this.radioButton_Timing5.UseVisualStyleBackColor = true;
            this.radioButton_Timing5.CheckedChanged += new System.EventHandler(this.radioButton_Timing5_CheckedChanged);
            // 
            // radioButton_Timing4
            // 
            this.radioButton_Timing4.AutoSize = true;
            this.radioButton_Timing4.Location = new System.Drawing.Point(417, 22);
            this.radioButton_Timing4.Name = "radioButton_Timing4";
            this.radioButton_Timing4.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Timing4.TabIndex = 3;
            this.radioButton_Timing4.Text = "时序4";
            this.radioButton_Timing4.UseVisualStyleBackColor = true;
            this.radioButton_Timing4.CheckedChanged += new System.EventHandler(this.radioButton_Timing4_CheckedChanged);
            // 
            // radioButton_Timing3
            // 
            this.radioButton_Timing3.AutoSize = true;
            this.radioButton_Timing3.Location = new System.Drawing.Point(285, 22);
            this.radioButton_Timing3.Name = "radioButton_Timing3";
            this.radioButton_Timing3.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Timing3.TabIndex = 2;
            this.radioButton_Timing3.Text = "时序3";
            this.radioButton_Timing3.UseVisualStyleBackColor = true;
            this.radioButton_Timing3.CheckedChanged += new System.EventHandler(this.radioButton_Timing3_CheckedChanged);
            // 
            // radioButton_Timing2
            // 
            this.radioButton_Timing2.AutoSize = true;
            this.radioButton_Timing2.Location = new System.Drawing.Point(153, 22);
            this.radioButton_Timing2.Name = "radioButton_Timing2";
            this.radioButton_Timing2.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Timing2.TabIndex = 1;
            this.radioButton_Timing2.Text = "时序2";
            this.radioButton_Timing2.UseVisualStyleBackColor = true;
            this.radioButton_Timing2.CheckedChanged += new System.EventHandler(this.radioButton_Timing2_CheckedChanged);
            // 
            // radioButton_Timing1
            // 
            this.radioButton_Timing1.AutoSize = true;
            this.radioButton_Timing1.Location = new System.Drawing.Point(21, 22);
            this.radioButton_Timing1.Name = "radioButton_Timing1";
            this.radioButton_Timing1.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Timing1.TabIndex = 0;
            this.radioButton_Timing1.Text = "时序1";
            this.radioButton_Timing1.UseVisualStyleBackColor = true;
            this.radioButton_Timing1.CheckedChanged += new System.EventHandler(this.radioButton_Timing1_CheckedChanged);
            // 
            // label_StandardInfo
            // 
            this.label_StandardInfo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_StandardInfo.AutoEllipsis = true;
            this.label_StandardInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label_StandardInfo.Location = new System.Drawing.Point(9, 3);
            this.label_StandardInfo.Name = "label_StandardInfo";
            this.label_StandardInfo.Size = new System.Drawing.Size(496, 37);
            this.label_StandardInfo.TabIndex = 0;
            this.label_StandardInfo.Text = "注:标准时序是对基本时序的扩展，可提供8中自定义时序";
            this.label_StandardInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_Detailed
            // 
            this.tabPage_Detailed.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_Detailed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_Detailed.Controls.Add(this.groupBox_Descriptor);
            this.tabPage_Detailed.Controls.Add(this.groupBox_DescriptorType);
            this.tabPage_Detailed.Controls.Add(this.groupBox_SelectDescriptor);
            this.tabPage_Detailed.Controls.Add(this.label_Detailed);
            this.tabPage_Detailed.Location = new System.Drawing.Point(4, 21);
            this.tabPage_Detailed.Name = "tabPage_Detailed";
            this.tabPage_Detailed.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Detailed.Size = new System.Drawing.Size(534, 330);
            this.tabPage_Detailed.TabIndex = 3;
            this.tabPage_Detailed.Text = "详细时序";
            // 
            // groupBox_Descriptor
            // 
            this.groupBox_Descriptor.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_Descriptor.Controls.Add(this.panel_Monitor);
            this.groupBox_Descriptor.Controls.Add(this.panel_Timing);
            this.groupBox_Descriptor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_Descriptor.Location = new System.Drawing.Point(8, 124);
            this.groupBox_Descriptor.Name = "groupBox_Descriptor";
            this.groupBox_Descriptor.Size = new System.Drawing.Size(520, 200);
            this.groupBox_Descriptor.TabIndex = 3;
            this.groupBox_Descriptor.TabStop = false;
            this.groupBox_Descriptor.Text = "描述模块_1";
            // 
            // panel_Monitor
            // 
            this.panel_Monitor.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panel_Monitor.Controls.Add(this.groupBox_DataType);
            this.panel_Monitor.Controls.Add(this.groupBox_Name);
            this.panel_Monitor.Controls.Add(this.groupBox_RangeLimits);
            this.panel_Monitor.Location = new System.Drawing.Point(3, 17);
            this.panel_Monitor.Name = "panel_Monitor";
            this.panel_Monitor.Size = new System.Drawing.Size(514, 180);
            this.panel_Monitor.TabIndex = 26;
            // 
            // groupBox_DataType
            // 
            this.groupBox_DataType.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left);
            this.groupBox_DataType.Controls.Add(this.radioButton_RangeLimits);
            this.groupBox_DataType.Controls.Add(this.radioButton_MontiorName);
            this.groupBox_DataType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_DataType.Location = new System.Drawing.Point(7, 10);
            this.groupBox_DataType.Name = "groupBox_DataType";
            this.groupBox_DataType.Size = new System.Drawing.Size(132, 162);
            this.groupBox_DataType.TabIndex = 0;
            this.groupBox_DataType.TabStop = false;
            this.groupBox_DataType.Text = "数据类型";
            // 
            // radioButton_RangeLimits
            // 
            this.radioButton_RangeLimits.AutoSize = true;
            this.radioButton_RangeLimits.Location = new System.Drawing.Point(16, 56);
            this.radioButton_RangeLimits.Name = "radioButton_RangeLimits";
            this.radioButton_RangeLimits.Size = new System.Drawing.Size(71, 16);
            this.radioButton_RangeLimits.TabIndex = 1;
            this.radioButton_RangeLimits.Text = "范围限定";
            this.radioButton_RangeLimits.UseVisualStyleBackColor = true;
            this.radioButton_RangeLimits.CheckedChanged += new System.EventHandler(this.radioButton_RangeLimits_CheckedChanged);
            // 
            // radioButton_MontiorName
            // 
            this.radioButton_MontiorName.AutoSize = true;
            this.radioButton_MontiorName.Location = new System.Drawing.Point(15, 25);
            this.radioButton_MontiorName.Name = "radioButton_MontiorName";
            this.radioButton_MontiorName.Size = new System.Drawing.Size(71, 16);
            this.radioButton_MontiorName.TabIndex = 1;
            this.radioButton_MontiorName.Text = "名称描述";
            this.radioButton_MontiorName.UseVisualStyleBackColor = true;
            this.radioButton_MontiorName.CheckedChanged += new System.EventHandler(this.radioButton_MontiorName_CheckedChanged);
            // 
            // groupBox_Name
            // 
            this.groupBox_Name.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_Name.Controls.Add(this.label_Info);
            this.groupBox_Name.Controls.Add(this.textBox_Name);
            this.groupBox_Name.Controls.Add(this.label_DispplayName);
            this.groupBox_Name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_Name.Location = new System.Drawing.Point(145, 8);
            this.groupBox_Name.Name = "groupBox_Name";
            this.groupBox_Name.Size = new System.Drawing.Size(360, 164);
            this.groupBox_Name.TabIndex = 1;
            this.groupBox_Name.TabStop = false;
            this.groupBox_Name.Text = "名称描述";
            // 
            // label_Info
            // 
            this.label_Info.AutoSize = true;
            this.label_Info.Location = new System.Drawing.Point(256, 57);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(89, 12);
            this.label_Info.TabIndex = 2;
            this.label_Info.Text = "(最多12个字符)";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(98, 52);
            this.textBox_Name.MaxLength = 12;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(153, 21);
            this.textBox_Name.TabIndex = 1;
            this.textBox_Name.Text = "Mars Display";
            // 
            // label_DispplayName
            // 
            this.label_DispplayName.AutoSize = true;
            this.label_DispplayName.Location = new System.Drawing.Point(12, 57);
            this.label_DispplayName.Name = "label_DispplayName";
            this.label_DispplayName.Size = new System.Drawing.Size(71, 12);
            this.label_DispplayName.TabIndex = 0;
            this.label_DispplayName.Text = "显示器名称:";
            // 
            // groupBox_RangeLimits
            // 
            this.groupBox_RangeLimits.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_RangeLimits.Controls.Add(this.label_MHz);
            this.groupBox_RangeLimits.Controls.Add(this.numericUpDown_PixClk);
            this.groupBox_RangeLimits.Controls.Add(this.label_Hz);
            this.groupBox_RangeLimits.Controls.Add(this.numericUpDown_VRateMax);
            this.groupBox_RangeLimits.Controls.Add(this.numericUpDown_VRateMin);
            this.groupBox_RangeLimits.Controls.Add(this.numericUpDown_HRateMax);
            this.groupBox_RangeLimits.Controls.Add(this.numericUpDown_HRateMin);
            this.groupBox_RangeLimits.Controls.Add(this.label_VRateMax);
            this.groupBox_RangeLimits.Controls.Add(this.label_VRateMin);
            this.groupBox_RangeLimits.Controls.Add(this.label_HRateMax);
            this.groupBox_RangeLimits.Controls.Add(this.label_HRateMin);
            this.groupBox_RangeLimits.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_RangeLimits.Location = new System.Drawing.Point(145, 10);
            this.groupBox_RangeLimits.Name = "groupBox_RangeLimits";
            this.groupBox_RangeLimits.Size = new System.Drawing.Size(360, 161);
            this.groupBox_RangeLimits.TabIndex = 3;
            this.groupBox_RangeLimits.TabStop = false;
            this.groupBox_RangeLimits.Text = "范围限定";
            // 
            // label_MHz
            // 
            this.label_MHz.AutoSize = true;
            this.label_MHz.Location = new System.Drawing.Point(374, 118);
            this.label_MHz.Name = "label_MHz";
            this.label_MHz.Size = new System.Drawing.Size(23, 12);
            this.label_MHz.TabIndex = 10;
            this.label_MHz.Text = "MHz";
            // 
            // numericUpDown_PixClk
            // 
            this.numericUpDown_PixClk.Location = new System.Drawing.Point(154, 134);
            this.numericUpDown_PixClk.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_PixClk.Name = "numericUpDown_PixClk";
            this.numericUpDown_PixClk.Size = new System.Drawing.Size(99, 21);
            this.numericUpDown_PixClk.TabIndex = 9;
            // 
            // label_Hz
            // 
            this.label_Hz.AutoSize = true;
            this.label_Hz.Location = new System.Drawing.Point(19, 139);
            this.label_Hz.Name = "label_Hz";
            this.label_Hz.Size = new System.Drawing.Size(71, 12);
            this.label_Hz.TabIndex = 8;
            this.label_Hz.Text = "带宽(点频):";
            // 
            // numericUpDown_VRateMax
            // 
            this.numericUpDown_VRateMax.Location = new System.Drawing.Point(154, 107);
            this.numericUpDown_VRateMax.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_VRateMax.Name = "numericUpDown_VRateMax";
            this.numericUpDown_VRateMax.Size = new System.Drawing.Size(99, 21);
            this.numericUpDown_VRateMax.TabIndex = 7;
            // 
            // numericUpDown_VRateMin
            // 
            this.numericUpDown_VRateMin.Location = new System.Drawing.Point(154, 76);
            this.numericUpDown_VRateMin.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_VRateMin.Name = "numericUpDown_VRateMin";
            this.numericUpDown_VRateMin.Size = new System.Drawing.Size(99, 21);
            this.numericUpDown_VRateMin.TabIndex = 6;
            // 
            // numericUpDown_HRateMax
            // 
            this.numericUpDown_HRateMax.Location = new System.Drawing.Point(154, 49);
            this.numericUpDown_HRateMax.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_HRateMax.Name = "numericUpDown_HRateMax";
            this.numericUpDown_HRateMax.Size = new System.Drawing.Size(99, 21);
            this.numericUpDown_HRateMax.TabIndex = 5;
            // 
            // numericUpDown_HRateMin
            // 
            this.numericUpDown_HRateMin.Location = new System.Drawing.Point(154, 20);
            this.numericUpDown_HRateMin.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_HRateMin.Name = "numericUpDown_HRateMin";
            this.numericUpDown_HRateMin.Size = new System.Drawing.Size(99, 21);
            this.numericUpDown_HRateMin.TabIndex = 4;
            // 
            // label_VRateMax
            // 
            this.label_VRateMax.AutoSize = true;
            this.label_VRateMax.Location = new System.Drawing.Point(19, 112);
            this.label_VRateMax.Name = "label_VRateMax";
            this.label_VRateMax.Size = new System.Drawing.Size(59, 12);
            this.label_VRateMax.TabIndex = 3;
            this.label_VRateMax.Text = "行频上限:";
            // 
            // label_VRateMin
            // 
            this.label_VRateMin.AutoSize = true;
            this.label_VRateMin.Location = new System.Drawing.Point(19, 83);
            this.label_VRateMin.Name = "label_VRateMin";
            this.label_VRateMin.Size = new System.Drawing.Size(59, 12);
            this.label_VRateMin.TabIndex = 2;
            this.label_VRateMin.Text = "行频下限:";
            // 
            // label_HRateMax
            // 
            this.label_HRateMax.AutoSize = true;
            this.label_HRateMax.Location = new System.Drawing.Point(19, 54);
            this.label_HRateMax.Name = "label_HRateMax";
            this.label_HRateMax.Size = new System.Drawing.Size(59, 12);
            this.label_HRateMax.TabIndex = 1;
            this.label_HRateMax.Text = "场频上限:";
            // 
            // label_HRateMin
            // 
            this.label_HRateMin.AutoSize = true;
            this.label_HRateMin.Location = new System.Drawing.Point(19, 25);
            this.label_HRateMin.Name = "label_HRateMin";
            this.label_HRateMin.Size = new System.Drawing.Size(59, 12);
            this.label_HRateMin.TabIndex = 0;
            this.label_HRateMin.Text = "场频下限:";
            // 
            // panel_Timing
            // 
            this.panel_Timing.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panel_Timing.Controls.Add(this.numericUpDown_VSyncOffset);
            this.panel_Timing.Controls.Add(this.numericUpDown_VSyncPulseWidth);
            this.panel_Timing.Controls.Add(this.numericUpDown_HSyncPulseWidth);
            this.panel_Timing.Controls.Add(this.numericUpDown_HSyncOffset);
            this.panel_Timing.Controls.Add(this.label_VSyncPulseWidth);
            this.panel_Timing.Controls.Add(this.label_VSyncOffset);
            this.panel_Timing.Controls.Add(this.numericUpDown_VBlankPix);
            this.panel_Timing.Controls.Add(this.numericUpDown_VActivePix);
            this.panel_Timing.Controls.Add(this.label_VBlankPix);
            this.panel_Timing.Controls.Add(this.label6_VActivePix);
            this.panel_Timing.Controls.Add(this.label_HSyncPulseWidth);
            this.panel_Timing.Controls.Add(this.numericUpDown_HBlankPix);
            this.panel_Timing.Controls.Add(this.numericUpDown_HActivePix);
            this.panel_Timing.Controls.Add(this.numericUpDown_DetaileRefresh);
            this.panel_Timing.Controls.Add(this.label_HSyncOffset);
            this.panel_Timing.Controls.Add(this.label_HBlankPix);
            this.panel_Timing.Controls.Add(this.label_HActivePix);
            this.panel_Timing.Controls.Add(this.label_DetaileRefresh);
            this.panel_Timing.Location = new System.Drawing.Point(3, 17);
            this.panel_Timing.Name = "panel_Timing";
            this.panel_Timing.Size = new System.Drawing.Size(514, 180);
            this.panel_Timing.TabIndex = 0;
            // 
            // numericUpDown_VSyncOffset
            // 
            this.numericUpDown_VSyncOffset.Location = new System.Drawing.Point(364, 104);
            this.numericUpDown_VSyncOffset.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_VSyncOffset.Name = "numericUpDown_VSyncOffset";
            this.numericUpDown_VSyncOffset.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_VSyncOffset.TabIndex = 17;
            this.numericUpDown_VSyncOffset.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_VSyncPulseWidth
            // 
            this.numericUpDown_VSyncPulseWidth.Location = new System.Drawing.Point(364, 142);
            this.numericUpDown_VSyncPulseWidth.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_VSyncPulseWidth.Name = "numericUpDown_VSyncPulseWidth";
            this.numericUpDown_VSyncPulseWidth.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_VSyncPulseWidth.TabIndex = 16;
            this.numericUpDown_VSyncPulseWidth.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // numericUpDown_HSyncPulseWidth
            // 
            this.numericUpDown_HSyncPulseWidth.Location = new System.Drawing.Point(143, 142);
            this.numericUpDown_HSyncPulseWidth.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_HSyncPulseWidth.Name = "numericUpDown_HSyncPulseWidth";
            this.numericUpDown_HSyncPulseWidth.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_HSyncPulseWidth.TabIndex = 15;
            this.numericUpDown_HSyncPulseWidth.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // numericUpDown_HSyncOffset
            // 
            this.numericUpDown_HSyncOffset.Location = new System.Drawing.Point(143, 106);
            this.numericUpDown_HSyncOffset.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_HSyncOffset.Name = "numericUpDown_HSyncOffset";
            this.numericUpDown_HSyncOffset.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_HSyncOffset.TabIndex = 14;
            this.numericUpDown_HSyncOffset.Value = new decimal(new int[] { 48, 0, 0, 0 });
            // 
            // label_VSyncPulseWidth
            // 
            this.label_VSyncPulseWidth.AutoEllipsis = true;
            this.label_VSyncPulseWidth.Location = new System.Drawing.Point(228, 135);
            this.label_VSyncPulseWidth.Name = "label_VSyncPulseWidth";
            this.label_VSyncPulseWidth.Size = new System.Drawing.Size(122, 30);
            this.label_VSyncPulseWidth.TabIndex = 13;
            this.label_VSyncPulseWidth.Text = "垂直同步脉冲宽度:";
            this.label_VSyncPulseWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_VSyncOffset
            // 
            this.label_VSyncOffset.AutoSize = true;
            this.label_VSyncOffset.Location = new System.Drawing.Point(228, 108);
            this.label_VSyncOffset.Name = "label_VSyncOffset";
            this.label_VSyncOffset.Size = new System.Drawing.Size(83, 12);
            this.label_VSyncOffset.TabIndex = 12;
            this.label_VSyncOffset.Text = "垂直同步偏移:";
            // 
            // numericUpDown_VBlankPix
            // 
            this.numericUpDown_VBlankPix.Location = new System.Drawing.Point(364, 68);
            this.numericUpDown_VBlankPix.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_VBlankPix.Name = "numericUpDown_VBlankPix";
            this.numericUpDown_VBlankPix.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_VBlankPix.TabIndex = 11;
            // 
            // numericUpDown_VActivePix
            // 
            this.numericUpDown_VActivePix.Location = new System.Drawing.Point(364, 34);
            this.numericUpDown_VActivePix.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_VActivePix.Name = "numericUpDown_VActivePix";
            this.numericUpDown_VActivePix.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_VActivePix.TabIndex = 10;
            // 
            // label_VBlankPix
            // 
            this.label_VBlankPix.AutoSize = true;
            this.label_VBlankPix.Location = new System.Drawing.Point(228, 74);
            this.label_VBlankPix.Name = "label_VBlankPix";
            this.label_VBlankPix.Size = new System.Drawing.Size(83, 12);
            this.label_VBlankPix.TabIndex = 9;
            this.label_VBlankPix.Text = "垂直遮末线数:";
            // 
            // label6_VActivePix
            // 
            this.label6_VActivePix.AutoSize = true;
            this.label6_VActivePix.Location = new System.Drawing.Point(228, 43);
            this.label6_VActivePix.Name = "label6_VActivePix";
            this.label6_VActivePix.Size = new System.Drawing.Size(83, 12);
            this.label6_VActivePix.TabIndex = 8;
            this.label6_VActivePix.Text = "垂直可显线数:";
            // 
            // label_HSyncPulseWidth
            // 
            this.label_HSyncPulseWidth.AutoEllipsis = true;
            this.label_HSyncPulseWidth.Location = new System.Drawing.Point(13, 135);
            this.label_HSyncPulseWidth.Name = "label_HSyncPulseWidth";
            this.label_HSyncPulseWidth.Size = new System.Drawing.Size(124, 30);
            this.label_HSyncPulseWidth.TabIndex = 7;
            this.label_HSyncPulseWidth.Text = "水平同步脉冲宽度:";
            this.label_HSyncPulseWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_HBlankPix
            // 
            this.numericUpDown_HBlankPix.Location = new System.Drawing.Point(143, 70);
            this.numericUpDown_HBlankPix.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_HBlankPix.Name = "numericUpDown_HBlankPix";
            this.numericUpDown_HBlankPix.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_HBlankPix.TabIndex = 6;
            // 
            // numericUpDown_HActivePix
            // 
            this.numericUpDown_HActivePix.Location = new System.Drawing.Point(143, 39);
            this.numericUpDown_HActivePix.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_HActivePix.Name = "numericUpDown_HActivePix";
            this.numericUpDown_HActivePix.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_HActivePix.TabIndex = 5;
            // 
            // numericUpDown_DetaileRefresh
            // 
            this.numericUpDown_DetaileRefresh.Location = new System.Drawing.Point(143, 10);
            this.numericUpDown_DetaileRefresh.Maximum = new decimal(new int[] { 123, 0, 0, 0 });
            this.numericUpDown_DetaileRefresh.Name = "numericUpDown_DetaileRefresh";
            this.numericUpDown_DetaileRefresh.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_DetaileRefresh.TabIndex = 4;
            // 
            // label_HSyncOffset
            // 
            this.label_HSyncOffset.AutoSize = true;
            this.label_HSyncOffset.Location = new System.Drawing.Point(13, 113);
            this.label_HSyncOffset.Name = "label_HSyncOffset";
            this.label_HSyncOffset.Size = new System.Drawing.Size(83, 12);
            this.label_HSyncOffset.TabIndex = 3;
            this.label_HSyncOffset.Text = "水平同步偏移:";
            // 
            // label_HBlankPix
            // 
            this.label_HBlankPix.AutoSize = true;
            this.label_HBlankPix.Location = new System.Drawing.Point(13, 73);
            this.label_HBlankPix.Name = "label_HBlankPix";
            this.label_HBlankPix.Size = new System.Drawing.Size(83, 12);
            this.label_HBlankPix.TabIndex = 2;
            this.label_HBlankPix.Text = "水平遮末点数:";
            // 
            // label_HActivePix
            // 
            this.label_HActivePix.AutoSize = true;
            this.label_HActivePix.Location = new System.Drawing.Point(13, 43);
            this.label_HActivePix.Name = "label_HActivePix";
            this.label_HActivePix.Size = new System.Drawing.Size(83, 12);
            this.label_HActivePix.TabIndex = 1;
            this.label_HActivePix.Text = "水平可显点数:";
            // 
            // label_DetaileRefresh
            // 
            this.label_DetaileRefresh.AutoSize = true;
            this.label_DetaileRefresh.Location = new System.Drawing.Point(13, 12);
            this.label_DetaileRefresh.Name = "label_DetaileRefresh";
            this.label_DetaileRefresh.Size = new System.Drawing.Size(71, 12);
            this.label_DetaileRefresh.TabIndex = 0;
            this.label_DetaileRefresh.Text = "刷新率(Hz):";
            // 
            // groupBox_DescriptorType
            // 
            this.groupBox_DescriptorType.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_DescriptorType.Controls.Add(this.radioButton_DescriptorMonitor);
            this.groupBox_DescriptorType.Controls.Add(this.radioButton_DescriptorTiming);
            this.groupBox_DescriptorType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_DescriptorType.Location = new System.Drawing.Point(395, 44);
            this.groupBox_DescriptorType.Name = "groupBox_DescriptorType";
            this.groupBox_DescriptorType.Size = new System.Drawing.Size(133, 74);
            this.groupBox_DescriptorType.TabIndex = 2;
            this.groupBox_DescriptorType.TabStop = false;
            this.groupBox_DescriptorType.Text = "描述类型";
            // 
            // radioButton_DescriptorMonitor
            // 
            this.radioButton_DescriptorMonitor.AutoSize = true;
            this.radioButton_DescriptorMonitor.Location = new System.Drawing.Point(19, 45);
            this.radioButton_DescriptorMonitor.Name = "radioButton_DescriptorMonitor";
            this.radioButton_DescriptorMonitor.Size = new System.Drawing.Size(47, 16);
            this.radioButton_DescriptorMonitor.TabIndex = 1;
            this.radioButton_DescriptorMonitor.Text = "控制";
            this.radioButton_DescriptorMonitor.UseVisualStyleBackColor = true;
            this.radioButton_DescriptorMonitor.CheckedChanged += new System.EventHandler(this.radioButton_DescriptorMonitor_CheckedChanged);
            // 
            // radioButton_DescriptorTiming
            // 
            this.radioButton_DescriptorTiming.AutoSize = true;
            this.radioButton_DescriptorTiming.Location = new System.Drawing.Point(19, 20);
            this.radioButton_DescriptorTiming.Name = "radioButton_DescriptorTiming";
            this.radioButton_DescriptorTiming.Size = new System.Drawing.Size(47, 16);
            this.radioButton_DescriptorTiming.TabIndex = 0;
            this.radioButton_DescriptorTiming.Text = "时序";
            this.radioButton_DescriptorTiming.UseVisualStyleBackColor = true;
            this.radioButton_DescriptorTiming.CheckedChanged += new System.EventHandler(this.radioButton_DescriptorTiming_CheckedChanged);
            // 
            // groupBox_SelectDescriptor
            // 
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block10);
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block9);
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block8);
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block7);
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block6);
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block5);
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block4);
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block3);
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block2);
            this.groupBox_SelectDescriptor.Controls.Add(this.radioButton_Block1);
            this.groupBox_SelectDescriptor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_SelectDescriptor.Location = new System.Drawing.Point(6, 44);
            this.groupBox_SelectDescriptor.Name = "groupBox_SelectDescriptor";
            this.groupBox_SelectDescriptor.Size = new System.Drawing.Size(386, 74);
            this.groupBox_SelectDescriptor.TabIndex = 1;
            this.groupBox_SelectDescriptor.TabStop = false;
            this.groupBox_SelectDescriptor.Text = "描述模块";
            // 
            // radioButton_Block10
            // 
            this.radioButton_Block10.AutoSize = true;
            this.radioButton_Block10.Location = new System.Drawing.Point(302, 45);
            this.radioButton_Block10.Name = "radioButton_Block10";
            this.radioButton_Block10.Size = new System.Drawing.Size(59, 16);
            this.radioButton_Block10.TabIndex = 9;
            this.radioButton_Block10.Text = "模块10";
            this.radioButton_Block10.UseVisualStyleBackColor = true;
            this.radioButton_Block10.CheckedChanged += new System.EventHandler(this.radioButton_Block10_CheckedChanged);
            // 
            // radioButton_Block9
            // 
            this.radioButton_Block9.AutoSize = true;
            this.radioButton_Block9.Location = new System.Drawing.Point(227, 45);
            this.radioButton_Block9.Name = "radioButton_Block9";
            this.radioButton_Block9.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Block9.TabIndex = 8;
            this.radioButton_Block9.Text = "模块9";
            this.radioButton_Block9.UseVisualStyleBackColor = true;
            this.radioButton_Block9.CheckedChanged += new System.EventHandler(this.radioButton_Block9_CheckedChanged);
            // 
            // radioButton_Block8
            // 
            this.radioButton_Block8.AutoSize = true;
            this.radioButton_Block8.Location = new System.Drawing.Point(159, 45);
            this.radioButton_Block8.Name = "radioButton_Block8";
            this.radioButton_Block8.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Block8.TabIndex = 7;
            this.radioButton_Block8.Text = "模块8";
            this.radioButton_Block8.UseVisualStyleBackColor = true;
            this.radioButton_Block8.CheckedChanged += new System.EventHandler(this.radioButton_Block8_CheckedChanged);
            // 
            // radioButton_Block7
            // 
            this.radioButton_Block7.AutoSize = true;
            this.radioButton_Block7.Location = new System.Drawing.Point(91, 45);
            this.radioButton_Block7.Name = "radioButton_Block7";
            this.radioButton_Block7.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Block7.TabIndex = 6;
            this.radioButton_Block7.Text = "模块7";
            this.radioButton_Block7.UseVisualStyleBackColor = true;
            this.radioButton_Block7.CheckedChanged += new System.EventHandler(this.radioButton_Block7_CheckedChanged);
            // 
            // radioButton_Block6
            // 
            this.radioButton_Block6.AutoSize = true;
            this.radioButton_Block6.Location = new System.Drawing.Point(18, 45);
            this.radioButton_Block6.Name = "radioButton_Block6";
            this.radioButton_Block6.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Block6.TabIndex = 5;
            this.radioButton_Block6.Text = "模块6";
            this.radioButton_Block6.UseVisualStyleBackColor = true;
            this.radioButton_Block6.CheckedChanged += new System.EventHandler(this.radioButton_Bolck6_CheckedChanged);
            // 
            // radioButton_Block5
            // 
            this.radioButton_Block5.AutoSize = true;
            this.radioButton_Block5.Location = new System.Drawing.Point(302, 20);
            this.radioButton_Block5.Name = "radioButton_Block5";
            this.radioButton_Block5.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Block5.TabIndex = 4;
            this.radioButton_Block5.Text = "模块5";
            this.radioButton_Block5.UseVisualStyleBackColor = true;
            this.radioButton_Block5.CheckedChanged += new System.EventHandler(this.radioButton_Block5_CheckedChanged);
            // 
            // radioButton_Block4
            // 
            this.radioButton_Block4.AutoSize = true;
            this.radioButton_Block4.Location = new System.Drawing.Point(227, 20);
            this.radioButton_Block4.Name = "radioButton_Block4";
            this.radioButton_Block4.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Block4.TabIndex = 3;
            this.radioButton_Block4.Text = "模块4";
            this.radioButton_Block4.UseVisualStyleBackColor = true;
            this.radioButton_Block4.CheckedChanged += new System.EventHandler(this.radioButton_Block4_CheckedChanged);
            // 
            // radioButton_Block3
            // 
            this.radioButton_Block3.AutoSize = true;
            this.radioButton_Block3.Location = new System.Drawing.Point(159, 20);
            this.radioButton_Block3.Name = "radioButton_Block3";
            this.radioButton_Block3.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Block3.TabIndex = 2;
            this.radioButton_Block3.Text = "模块3";
            this.radioButton_Block3.UseVisualStyleBackColor = true;
            this.radioButton_Block3.CheckedChanged += new System.EventHandler(this.radioButton_Block3_CheckedChanged);
            // 
            // radioButton_Block2
            // 
            this.radioButton_Block2.AutoSize = true;
            this.radioButton_Block2.Location = new System.Drawing.Point(91, 20);
            this.radioButton_Block2.Name = "radioButton_Block2";
            this.radioButton_Block2.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Block2.TabIndex = 1;
            this.radioButton_Block2.Text = "模块2";
            this.radioButton_Block2.UseVisualStyleBackColor = true;
            this.radioButton_Block2.CheckedChanged += new System.EventHandler(this.radioButton_Block2_CheckedChanged);
            // 
            // radioButton_Block1
            // 
            this.radioButton_Block1.AutoSize = true;
            this.radioButton_Block1.Location = new System.Drawing.Point(18, 20);
            this.radioButton_Block1.Name = "radioButton_Block1";
            this.radioButton_Block1.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Block1.TabIndex = 0;
            this.radioButton_Block1.Text = "模块1";
            this.radioButton_Block1.UseVisualStyleBackColor = true;
            this.radioButton_Block1.CheckedChanged += new System.EventHandler(this.radioButton_Block1_CheckedChanged);
            // 
            // label_Detailed
            // 
            this.label_Detailed.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_Detailed.AutoEllipsis = true;
            this.label_Detailed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label_Detailed.Location = new System.Drawing.Point(6, 3);
            this.label_Detailed.Name = "label_Detailed";
            this.label_Detailed.Size = new System.Drawing.Size(522, 38);
            this.label_Detailed.TabIndex = 0;
            this.label_Detailed.Text = "注：详细时序可以描述除上述“基本时序”和“标准时序”以外的时序，作为对时序的扩展，也可以对上述“基本时序或标准时序”的详细描述,以下有10个模块可提供描述";
            this.label_Detailed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_EDIDGenrator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.Name = "UC_EDIDGenrator";
            this.Size = new System.Drawing.Size(542, 355);
            this.Load += new System.EventHandler(this.UC_EDIDGenrator_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage_BaseInfo.ResumeLayout(false);
            this.tabPage_BaseInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Version)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Version2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Version1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Week)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Year)).EndInit();
            this.tabPage_Standard.ResumeLayout(false);
            this.groupBox_Timing.ResumeLayout(false);
            this.groupBox_Timing.PerformLayout();
            this.groupBox_AspectRatio.ResumeLayout(false);
            this.groupBox_AspectRatio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Refresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HPix)).EndInit();
            this.groupBox_StandardSelect.ResumeLayout(false);
            this.groupBox_StandardSelect.PerformLayout();
            this.tabPage_Detailed.ResumeLayout(false);
            this.groupBox_Descriptor.ResumeLayout(false);
            this.panel_Monitor.ResumeLayout(false);
            this.groupBox_DataType.ResumeLayout(false);
            this.groupBox_DataType.PerformLayout();
            this.groupBox_Name.ResumeLayout(false);
            this.groupBox_Name.PerformLayout();
            this.groupBox_RangeLimits.ResumeLayout(false);
            this.groupBox_RangeLimits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PixClk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VRateMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VRateMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HRateMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HRateMin)).EndInit();
            this.panel_Timing.ResumeLayout(false);
            this.panel_Timing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VSyncOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VSyncPulseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSyncPulseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSyncOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VBlankPix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VActivePix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankPix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HActivePix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DetaileRefresh)).EndInit();
            this.groupBox_DescriptorType.ResumeLayout(false);
            this.groupBox_DescriptorType.PerformLayout();
            this.groupBox_SelectDescriptor.ResumeLayout(false);
            this.groupBox_SelectDescriptor.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
