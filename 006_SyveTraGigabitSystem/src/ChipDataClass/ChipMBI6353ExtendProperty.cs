/*
 * Holds an MBI6353 chip's register image as sixteen 16-bit words and exposes each setting as a
 * property that reads or writes one bit range of one word through the GetBitsValue and
 * SetBitsValue extensions. No property keeps its own state: every getter reads RegisterArray and
 * every setter rewrites one word, so the array is the whole chip setting apart from FirstRegValue.
 * CopyTo moves the words and FirstRegValue into another instance, and Clone builds a fresh
 * instance and fills it through CopyTo, so the two stay in step with the state the class holds.
 */
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Marked serializable so the register words and FirstRegValue, being an instance field and an
    /// auto-property backing field, travel with the object when it is serialized.
    /// </summary>
    [Serializable]
    public class ChipMBI6353ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Tags the instance with the MBI6353 chip type; RegisterArray starts as sixteen zero words
        /// from its field initializer, so every property reads 0 or false until it is set.
        /// </summary>
        public ChipMBI6353ExtendProperty()
        {
            ChipType = new ChipType(GlobalEnum.LcdType.MBI6353);
        }

        /// <summary>
        /// 寄存器
        /// </summary>
        public ushort[] RegisterArray = new ushort[16];
        /// <summary>
        /// 刷新率
        /// </summary>
        public byte FrameRate
        {
            // Every accessor passes the high bit first and the low bit second, here 11 then 10 of
            // word 0, and the getter narrows the result to byte; the setter stores the returned
            // word back into the array element, which is the only place the value lives.
            get { return (byte)RegisterArray[0].GetBitsValue(11, 10); }
            set{ RegisterArray[0] = RegisterArray[0].SetBitsValue(11, 10, value);}
        }
        /// <summary>
        /// 加扰模式
        /// </summary>
        public byte Scramble
        {
            get { return (byte)RegisterArray[0].GetBitsValue(9, 8); }
            set {  RegisterArray[0] = RegisterArray[0].SetBitsValue(9, 8, value);}
        }
        /// <summary>
        /// 逐点校验
        /// </summary>
        public byte LineScann{
            get { return (byte)RegisterArray[0].GetBitsValue(6, 5); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(6, 5, value);}
        }
        /// <summary>
        /// Demo模式
        /// </summary>
        public byte DeomMode{
            // A one-bit field typed as byte, so the setter hands the caller's byte straight to
            // SetBitsValue; the bool properties below instead turn true and false into 1 and 0
            // before writing.
            get { return (byte)RegisterArray[0].GetBitsValue(4, 4); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(4, 4, value); }
        }
        /// <summary>
        /// 表示TJ信号的占空比
        /// 0:50%
        /// 1:75%
        /// 2:37.50%
        /// 3:87.50%
        /// </summary>
        public byte Pwm{
            get { return (byte)RegisterArray[0].GetBitsValue(3, 0); }
            set { this.RegisterArray[0] = this.RegisterArray[0].SetBitsValue(3, 0, value); }
        }
        /// <summary>
        /// 快速数据通道
        /// </summary>
        public bool Fdc{
            // Single-bit flags read as true only when the extracted value equals 1, and write 1
            // for true and 0 for false.
            get { return (byte)RegisterArray[1].GetBitsValue(11,11)==1; }
            set { this.RegisterArray[1] = this.RegisterArray[1].SetBitsValue(11, 11, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 数据校验开关
        /// </summary>
        public bool Verify{
            get { return (byte)RegisterArray[1].GetBitsValue(0, 0) == 1; }
            set { this.RegisterArray[1] = this.RegisterArray[1].SetBitsValue(0, 0, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 垂直同步判断参数
        /// </summary>
        public byte Vsync{
            // The range covers the whole of word 2, and the getter's byte cast returns only the
            // low eight bits of what GetBitsValue yields.
            get { return (byte)RegisterArray[2].GetBitsValue(15, 0); }
            set { this.RegisterArray[2] = this.RegisterArray[2].SetBitsValue(15, 0, value); }
        }
        
        /// <summary>
        /// DUMMY结束时间
        /// </summary>
        public byte DummyTime{
            // Word 3 holds two byte-wide fields, bits 15 to 8 here and 7 to 0 in DieTime, so
            // together the two properties span the whole word.
            get { return (byte)RegisterArray[3].GetBitsValue(15, 8); }
            set { this.RegisterArray[3] = this.RegisterArray[3].SetBitsValue(15, 8, value); }
        }
        /// <summary>
        /// DIE结束时间
        /// </summary>
        public byte DieTime{
            get { return (byte)RegisterArray[3].GetBitsValue(7, 0); }
            set { this.RegisterArray[3] = this.RegisterArray[3].SetBitsValue(7, 0, value); }
        }
        /// <summary>
        /// 电流设置
        /// </summary>
        public byte CurrentSetting
        {
            // Word 4 is split into bits 15 to 8 here, 5 to 3 in CurrentDec and 2 to 0 in
            // CurrentAsc; bits 7 and 6 have no property.
            get { return (byte)RegisterArray[4].GetBitsValue(15, 8); }
            set { this.RegisterArray[4] = this.RegisterArray[4].SetBitsValue(15, 8, value); }
        }
        /// <summary>
        /// 电流衰减
        /// </summary>
        public byte CurrentDec{
            get { return (byte)RegisterArray[4].GetBitsValue(5,3); }
            set { this.RegisterArray[4] = this.RegisterArray[4].SetBitsValue(5, 3, value); }
        }
        /// <summary>
        /// 电流上升
        /// </summary>
        public byte CurrentAsc{
            get { return (byte)RegisterArray[4].GetBitsValue(2, 0); }
            set { this.RegisterArray[4] = this.RegisterArray[4].SetBitsValue(2, 0, value); }
        }
        /// <summary>
        /// 消影控制gp_set
        /// </summary>
        public byte Ghost{
            // Only bits 15 to 13 of word 5 are reachable through a property; word 6 has none at
            // all.
            get { return (byte)RegisterArray[5].GetBitsValue(15, 13); }
            set { this.RegisterArray[5] = this.RegisterArray[5].SetBitsValue(15, 13, value); }
        }
        /// <summary>
        /// 换行偏移时间
        /// </summary>
        public byte Swsp{
            // Word 7 is split into a high byte here and a low byte in Swdt.
            get { return (byte)RegisterArray[7].GetBitsValue(15, 8); }
            set { this.RegisterArray[7] = this.RegisterArray[7].SetBitsValue(15, 8, value); }
        }
        /// <summary>
        /// 数据格式转换的数据长度
        /// </summary>
        public byte Swdt{
            get { return (byte)RegisterArray[7].GetBitsValue(7, 0); }
            set { this.RegisterArray[7] = this.RegisterArray[7].SetBitsValue(7, 0, value); }
        }
        /// <summary>
        /// FBO使能位
        /// 正常驱动模式比较器输出低
        /// FBO工作模式比较器工作
        /// </summary>
        public bool FboOpen{
            // Word 8 packs the most fields: flags at bits 15, 14 and 13, then 12 to 10, 9 to 8,
            // bit 6, bit 5, 3 to 2 and 1 to 0; bits 7 and 4 have no property.
            get { return (byte)RegisterArray[8].GetBitsValue(15, 15) == 1; }
            set { this.RegisterArray[8] = this.RegisterArray[8].SetBitsValue(15, 15, (ushort)(value?1:0)); }
        }
        /// <summary>
        /// 开路Demo模式
        /// 0:正常模式
        /// 1:开路Demo模式
        /// </summary>
        public bool OpenRoad
        {
            // The ternary gives the same result as the plain comparison used by the other flags.
            get { return ((byte)RegisterArray[8].GetBitsValue(14, 14) == 1)? true : false; }
            set { this.RegisterArray[8] = this.RegisterArray[8].SetBitsValue(14, 14, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 短路Demo模式
        /// 0:正常模式
        /// 1:短路Demo模式
        /// </summary>
        public bool ShortRoad{
            get { return ((byte)RegisterArray[8].GetBitsValue(13, 13) == 1) ? true : false; }
            set { this.RegisterArray[8] = this.RegisterArray[8].SetBitsValue(13, 13, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 异常检测时间
        /// </summary>
        public byte MistakeTime{
            get { return (byte)RegisterArray[8].GetBitsValue(12,10); }
            set { this.RegisterArray[8] = this.RegisterArray[8].SetBitsValue(12,10, value); }
        }
        /// <summary>
        /// 替换频率
        /// </summary>
        public byte ReplaceFre{
            get { return (byte)RegisterArray[8].GetBitsValue(9, 8); }
            set { this.RegisterArray[8] = this.RegisterArray[8].SetBitsValue(9, 8, value); }
        }
        /// <summary>
        /// 找错模式
        /// </summary>
        public byte MistakeRoad{
            // Like DeomMode, a one-bit field exposed as byte, so 0 or 1 is expected from the
            // caller.
            get { return (byte)RegisterArray[8].GetBitsValue(6,6); }
            set { this.RegisterArray[8] = this.RegisterArray[8].SetBitsValue(6, 6, value); }
        }
        /// <summary>
        /// 报错模式
        /// 0:读取模式
        /// 1:报错模式
        /// </summary>
        public byte MistakeReport{
            get { return (byte)RegisterArray[8].GetBitsValue(5, 5); }
            set { this.RegisterArray[8] = this.RegisterArray[8].SetBitsValue(5, 5, value); }
        }
        /// <summary>
        /// 异常检测输出电流
        /// </summary>
        public byte OpenCurient
        {
            get { return (byte)RegisterArray[8].GetBitsValue(3, 2); }
            set { this.RegisterArray[8] = this.RegisterArray[8].SetBitsValue(3, 2, value); }
        }
        /// <summary>
        /// Shares word 8 with OpenCurient, taking the lowest two bits just below its 3 to 2 range.
        /// </summary>
        public byte ShortCurient
        {
            get { return (byte)RegisterArray[8].GetBitsValue(1, 0); }
            set { this.RegisterArray[8] = this.RegisterArray[8].SetBitsValue(1, 0, value); }
        }
        /// <summary>
        /// FBO功能使能位
        /// </summary>
        public bool FboFunction{
            // Word 9 holds this flag at bit 15, then FboSense 13 to 10, FboSenseLocation 9 to 6,
            // VL 5 to 3 and VH 2 to 0; bit 14 has no property.
            get { return (byte)RegisterArray[9].GetBitsValue(15, 15) == 1;}
            set { this.RegisterArray[9] = this.RegisterArray[9].SetBitsValue(15, 15, (ushort)(value ? 1 : 0)); }
        }
        public byte FboSense{
            get { return (byte)RegisterArray[9].GetBitsValue(13,10); }
            set { this.RegisterArray[9] = this.RegisterArray[9].SetBitsValue(13, 10, value); }
        }
        public byte FboSenseLocation
        {
            get{ return (byte)RegisterArray[9].GetBitsValue(9, 6); }
            set{ this.RegisterArray[9] = this.RegisterArray[9].SetBitsValue(9, 6, value);}
        }
        /// <summary>
        /// 数据过滤值(Fbo Min)
        /// </summary>
        public byte VL {
            get{ return (byte)RegisterArray[9].GetBitsValue(5, 3); }
            set{ this.RegisterArray[9] = this.RegisterArray[9].SetBitsValue(5, 3, value); }
        }
        /// <summary>
        /// 数据过滤值(Fbo Max)
        /// </summary>
        public byte VH {
            get{ return (byte)RegisterArray[9].GetBitsValue(2, 0); }
            set{ this.RegisterArray[9] = this.RegisterArray[9].SetBitsValue(2, 0, value); }
        }
        /// <summary>
        /// FBO电流初始设置
        /// </summary>
        public byte FboSetting {
            // Word 10 is split into a high byte here and a low byte in FboSettingMax.
            get{ return (byte)RegisterArray[10].GetBitsValue(15, 8); }
            set{ this.RegisterArray[10] = this.RegisterArray[10].SetBitsValue(15, 8, value); }
        }
        /// <summary>
        /// FB最大电流
        /// </summary>
        public byte FboSettingMax {
            get{ return (byte)RegisterArray[10].GetBitsValue(7, 0); }
            set{ this.RegisterArray[10] = this.RegisterArray[10].SetBitsValue(7, 0, value); }
        }
        /// <summary>
        /// PLL控制位
        /// </summary>
        public bool PllControl{
            get{ return (byte)RegisterArray[11].GetBitsValue(14, 14) == 1; }
            // The flag value is cast to byte here rather than ushort, but it is still 0 or 1 when
            // passed to SetBitsValue.
            set{ RegisterArray[11] = RegisterArray[11].SetBitsValue(14, 14, (byte)(value ? 1 : 0)); }
        }
        /// <summary>
        /// M, N and O share word 11 below the PLL flag at bit 14: seven bits 13 to 7, five bits 6
        /// to 2 and two bits 1 to 0.
        /// </summary>
        public byte M
        {
            get { return (byte)RegisterArray[11].GetBitsValue(13, 7); }
            set { RegisterArray[11] = RegisterArray[11].SetBitsValue(13, 7, value); }
        }
        public byte N
        {
            get { return (byte)RegisterArray[11].GetBitsValue(6, 2); }
            set { RegisterArray[11] = RegisterArray[11].SetBitsValue(6, 2, value); }
        }
        public byte O
        {
            get { return (byte)RegisterArray[11].GetBitsValue(1,0); }
            set { RegisterArray[11] = RegisterArray[11].SetBitsValue(1, 0, value); }
        }

        /// <summary>
        /// Word 12 holds Div 15 to 12, PllChoice 11 to 9, TLDM 7 to 4 and TLDT 3 to 0; bit 8 has no
        /// property.
        /// </summary>
        public byte Div {
            get { return  (byte)RegisterArray[12].GetBitsValue(15, 12); }
            set { RegisterArray[12] = RegisterArray[12].SetBitsValue(15, 12, value);}
        }
        public byte PllChoice {
            get { return (byte)RegisterArray[12].GetBitsValue(11, 9); }
            set { RegisterArray[12] = RegisterArray[12].SetBitsValue(11, 9, value); }
        }
        public byte TLDM {
            get { return (byte)RegisterArray[12].GetBitsValue(7, 4); }
            set { RegisterArray[12] = RegisterArray[12].SetBitsValue(7, 4, value);}
        }
        public byte TLDT {
            get { return (byte)RegisterArray[12].GetBitsValue(3, 0); }
            set { RegisterArray[12] = RegisterArray[12].SetBitsValue(3, 0, value);}
        }
        /// <summary>
        /// Covers all of word 13 and, as with Vsync, the byte cast returns only the low eight bits.
        /// </summary>
        public byte TLPD {
            get{ return (byte)RegisterArray[13].GetBitsValue(15, 0); }
            set{ RegisterArray[13] = RegisterArray[13].SetBitsValue(15, 0, value); }
        }

        /// <summary>
        /// GHOST_SAVE
        /// </summary>
        public bool GhostSave {
            // The only property on word 15; word 14 has none.
            get{ return (byte)RegisterArray[15].GetBitsValue(1,1) == 1; }
            set{ RegisterArray[15] = RegisterArray[15].SetBitsValue(1, 1, (ushort)(value?1:0));}
        }


        /// <summary>
        /// 第一个芯片的值
        /// </summary>
        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// Moves values from 128 upward by 42 and leaves lower ones alone, so 127 stays 127, 128
        /// becomes 170 and 200 becomes 242; outputs 128 to 169 never occur, and the ushort cast
        /// wraps inputs above 65493.
        /// </summary>
        private ushort SetCurrentGain(ushort value) {
            return value >= 128 ? (ushort)(value + 42) : value;
        }
        /// <summary>
        /// Reverses SetCurrentGain: 170 gives 128 and 242 gives 200, while anything below 170
        /// passes unchanged, so any SetCurrentGain output that did not wrap comes back to its
        /// original value.
        /// </summary>
        private ushort GetCurrentGain(ushort value) {
            return value >= 170 ? (ushort)(value - 42) : value;
        }
        /// <summary>
        /// Returns false without touching anything when the target is null or not this type; the is
        /// test also accepts subclasses.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI6353ExtendProperty))
            {
                return false;
            }

            ChipMBI6353ExtendProperty chipMBI5151 = (ChipMBI6353ExtendProperty)obj;

            // FirstRegValue lives outside RegisterArray, so it has to be copied on its own.
            chipMBI5151.FirstRegValue = FirstRegValue;
            if (RegisterArray != null)
            {
                // Copies values into the target's existing array, so the two objects never share
                // one array; the count is this array's length, so a shorter target array makes
                // Array.Copy throw rather than return false, and a null source array skips the
                // copy and leaves the target's words unchanged.
                Array.Copy(RegisterArray, chipMBI5151.RegisterArray, RegisterArray.Length);
            }

            return true;
        }
        /// <summary>
        /// Fixed answers for this chip type that do not depend on the register contents.
        /// </summary>
        public override bool IsUseNewModule => true;
        public override byte ChipLibVersion => 0;
        public override object Clone()
        {
            // The fresh instance is non-null and of this type, so with this class's CopyTo the
            // check passes and the null result is reached only through an override; an exception
            // from Array.Copy propagates to the caller.
            ChipMBI6353ExtendProperty clone = new ChipMBI6353ExtendProperty();

            if (this.CopyTo(clone))
            {
                return clone;
            }
            return null;
        }
    }
}
