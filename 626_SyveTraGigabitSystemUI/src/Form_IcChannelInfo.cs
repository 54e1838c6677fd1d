/*
 * Dialog for editing which channels of each driver IC are on, stored as a compact repeating
 * pattern. The constructor decodes a packed enable word and channel bits, repeats that pattern
 * across the stated repeat count, and loads the result into the channel grid. GetMinimumLaw does
 * the reverse after the dialog closes. It splits the grid's flat list into per-IC blocks, labels
 * equal blocks with the same flag, and finds the shortest repeating run. It then encodes that
 * run's bits, its channel count plus an open marker, and the repeat count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_IcChannelInfo : Form
    {
        /// <summary>
        /// ChannelEnableData needs at least two bytes for BitConverter.ToUInt16; ChannelData needs
        /// enough bytes for the decoded channel count.
        /// </summary>
        public Form_IcChannelInfo(byte[] ChannelEnableData, byte[] ChannelData, int ChipMinLawRepeatNumber, byte IcChannelNumber, int IcNumber, string _lanFileName)
        {
            InitializeComponent();
            MultiLanguageUtils.UpdateLanguage(_lanFileName, "Form_IcChannelInfo", this);
            int ChannelNumber = 16;
            this.GetChannelEnable(ChannelEnableData,out ChannelNumber);
            // The dialog always starts in the open state, which also enables the count box and
            // channel grid.
            this.ChangeChannelEnable(true); 
            if (ChannelNumber > 0)
            {
                this.uC_RemoveChannel_ICChannel.IcChannelNumber = IcChannelNumber;
                // This is integer division, e.g. 3 repeats of 32 channels with 16 channels per IC
                // gives 6 ICs; IcChannelNumber 0 throws DivideByZeroException.
                this.uC_RemoveChannel_ICChannel.IcNumber = ChipMinLawRepeatNumber * ChannelNumber / IcChannelNumber;
                // Setting the box value raises ValueChanged, which writes the same IC count to the
                // grid again; a value outside 1 to 32 throws.
                this.numericUpDown_lowIcNumber_Change(ChipMinLawRepeatNumber * ChannelNumber / IcChannelNumber);
                List<bool> BoolChannel = this.GetBoolArr(ChannelData, ChannelNumber);
                List<bool> BoolData = new List<bool>();
                // Repeats the decoded pattern so the grid receives repeat times ChannelNumber
                // flags.
                for (int i = 0; i < ChipMinLawRepeatNumber; i++)
                {
                    for (int j = 0; j < BoolChannel.Count; j++)
                    {
                        BoolData.Add(BoolChannel[j]);
                    }
                }
                this.uC_RemoveChannel_ICChannel.SetChannelBoolList(BoolData);
            }
            else 
            {
                // A channel count of 0 means no stored pattern, so the caller's IC count is used
                // instead.
                this.uC_RemoveChannel_ICChannel.IcChannelNumber = IcChannelNumber;
                this.uC_RemoveChannel_ICChannel.IcNumber = IcNumber;
                if (IcNumber <= numericUpDown_lowIcNumber.Maximum && IcNumber >= numericUpDown_lowIcNumber.Minimum)
                {
                    numericUpDown_lowIcNumber.Value = IcNumber;
                }
                else
                { 
                    // Out-of-range counts, including values below 1, become 32; ValueChanged then
                    // sets the grid's IcNumber to 32 as well.
                    numericUpDown_lowIcNumber.Value = numericUpDown_lowIcNumber.Maximum;
                }
            }
        }

        public void GetMinimumLaw(out byte[] ChannelEnableData, out byte[] ChannelData, out int ChipMinLawRepeatNumber)
        {
            try
            {
                List<bool> BoolList = this.uC_RemoveChannel_ICChannel.GetChannelBoolList();
                List<ICChannelInfo> ChipChannelInfos = new List<ICChannelInfo>();
                // A closed state or a grid list whose length is not IcNumber times IcChannelNumber
                // yields the empty default of two zero words and repeat 1.
                if (radioButton_isClose.Checked || !(BoolList.Count == this.uC_RemoveChannel_ICChannel.IcNumber * this.uC_RemoveChannel_ICChannel.IcChannelNumber))
                {
                    ChannelEnableData = new byte[2];
                    ChannelData = new byte[2];
                    ChipMinLawRepeatNumber = 1;
                    return;
                }                
                // Flags start at 1 so that 0 can mean no equal block was found yet; blocks A,B,A,B
                // get flags 1,2,1,2.
                int FlagNumber = 1;
                for (int i = 0; i < this.uC_RemoveChannel_ICChannel.IcNumber; i++)
                {
                    ICChannelInfo ChipChannelInfo = new ICChannelInfo();
                    ChipChannelInfo.Channel = BoolList.GetRange(i * this.uC_RemoveChannel_ICChannel.IcChannelNumber, this.uC_RemoveChannel_ICChannel.IcChannelNumber);
                    ChipChannelInfo.Flag = 0;
                    for (int j = 0; j < ChipChannelInfos.Count; j++)
                    {
                        if (this.CompareEqual(ChipChannelInfo, ChipChannelInfos[j]))
                        {
                            ChipChannelInfo.Flag = ChipChannelInfos[j].Flag;
                            break;
                        }
                    }
                    if (ChipChannelInfo.Flag == 0)
                    {
                        ChipChannelInfo.Flag = FlagNumber;
                        FlagNumber += 1;
                    }
                    ChipChannelInfos.Add(ChipChannelInfo);
                }
                int Number = ChipChannelInfos.Count;
                // Tries each divisor of the IC count from smallest up; for flags 1,2,1,2, period 1
                // fails and 2 passes, giving Number 2 and repeat 2. If none passes, the whole list
                // is the period.
                for (int i = 1; i < ChipChannelInfos.Count; i++)
                {
                    if (ChipChannelInfos.Count % i == 0)
                    {
                        if (this.VertifyLaw(i, ChipChannelInfos))
                        {
                            Number = i;
                            break;
                        }
                    }
                }
                // Convert.ToUInt16 throws above 65535, which the catch turns into the default
                // output.
                ushort ChannelCount = Convert.ToUInt16(Number * this.uC_RemoveChannel_ICChannel.IcChannelNumber); ;
                bool[] BoolChannel = new bool[ChannelCount]; 
                if (radioButton_isOpen.Checked)
                {
                    // Adds the open marker 5<<12 = 20480; for 32 channels the word is 20512,
                    // written as bytes 0x20, 0x50 with the low byte first.
                    ChannelCount += (1 << 12) * 5;
                }
                ChannelEnableData = new byte[] { (byte)(ChannelCount), (byte)(ChannelCount >> 8) };
                for (int i = 0; i < BoolChannel.Length; i++)
                {
                    // Only the first Number blocks are copied, one IC block after another.
                    BoolChannel[i] = ChipChannelInfos[i / this.uC_RemoveChannel_ICChannel.IcChannelNumber].Channel[i % this.uC_RemoveChannel_ICChannel.IcChannelNumber];                    
                }
                ChannelData = this.GetByteArr(BoolChannel);
                // Exact, because Number divides the IC count.
                ChipMinLawRepeatNumber = ChipChannelInfos.Count / Number;
            }
            catch
            {
                ChannelEnableData = new byte[2];
                ChannelData = new byte[2];
                ChipMinLawRepeatNumber = 1;
            }
        }

        /// <summary>
        /// Returns true when the flag list is its first `number` flags repeated, by checking each
        /// block against the one before it; callers pass only divisors of the count.
        /// </summary>
        private bool VertifyLaw(int number, List<ICChannelInfo> ChipChannelInfos)
        {
            if (number == 1)
            {
                for (int j = 0; j < ChipChannelInfos.Count; j++)
                {
                    if (ChipChannelInfos[0].Flag != ChipChannelInfos[j].Flag)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                for (int i = 1; i < ChipChannelInfos.Count / number; i++)
                {
                    for (int j = 0; j < number; j++)
                    {
                        if (ChipChannelInfos[i * number + j].Flag != ChipChannelInfos[(i - 1) * number + j].Flag)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Two blocks match only when they are the same length and every channel flag agrees
        /// position by position.
        /// </summary>
        private bool CompareEqual(ICChannelInfo chipChannelInfoA, ICChannelInfo chipChannelInfoB)
        {
            if (chipChannelInfoA.Channel.Count != chipChannelInfoB.Channel.Count)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < chipChannelInfoA.Channel.Count; i++)
                {
                    if (chipChannelInfoA.Channel[i] != chipChannelInfoB.Channel[i])
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Splits the word by 20480: 20512 gives 32 channels and true, while 32 gives 32 channels
        /// and false. The result is true only for words 20480 to 40959.
        /// </summary>
        private bool GetChannelEnable(byte[] ChannelEnableData, out int ChannelNumber)
        {
            ushort ChannelCount = BitConverter.ToUInt16(ChannelEnableData, 0);
            ChannelNumber = ChannelCount % ((1 << 12) * 5);
            return (ChannelCount / ((1 << 12) * 5)) == 1;
        }

        /// <summary>
        /// Packs in reverse order, so the last flag lands in bit 0 of byte 0. Nine flags with only
        /// the first set give two bytes, 0x00 and 0x01.
        /// </summary>
        private byte[] GetByteArr(bool[] boolData)
        {
            byte[] byteData = new byte[(int)Math.Ceiling(boolData.Length / 8f)];
            for (int i = 0; i < byteData.Length; i++)
            {
                byteData[i] = 0;
            }
            for (int i = 0; i < boolData.Length; i++)
            {
                if (boolData[boolData.Length - i - 1] == true)
                {
                    byteData[i / 8] |= (byte)(1 << (i % 8));
                }
            }
            return byteData;
        }

        /// <summary>
        /// Reads bit i of byte i/8 and then reverses the list, which restores the order GetByteArr
        /// packed.
        /// </summary>
        private List<bool> GetBoolArr(byte[] byteData,int TotalChannelNumber)
        {
            List<bool> boolData = new List<bool>();
            for (int i = 0; i < TotalChannelNumber; i++)
            {
                boolData.Add((byteData[i / 8] & (1 << (i % 8)))>0);
            }
            boolData.Reverse();
            return boolData;
        }

        private void radioButton_isOpen_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangeChannelEnable(radioButton_isOpen.Checked);
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged, which calls back here. Each button is set only
        /// when not yet checked, so the nested call just updates Enabled.
        /// </summary>
        private void ChangeChannelEnable(bool enable)
        {
            if (enable == true && radioButton_isOpen.Checked==false)
            {
                radioButton_isOpen.Checked = enable;
            }
            else if (enable == false && radioButton_isClose.Checked == false)
            {
                radioButton_isClose.Checked = !enable;
            }            
            numericUpDown_lowIcNumber.Enabled = enable;
            uC_RemoveChannel_ICChannel.Enabled = enable;
        }

        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void crystalButton_Cansel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void numericUpDown_lowIcNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Errors from the grid while applying the count are swallowed, leaving its
                // previous count.
                this.uC_RemoveChannel_ICChannel.IcNumber = (int)numericUpDown_lowIcNumber.Value;
            }
            catch
            { 
            }
        }

        private void numericUpDown_lowIcNumber_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the wheel event handled keeps scrolling from changing the count.
            HandledMouseEventArgs args = e as HandledMouseEventArgs;
            if (args != null)
            {
                args.Handled = true;
            }
        }

        private void numericUpDown_lowIcNumber_Change(int IcNumber)
        {
            // Marshals the update onto the control's thread when called from another thread.
            if (this.numericUpDown_lowIcNumber.InvokeRequired)
            {
                this.numericUpDown_lowIcNumber.Invoke(new MethodInvoker(() =>
                {
                    numericUpDown_lowIcNumber.Value = IcNumber;
                }));
            }
            else
            {
                numericUpDown_lowIcNumber.Value = IcNumber;
            }
        }
    }

    /// <summary>
    /// One IC's slice of channel flags; Flag stays 0 until GetMinimumLaw assigns its 1-based group
    /// number.
    /// </summary>
    public class ICChannelInfo
    {
        public List<bool> Channel;
        public int Flag;
    }
}
