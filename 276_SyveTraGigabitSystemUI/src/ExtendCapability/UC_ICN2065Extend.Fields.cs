/*
 * Declares the shared state and the form controls of UC_ICN2065Extend, a WinForms user control for
 * ICN chip extended settings, together with GammaV2, a Cdecl entry point in the native
 * IcnGamma.dll that writes through a raw int pointer, so any caller needs an unsafe context and a
 * buffer that stays fixed in memory and large enough for the whole call. Beside it sit a chip-type
 * dictionary that starts empty, sender, scan board, server proxy and Hashtable fields with no
 * initializer, a port name, a GainInfo record and several boolean flags that the class's methods
 * share. The controls form 47 register group boxes of six byte text boxes each, red, green and
 * blue triplets of numeric, check and combo boxes, three gain scroll bars with float text boxes,
 * and a set of action buttons. WinForms raises ValueChanged, TextChanged, CheckedChanged and
 * SelectedIndexChanged for values set by code as well as by the user, so filling these controls
 * during a load runs the same handlers as a manual edit.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// ICNx拓展功能界面类。
    /// </summary>
    public partial class UC_ICN2065Extend : UserControl
    {
        /// <summary>
        /// Gamma调节数据传递转换程序集导入
        /// </summary>
        /// <param name="GammaOutput">返回数组指针</param>
        /// <param name="nGroupNumber">DCLK转置数</param>
        /// <param name="nWidthTotal">输出数组宽度</param>
        /// <returns>成功30000，失败30001</returns>
        [DllImport("IcnGamma.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int GammaV2(int* GammaOutput, int nGroupNumber, int nWidthTotal);

        /// <summary>
        /// 用于保存ICN的功能内置信息字典
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = new Dictionary<ChipType, ChipInfo>();

        /// <summary>
        /// 当前显示的信息
        /// </summary>
        private CurChipInfo _curDisplayChipInfo;

        /// <summary>
        /// 判断用户是否手动改变了数值，只有手动改变时，才重新加载界面
        /// </summary>
        private bool _textValueIsChanged;

        /// <summary>
        /// 发送卡信息
        /// </summary>
        private Common.SenderProperty _senderProperty;

        /// <summary>
        /// 扫描板信息
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// LCT客户端代理对象。
        /// </summary>
        /// <remarks>通过它的成员函数发布消息。</remarks>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 当前选择的端口名
        /// </summary>
        private string _selectedPortName = string.Empty;

        /// <summary>
        /// 一个设备支持多个型号的灯板时，型号与Hashtable编号关系。
        /// </summary>
        /// <remarks>
        /// 比如：ScreenID编号为1时，实际型号编号10000的灯板
        /// </remarks>
        private Hashtable _hsTable;

        /// <summary>
        /// 标记是否为R值更新。
        /// </summary>
        bool isUpadteRGain = false;

        /// <summary>
        /// 标记是否为G值更新。
        /// </summary>
        bool isUpadteGGain = false;

        /// <summary>
        /// 标记是否为B值更新。
        /// </summary>
        bool isUpadteBGain = false;

        /// <summary>
        /// 标记是否为初始化参数。
        /// </summary>
        private bool _isInitalPar = false;

        /// <summary>
        /// 用于记录通过滚动条设置的大电流值
        /// </summary>
        private GainInfo _sendGainInfo = new GainInfo();

        /// <summary>
        /// 当前是否为点击动作。
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// Container for designer-made components that are not controls; disposing a
        /// System.ComponentModel.Container disposes each component added to it, so a tooltip or
        /// timer created with it needs no cleanup of its own.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel that groups a section of child controls; its Visible and Enabled settings apply to
        /// every child it contains, so the whole section can be hidden or locked through this one
        /// field without touching each child.
        /// </summary>
        private System.Windows.Forms.Panel panel_expert;
        /// <summary>
        /// First of 47 GroupBox register blocks, each declared as twelve fields: six TextBox fields
        /// named for red, green and blue with a high and a low byte, and five labels naming the two
        /// byte columns and the three color rows. The pattern repeats through
        /// groupBox_FortySevenReg, and because a group box is a container, its Enabled or Visible
        /// setting reaches all six of its boxes at once.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FirstReg;
        /// <summary>
        /// Register boxes hold strings only: Text reads as an empty string, never null, once
        /// cleared, so any conversion must handle empty and non-numeric text before treating the
        /// content as one byte in the range 0 to 255.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_FirstGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FirstBlueLowReg;
        /// <summary>
        /// Caption label; labels in these blocks carry only fixed text and hold no register value,
        /// so reading or writing a block involves its six text boxes alone.
        /// </summary>
        private System.Windows.Forms.Label label_FirstLowByte;
        private System.Windows.Forms.TextBox textBox_FirstGreenLowReg;
        private System.Windows.Forms.Label label_FirstHightByte;
        private System.Windows.Forms.TextBox textBox_FirstRedHighReg;
        private System.Windows.Forms.Label label_FirstBlue;
        private System.Windows.Forms.TextBox textBox_FirstRedLowReg;
        private System.Windows.Forms.Label label_FirstGreen;
        private System.Windows.Forms.Label label_FirstRed;
        private System.Windows.Forms.TextBox textBox_FirstBlueHighReg;
        /// <summary>
        /// Second register block with the same six-box layout. Fields inside a block are declared
        /// in an interleaved order (green high, blue low, a label, green low and so on), which
        /// carries no meaning; where a control appears on screen comes from its Location and
        /// parent, not from declaration order.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_SecondReg;
        private System.Windows.Forms.TextBox textBox_SecondGreenHighReg;
        private System.Windows.Forms.TextBox textBox_SecondBlueLowReg;
        private System.Windows.Forms.Label label_SecondLowByte;
        private System.Windows.Forms.TextBox textBox_SecondGreenLowReg;
        private System.Windows.Forms.Label label_SecondHightByte;
        private System.Windows.Forms.TextBox textBox_SecondRedHighReg;
        private System.Windows.Forms.Label label_SecondBlue;
        private System.Windows.Forms.TextBox textBox_SecondRedLowReg;
        private System.Windows.Forms.Label label_SecondGreen;
        private System.Windows.Forms.Label label_SecondRed;
        private System.Windows.Forms.TextBox textBox_SecondBlueHighReg;
        /// <summary>
        /// Twelfth register block. Blocks are declared out of numeric order: after the second come
        /// twelve down to three, then twenty down to thirteen, then a mixed run, and reflection
        /// does not promise declaration order either, so any loop over register numbers has to map
        /// each number to its fields by name.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwelveReg;
        private System.Windows.Forms.TextBox textBox_TwelveGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwelveBlueLowReg;
        private System.Windows.Forms.Label label_TwelveLowByte;
        private System.Windows.Forms.TextBox textBox_TwelveGreenLowReg;
        private System.Windows.Forms.Label label_TwelveHightByte;
        private System.Windows.Forms.TextBox textBox_TwelveRedHighReg;
        private System.Windows.Forms.Label label_TwelveBlue;
        private System.Windows.Forms.TextBox textBox_TwelveRedLowReg;
        private System.Windows.Forms.Label label_TwelveGreen;
        private System.Windows.Forms.Label label_TwelveRed;
        private System.Windows.Forms.TextBox textBox_TwelveBlueHighReg;
        /// <summary>
        /// Eleventh register block; every block has exactly six value boxes, red, green and blue
        /// each split into a high and a low byte box, so the 47 blocks hold 47 × 6 = 282 text boxes
        /// in all.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ElevenReg;
        private System.Windows.Forms.TextBox textBox_ElevenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ElevenBlueLowReg;
        private System.Windows.Forms.Label label_ElevenLowByte;
        private System.Windows.Forms.TextBox textBox_ElevenGreenLowReg;
        private System.Windows.Forms.Label label_ElevenHightByte;
        private System.Windows.Forms.TextBox textBox_ElevenRedHighReg;
        private System.Windows.Forms.Label label_ElevenBlue;
        private System.Windows.Forms.TextBox textBox_ElevenRedLowReg;
        private System.Windows.Forms.Label label_ElevenGreen;
        private System.Windows.Forms.Label label_ElevenRed;
        private System.Windows.Forms.TextBox textBox_ElevenBlueHighReg;
        /// <summary>
        /// Tenth register block. Its blue high-byte box is declared as textBox_TeenBlueHighReg
        /// while its other five boxes and its labels use the word Ten, so a search for the Ten
        /// prefix alone finds five of its six value boxes.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TenReg;
        private System.Windows.Forms.TextBox textBox_TenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TenBlueLowReg;
        private System.Windows.Forms.Label label_TenLowByte;
        private System.Windows.Forms.TextBox textBox_TenGreenLowReg;
        private System.Windows.Forms.Label label_TenHightByte;
        private System.Windows.Forms.TextBox textBox_TenRedHighReg;
        private System.Windows.Forms.Label label_TenBlue;
        private System.Windows.Forms.TextBox textBox_TenRedLowReg;
        private System.Windows.Forms.Label label_TenGreen;
        private System.Windows.Forms.Label label_TenRed;
        private System.Windows.Forms.TextBox textBox_TeenBlueHighReg;
        /// <summary>
        /// Ninth register block; TextBox enforces no numeric format, so input such as 300 or a
        /// letter is accepted by the control itself and can only be rejected by the code that reads
        /// it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_NineReg;
        private System.Windows.Forms.TextBox textBox_NineGreenHighReg;
        private System.Windows.Forms.TextBox textBox_NineBlueLowReg;
        private System.Windows.Forms.Label label_NineLowByte;
        private System.Windows.Forms.TextBox textBox_NineGreenLowReg;
        private System.Windows.Forms.Label label_NineHightByte;
        private System.Windows.Forms.TextBox textBox_NineRedHighReg;
        private System.Windows.Forms.Label label_NineBlue;
        private System.Windows.Forms.TextBox textBox_NineRedLowReg;
        private System.Windows.Forms.Label label_NineGreen;
        private System.Windows.Forms.Label label_NineRed;
        private System.Windows.Forms.TextBox textBox_NineBlueHighReg;
        /// <summary>
        /// Eighth register block; TextChanged fires on every keystroke, so a handler on these boxes
        /// sees partial input, for example 2, then 25, then 255, before the value is complete.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_EightReg;
        private System.Windows.Forms.TextBox textBox_EightGreenHighReg;
        private System.Windows.Forms.TextBox textBox_EightBlueLowReg;
        private System.Windows.Forms.Label label_EightLowByte;
        private System.Windows.Forms.TextBox textBox_EightGreenLowReg;
        private System.Windows.Forms.Label label_EightHightByte;
        private System.Windows.Forms.TextBox textBox_EightRedHighReg;
        private System.Windows.Forms.Label label_EightBlue;
        private System.Windows.Forms.TextBox textBox_EightRedLowReg;
        private System.Windows.Forms.Label label_EightGreen;
        private System.Windows.Forms.Label label_EightRed;
        private System.Windows.Forms.TextBox textBox_EightBlueHighReg;
        /// <summary>
        /// Seventh register block; TextBox.MaxLength defaults to 32767 characters, so unless it is
        /// set lower a box here accepts far more digits than one byte can hold.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_SevenReg;
        private System.Windows.Forms.TextBox textBox_SevenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_SevenBlueLowReg;
        private System.Windows.Forms.Label label_SevenLowByte;
        private System.Windows.Forms.TextBox textBox_SevenGreenLowReg;
        private System.Windows.Forms.Label label_SevenHightByte;
        private System.Windows.Forms.TextBox textBox_SevenRedHighReg;
        private System.Windows.Forms.Label label_SevenBlue;
        private System.Windows.Forms.TextBox textBox_SevenRedLowReg;
        private System.Windows.Forms.Label label_SevenGreen;
        private System.Windows.Forms.Label label_SevenRed;
        private System.Windows.Forms.TextBox textBox_SevenBlueHighReg;
        /// <summary>
        /// Sixth register block, declared between the seventh and the fifth in the run counting
        /// down from twelve.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_SixReg;
        private System.Windows.Forms.TextBox textBox_SixGreenHighReg;
        private System.Windows.Forms.TextBox textBox_SixBlueLowReg;
        private System.Windows.Forms.Label label_SixLowByte;
        private System.Windows.Forms.TextBox textBox_SixGreenLowReg;
        private System.Windows.Forms.Label label_SixHightByte;
        private System.Windows.Forms.TextBox textBox_SixRedHighReg;
        private System.Windows.Forms.Label label_SixBlue;
        private System.Windows.Forms.TextBox textBox_SixRedLowReg;
        private System.Windows.Forms.Label label_SixGreen;
        private System.Windows.Forms.Label label_SixRed;
        private System.Windows.Forms.TextBox textBox_SixBlueHighReg;
        /// <summary>
        /// Fifth register block; since each block repeats the same control types under different
        /// name words, code that addresses one block by field name has to be written or mapped
        /// again for each of the 47.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FiveReg;
        private System.Windows.Forms.TextBox textBox_FiveGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FiveBlueLowReg;
        private System.Windows.Forms.Label label_FiveLowByte;
        private System.Windows.Forms.TextBox textBox_FiveGreenLowReg;
        private System.Windows.Forms.Label label_FiveHightByte;
        private System.Windows.Forms.TextBox textBox_FiveRedHighReg;
        private System.Windows.Forms.Label label_FiveBlue;
        private System.Windows.Forms.TextBox textBox_FiveRedLowReg;
        private System.Windows.Forms.Label label_FiveGreen;
        private System.Windows.Forms.Label label_FiveRed;
        private System.Windows.Forms.TextBox textBox_FiveBlueHighReg;
        /// <summary>
        /// Fourth register block, the last but one of the run that ends with the third.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FourReg;
        private System.Windows.Forms.TextBox textBox_FourGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FourBlueLowReg;
        private System.Windows.Forms.Label label_FourLowByte;
        private System.Windows.Forms.TextBox textBox_FourGreenLowReg;
        private System.Windows.Forms.Label label_FourHightByte;
        private System.Windows.Forms.TextBox textBox_FourRedHighReg;
        private System.Windows.Forms.Label label_FourBlue;
        private System.Windows.Forms.TextBox textBox_FourRedLowReg;
        private System.Windows.Forms.Label label_FourGreen;
        private System.Windows.Forms.Label label_FourRed;
        private System.Windows.Forms.TextBox textBox_FourBlueHighReg;
        /// <summary>
        /// Third register block, closing the run declared from twelve down to three; the
        /// declarations then jump to the twentieth block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThreeReg;
        private System.Windows.Forms.TextBox textBox_ThreeGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThreeBlueLowReg;
        private System.Windows.Forms.Label label_ThreeLowByte;
        private System.Windows.Forms.TextBox textBox_ThreeGreenLowReg;
        private System.Windows.Forms.Label label_ThreeHightByte;
        private System.Windows.Forms.TextBox textBox_ThreeRedHighReg;
        private System.Windows.Forms.Label label_ThreeBlue;
        private System.Windows.Forms.TextBox textBox_ThreeRedLowReg;
        private System.Windows.Forms.Label label_ThreeGreen;
        private System.Windows.Forms.Label label_ThreeRed;
        private System.Windows.Forms.TextBox textBox_ThreeBlueHighReg;
        /// <summary>
        /// Twentieth register block, opening a second countdown run that ends seven blocks later
        /// with the thirteenth.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentyReg;
        private System.Windows.Forms.TextBox textBox_TwentyGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentyBlueLowReg;
        private System.Windows.Forms.Label label_TwentyLowByte;
        private System.Windows.Forms.TextBox textBox_TwentyGreenLowReg;
        private System.Windows.Forms.Label label_TwentyHightByte;
        private System.Windows.Forms.TextBox textBox_TwentyRedHighReg;
        private System.Windows.Forms.Label label_TwentyBlue;
        private System.Windows.Forms.TextBox textBox_TwentyRedLowReg;
        private System.Windows.Forms.Label label_TwentyGreen;
        private System.Windows.Forms.Label label_TwentyRed;
        private System.Windows.Forms.TextBox textBox_TwentyBlueHighReg;
        /// <summary>
        /// Nineteenth register block in the run counting down from twenty.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_NineteenReg;
        private System.Windows.Forms.TextBox textBox_NineteenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_NineteenBlueLowReg;
        private System.Windows.Forms.Label label_NineteenLowByte;
        private System.Windows.Forms.TextBox textBox_NineteenGreenLowReg;
        private System.Windows.Forms.Label label_NineteenHightByte;
        private System.Windows.Forms.TextBox textBox_NineteenRedHighReg;
        private System.Windows.Forms.Label label_NineteenBlue;
        private System.Windows.Forms.TextBox textBox_NineteenRedLowReg;
        private System.Windows.Forms.Label label_NineteenGreen;
        private System.Windows.Forms.Label label_NineteenRed;
        private System.Windows.Forms.TextBox textBox_NineteenBlueHighReg;
        /// <summary>
        /// Eighteenth register block in the same countdown run.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_EighteenReg;
        private System.Windows.Forms.TextBox textBox_EighteenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_EighteenBlueLowReg;
        private System.Windows.Forms.Label label_EighteenLowByte;
        private System.Windows.Forms.TextBox textBox_EighteenGreenLowReg;
        private System.Windows.Forms.Label label_EighteenHightByte;
        private System.Windows.Forms.TextBox textBox_EighteenRedHighReg;
        private System.Windows.Forms.Label label_EighteenBlue;
        private System.Windows.Forms.TextBox textBox_EighteenRedLowReg;
        private System.Windows.Forms.Label label_EighteenGreen;
        private System.Windows.Forms.Label label_EighteenRed;
        private System.Windows.Forms.TextBox textBox_EighteenBlueHighReg;
        /// <summary>
        /// Register block whose fields all use the word Seveteen, including the group box, the five
        /// labels and the six value boxes; C# matches field names character for character, so
        /// references must use that spelling exactly.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_SeveteenReg;
        private System.Windows.Forms.TextBox textBox_SeveteenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_SeveteenBlueLowReg;
        private System.Windows.Forms.Label label_SeveteenLowByte;
        private System.Windows.Forms.TextBox textBox_SeveteenGreenLowReg;
        private System.Windows.Forms.Label label_SeveteenHightByte;
        private System.Windows.Forms.TextBox textBox_SeveteenRedHighReg;
        private System.Windows.Forms.Label label_SeveteenBlue;
        private System.Windows.Forms.TextBox textBox_SeveteenRedLowReg;
        private System.Windows.Forms.Label label_SeveteenGreen;
        private System.Windows.Forms.Label label_SeveteenRed;
        private System.Windows.Forms.TextBox textBox_SeveteenBlueHighReg;
        /// <summary>
        /// Sixteenth register block in the countdown run from twenty.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_SixteenReg;
        private System.Windows.Forms.TextBox textBox_SixteenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_SixteenBlueLowReg;
        private System.Windows.Forms.Label label_SixteenLowByte;
        private System.Windows.Forms.TextBox textBox_SixteenGreenLowReg;
        private System.Windows.Forms.Label label_SixteenHightByte;
        private System.Windows.Forms.TextBox textBox_SixteenRedHighReg;
        private System.Windows.Forms.Label label_SixteenBlue;
        private System.Windows.Forms.TextBox textBox_SixteenRedLowReg;
        private System.Windows.Forms.Label label_SixteenGreen;
        private System.Windows.Forms.Label label_SixteenRed;
        private System.Windows.Forms.TextBox textBox_SixteenBlueHighReg;
        /// <summary>
        /// Fifteenth register block in the countdown run from twenty.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FifteenReg;
        private System.Windows.Forms.TextBox textBox_FifteenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FifteenBlueLowReg;
        private System.Windows.Forms.Label label_FifteenLowByte;
        private System.Windows.Forms.TextBox textBox_FifteenGreenLowReg;
        private System.Windows.Forms.Label label_FifteenHightByte;
        private System.Windows.Forms.TextBox textBox_FifteenRedHighReg;
        private System.Windows.Forms.Label label_FifteenBlue;
        private System.Windows.Forms.TextBox textBox_FifteenRedLowReg;
        private System.Windows.Forms.Label label_FifteenGreen;
        private System.Windows.Forms.Label label_FifteenRed;
        private System.Windows.Forms.TextBox textBox_FifteenBlueHighReg;
        /// <summary>
        /// Register block whose group box, labels and five value boxes use the word Forteen, while
        /// its blue low-byte box is declared as textBox_FourteenBlueLowReg; both spellings are
        /// needed to reach all six boxes.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ForteenReg;
        private System.Windows.Forms.TextBox textBox_ForteenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FourteenBlueLowReg;
        private System.Windows.Forms.Label label_ForteenLowByte;
        private System.Windows.Forms.TextBox textBox_ForteenGreenLowReg;
        private System.Windows.Forms.Label label_ForteenHightByte;
        private System.Windows.Forms.TextBox textBox_ForteenRedHighReg;
        private System.Windows.Forms.Label label_ForteenBlue;
        private System.Windows.Forms.TextBox textBox_ForteenRedLowReg;
        private System.Windows.Forms.Label label_ForteenGreen;
        private System.Windows.Forms.Label label_ForteenRed;
        private System.Windows.Forms.TextBox textBox_ForteenBlueHighReg;
        /// <summary>
        /// Thirteenth register block, ending the run counted down from twenty.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirteenReg;
        private System.Windows.Forms.TextBox textBox_ThirteenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirteenBlueLowReg;
        private System.Windows.Forms.Label label_ThirteenLowByte;
        private System.Windows.Forms.TextBox textBox_ThirteenGreenLowReg;
        private System.Windows.Forms.Label label_ThirteenHightByte;
        private System.Windows.Forms.TextBox textBox_ThirteenRedHighReg;
        private System.Windows.Forms.Label label_ThirteenBlue;
        private System.Windows.Forms.TextBox textBox_ThirteenRedLowReg;
        private System.Windows.Forms.Label label_ThirteenGreen;
        private System.Windows.Forms.Label label_ThirteenRed;
        private System.Windows.Forms.TextBox textBox_ThirteenBlueHighReg;
        /// <summary>
        /// Twenty-second register block; from here the order no longer counts steadily, going
        /// twenty-two, twenty-one, twenty-three, twenty-four, then thirty-eight.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentyTwoReg;
        private System.Windows.Forms.TextBox textBox_TwentyTwoGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentyTwoBlueLowReg;
        private System.Windows.Forms.Label label_TwentyTwoLowByte;
        private System.Windows.Forms.TextBox textBox_TwentyTwoGreenLowReg;
        private System.Windows.Forms.Label label_TwentyTwoHightByte;
        private System.Windows.Forms.TextBox textBox_TwentyTwoRedHighReg;
        private System.Windows.Forms.Label label_TwentyTwoBlue;
        private System.Windows.Forms.TextBox textBox_TwentyTwoRedLowReg;
        private System.Windows.Forms.Label label_TwentyTwoGreen;
        private System.Windows.Forms.Label label_TwentyTwoRed;
        private System.Windows.Forms.TextBox textBox_TwentyTwoBlueHighReg;
        /// <summary>
        /// Twenty-first register block, declared after the twenty-second.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentyOneReg;
        private System.Windows.Forms.TextBox textBox_TwentyOneGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentyOneBlueLowReg;
        private System.Windows.Forms.Label label_TwentyOneLowByte;
        private System.Windows.Forms.TextBox textBox_TwentyOneGreenLowReg;
        private System.Windows.Forms.Label label_TwentyOneHightByte;
        private System.Windows.Forms.TextBox textBox_TwentyOneRedHighReg;
        private System.Windows.Forms.Label label_TwentyOneBlue;
        private System.Windows.Forms.TextBox textBox_TwentyOneRedLowReg;
        private System.Windows.Forms.Label label_TwentyOneGreen;
        private System.Windows.Forms.Label label_TwentyOneRed;
        private System.Windows.Forms.TextBox textBox_TwentyOneBlueHighReg;
        /// <summary>
        /// Twenty-third register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentyThreeReg;
        private System.Windows.Forms.TextBox textBox_TwentyThreeGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentyThreeBlueLowReg;
        private System.Windows.Forms.Label label_TwentyThreeLowByte;
        private System.Windows.Forms.TextBox textBox_TwentyThreeGreenLowReg;
        private System.Windows.Forms.Label label_TwentyThreeHightByte;
        private System.Windows.Forms.TextBox textBox_TwentyThreeRedHighReg;
        private System.Windows.Forms.Label label_TwentyThreeBlue;
        private System.Windows.Forms.TextBox textBox_TwentyThreeRedLowReg;
        private System.Windows.Forms.Label label_TwentyThreeGreen;
        private System.Windows.Forms.Label label_TwentyThreeRed;
        private System.Windows.Forms.TextBox textBox_TwentyThreeBlueHighReg;
        /// <summary>
        /// Twenty-fourth register block, the last before the declarations move to the
        /// thirty-eighth.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentyFourReg;
        private System.Windows.Forms.TextBox textBox_TwentyFourGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentyFourBlueLowReg;
        private System.Windows.Forms.Label label_TwentyFourLowByte;
        private System.Windows.Forms.TextBox textBox_TwentyFourGreenLowReg;
        private System.Windows.Forms.Label label_TwentyFourHightByte;
        private System.Windows.Forms.TextBox textBox_TwentyFourRedHighReg;
        private System.Windows.Forms.Label label_TwentyFourBlue;
        private System.Windows.Forms.TextBox textBox_TwentyFourRedLowReg;
        private System.Windows.Forms.Label label_TwentyFourGreen;
        private System.Windows.Forms.Label label_TwentyFourRed;
        private System.Windows.Forms.TextBox textBox_TwentyFourBlueHighReg;
        /// <summary>
        /// Thirty-eighth register block; from here to the forty-sixth, blocks from the twenties,
        /// thirties and forties are interleaved with no numeric pattern, so finding one block means
        /// searching by its name word.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtyEightReg;
        private System.Windows.Forms.TextBox textBox_ThirtyEightGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtyEightBlueLowReg;
        private System.Windows.Forms.Label label_ThirtyEightLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtyEightGreenLowReg;
        private System.Windows.Forms.Label label_ThirtyEightHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtyEightRedHighReg;
        private System.Windows.Forms.Label label_ThirtyEightBlue;
        private System.Windows.Forms.TextBox textBox_ThirtyEightRedLowReg;
        private System.Windows.Forms.Label label_ThirtyEightGreen;
        private System.Windows.Forms.Label label_ThirtyEightRed;
        private System.Windows.Forms.TextBox textBox_ThirtyEightBlueHighReg;
        /// <summary>
        /// Thirtieth register block, declared after the thirty-eighth.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtyReg;
        private System.Windows.Forms.TextBox textBox_ThirtyGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtyBlueLowReg;
        private System.Windows.Forms.Label label_ThirtyLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtyGreenLowReg;
        private System.Windows.Forms.Label label_ThirtyHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtyRedHighReg;
        private System.Windows.Forms.Label label_ThirtyBlue;
        private System.Windows.Forms.TextBox textBox_ThirtyRedLowReg;
        private System.Windows.Forms.Label label_ThirtyGreen;
        private System.Windows.Forms.Label label_ThirtyRed;
        private System.Windows.Forms.TextBox textBox_ThirtyBlueHighReg;
        /// <summary>
        /// Thirty-sixth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtySixReg;
        private System.Windows.Forms.TextBox textBox_ThirtySixGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtySixBlueLowReg;
        private System.Windows.Forms.Label label_ThirtySixLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtySixGreenLowReg;
        private System.Windows.Forms.Label label_ThirtySixHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtySixRedHighReg;
        private System.Windows.Forms.Label label_ThirtySixBlue;
        private System.Windows.Forms.TextBox textBox_ThirtySixRedLowReg;
        private System.Windows.Forms.Label label_ThirtySixGreen;
        private System.Windows.Forms.Label label_ThirtySixRed;
        private System.Windows.Forms.TextBox textBox_ThirtySixBlueHighReg;
        /// <summary>
        /// Twenty-eighth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentyEightReg;
        private System.Windows.Forms.TextBox textBox_TwentyEightGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentyEightBlueLowReg;
        private System.Windows.Forms.Label label_TwentyEightLowByte;
        private System.Windows.Forms.TextBox textBox_TwentyEightGreenLowReg;
        private System.Windows.Forms.Label label_TwentyEightHightByte;
        private System.Windows.Forms.TextBox textBox_TwentyEightRedHighReg;
        private System.Windows.Forms.Label label_TwentyEightBlue;
        private System.Windows.Forms.TextBox textBox_TwentyEightRedLowReg;
        private System.Windows.Forms.Label label_TwentyEightGreen;
        private System.Windows.Forms.Label label_TwentyEightRed;
        private System.Windows.Forms.TextBox textBox_TwentyEightBlueHighReg;
        /// <summary>
        /// Forty-fourth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FortyFourReg;
        private System.Windows.Forms.TextBox textBox_FortyFourGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FortyFourBlueLowReg;
        private System.Windows.Forms.Label label_FortyFourLowByte;
        private System.Windows.Forms.TextBox textBox_FortyFourGreenLowReg;
        private System.Windows.Forms.Label label_FortyFourHightByte;
        private System.Windows.Forms.TextBox textBox_FortyFourRedHighReg;
        private System.Windows.Forms.Label label_FortyFourBlue;
        private System.Windows.Forms.TextBox textBox_FortyFourRedLowReg;
        private System.Windows.Forms.Label label_FortyFourGreen;
        private System.Windows.Forms.Label label_FortyFourRed;
        private System.Windows.Forms.TextBox textBox_FortyFourBlueHighReg;
        /// <summary>
        /// Forty-second register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FortyTwoReg;
        private System.Windows.Forms.TextBox textBox_FortyTwoGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FortyTwoBlueLowReg;
        private System.Windows.Forms.Label label_FortyTwoLowByte;
        private System.Windows.Forms.TextBox textBox_FortyTwoGreenLowReg;
        private System.Windows.Forms.Label label_FortyTwoHightByte;
        private System.Windows.Forms.TextBox textBox_FortyTwoRedHighReg;
        private System.Windows.Forms.Label label_FortyTwoBlue;
        private System.Windows.Forms.TextBox textBox_FortyTwoRedLowReg;
        private System.Windows.Forms.Label label_FortyTwoGreen;
        private System.Windows.Forms.Label label_FortyTwoRed;
        private System.Windows.Forms.TextBox textBox_FortyTwoBlueHighReg;
        /// <summary>
        /// Fortieth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FortyReg;
        private System.Windows.Forms.TextBox textBox_FortyGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FortyBlueLowReg;
        private System.Windows.Forms.Label label_FortyLowByte;
        private System.Windows.Forms.TextBox textBox_FortyGreenLowReg;
        private System.Windows.Forms.Label label_FortyHightByte;
        private System.Windows.Forms.TextBox textBox_FortyRedHighReg;
        private System.Windows.Forms.Label label_FortyBlue;
        private System.Windows.Forms.TextBox textBox_FortyRedLowReg;
        private System.Windows.Forms.Label label_FortyGreen;
        private System.Windows.Forms.Label label_FortyRed;
        private System.Windows.Forms.TextBox textBox_FortyBlueHighReg;
        /// <summary>
        /// Forty-fifth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FortyFiveReg;
        private System.Windows.Forms.TextBox textBox_FortyFiveGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FortyFiveBlueLowReg;
        private System.Windows.Forms.Label label_FortyFiveLowByte;
        private System.Windows.Forms.TextBox textBox_FortyFiveGreenLowReg;
        private System.Windows.Forms.Label label_FortyFiveHightByte;
        private System.Windows.Forms.TextBox textBox_FortyFiveRedHighReg;
        private System.Windows.Forms.Label label_FortyFiveBlue;
        private System.Windows.Forms.TextBox textBox_FortyFiveRedLowReg;
        private System.Windows.Forms.Label label_FortyFiveGreen;
        private System.Windows.Forms.Label label_FortyFiveRed;
        private System.Windows.Forms.TextBox textBox_FortyFiveBlueHighReg;
        /// <summary>
        /// Forty-third register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FortyThreeReg;
        private System.Windows.Forms.TextBox textBox_FortyThreeGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FortyThreeBlueLowReg;
        private System.Windows.Forms.Label label_FortyThreeLowByte;
        private System.Windows.Forms.TextBox textBox_FortyThreeGreenLowReg;
        private System.Windows.Forms.Label label_FortyThreeHightByte;
        private System.Windows.Forms.TextBox textBox_FortyThreeRedHighReg;
        private System.Windows.Forms.Label label_FortyThreeBlue;
        private System.Windows.Forms.TextBox textBox_FortyThreeRedLowReg;
        private System.Windows.Forms.Label label_FortyThreeGreen;
        private System.Windows.Forms.Label label_FortyThreeRed;
        private System.Windows.Forms.TextBox textBox_FortyThreeBlueHighReg;
        /// <summary>
        /// Thirty-second register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtyTwoReg;
        private System.Windows.Forms.TextBox textBox_ThirtyTwoGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtyTwoBlueLowReg;
        private System.Windows.Forms.Label label_ThirtyTwoLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtyTwoGreenLowReg;
        private System.Windows.Forms.Label label_ThirtyTwoHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtyTwoRedHighReg;
        private System.Windows.Forms.Label label_ThirtyTwoBlue;
        private System.Windows.Forms.TextBox textBox_ThirtyTwoRedLowReg;
        private System.Windows.Forms.Label label_ThirtyTwoGreen;
        private System.Windows.Forms.Label label_ThirtyTwoRed;
        private System.Windows.Forms.TextBox textBox_ThirtyTwoBlueHighReg;
        /// <summary>
        /// Forty-first register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FortyOneReg;
        private System.Windows.Forms.TextBox textBox_FortyOneGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FortyOneBlueLowReg;
        private System.Windows.Forms.Label label_FortyOneLowByte;
        private System.Windows.Forms.TextBox textBox_FortyOneGreenLowReg;
        private System.Windows.Forms.Label label_FortyOneHightByte;
        private System.Windows.Forms.TextBox textBox_FortyOneRedHighReg;
        private System.Windows.Forms.Label label_FortyOneBlue;
        private System.Windows.Forms.TextBox textBox_FortyOneRedLowReg;
        private System.Windows.Forms.Label label_FortyOneGreen;
        private System.Windows.Forms.Label label_FortyOneRed;
        private System.Windows.Forms.TextBox textBox_FortyOneBlueHighReg;
        /// <summary>
        /// Thirty-ninth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtyNineReg;
        private System.Windows.Forms.TextBox textBox_ThirtyNineGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtyNineBlueLowReg;
        private System.Windows.Forms.Label label_ThirtyNineLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtyNineGreenLowReg;
        private System.Windows.Forms.Label label_ThirtyNineHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtyNineRedHighReg;
        private System.Windows.Forms.Label label_ThirtyNineBlue;
        private System.Windows.Forms.TextBox textBox_ThirtyNineRedLowReg;
        private System.Windows.Forms.Label label_ThirtyNineGreen;
        private System.Windows.Forms.Label label_ThirtyNineRed;
        private System.Windows.Forms.TextBox textBox_ThirtyNineBlueHighReg;
        /// <summary>
        /// Thirty-first register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtyOneReg;
        private System.Windows.Forms.TextBox textBox_ThirtyOneGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtyOneBlueLowReg;
        private System.Windows.Forms.Label label_ThirtyOneLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtyOneGreenLowReg;
        private System.Windows.Forms.Label label_ThirtyOneHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtyOneRedHighReg;
        private System.Windows.Forms.Label label_ThirtyOneBlue;
        private System.Windows.Forms.TextBox textBox_ThirtyOneRedLowReg;
        private System.Windows.Forms.Label label_ThirtyOneGreen;
        private System.Windows.Forms.Label label_ThirtyOneRed;
        private System.Windows.Forms.TextBox textBox_ThirtyOneBlueHighReg;
        /// <summary>
        /// Thirty-seventh register block. Its blue high-byte box is declared as
        /// textBox_ThirtySevensBlueHighReg, with an s after the name word, while the other five
        /// boxes and the labels use ThirtySeven, so both forms are needed to reach all six boxes.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtySevenReg;
        private System.Windows.Forms.TextBox textBox_ThirtySevenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtySevenBlueLowReg;
        private System.Windows.Forms.Label label_ThirtySevenLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtySevenGreenLowReg;
        private System.Windows.Forms.Label label_ThirtySevenHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtySevenRedHighReg;
        private System.Windows.Forms.Label label_ThirtySevenBlue;
        private System.Windows.Forms.TextBox textBox_ThirtySevenRedLowReg;
        private System.Windows.Forms.Label label_ThirtySevenGreen;
        private System.Windows.Forms.Label label_ThirtySevenRed;
        private System.Windows.Forms.TextBox textBox_ThirtySevensBlueHighReg;
        /// <summary>
        /// Twenty-ninth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentyNineReg;
        private System.Windows.Forms.TextBox textBox_TwentyNineGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentyNineBlueLowReg;
        private System.Windows.Forms.Label label_TwentyNineLowByte;
        private System.Windows.Forms.TextBox textBox_TwentyNineGreenLowReg;
        private System.Windows.Forms.Label label_TwentyNineHightByte;
        private System.Windows.Forms.TextBox textBox_TwentyNineRedHighReg;
        private System.Windows.Forms.Label label_TwentyNineBlue;
        private System.Windows.Forms.TextBox textBox_TwentyNineRedLowReg;
        private System.Windows.Forms.Label label_TwentyNineGreen;
        private System.Windows.Forms.Label label_TwentyNineRed;
        private System.Windows.Forms.TextBox textBox_TwentyNineBlueHighReg;
        /// <summary>
        /// Thirty-fifth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtyFiveReg;
        private System.Windows.Forms.TextBox textBox_ThirtyFiveGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtyFiveBlueLowReg;
        private System.Windows.Forms.Label label_ThirtyFiveLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtyFiveGreenLowReg;
        private System.Windows.Forms.Label label_ThirtyFiveHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtyFiveRedHighReg;
        private System.Windows.Forms.Label label_ThirtyFiveBlue;
        private System.Windows.Forms.TextBox textBox_ThirtyFiveRedLowReg;
        private System.Windows.Forms.Label label_ThirtyFiveGreen;
        private System.Windows.Forms.Label label_ThirtyFiveRed;
        private System.Windows.Forms.TextBox textBox_ThirtyFiveBlueHighReg;
        /// <summary>
        /// Twenty-seventh register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentySevenReg;
        private System.Windows.Forms.TextBox textBox_TwentySevenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentySevenBlueLowReg;
        private System.Windows.Forms.Label label_TwentySevenLowByte;
        private System.Windows.Forms.TextBox textBox_TwentySevenGreenLowReg;
        private System.Windows.Forms.Label label_TwentySevenHightByte;
        private System.Windows.Forms.TextBox textBox_TwentySevenRedHighReg;
        private System.Windows.Forms.Label label_TwentySevenBlue;
        private System.Windows.Forms.TextBox textBox_TwentySevenRedLowReg;
        private System.Windows.Forms.Label label_TwentySevenGreen;
        private System.Windows.Forms.Label label_TwentySevenRed;
        private System.Windows.Forms.TextBox textBox_TwentySevenBlueHighReg;
        /// <summary>
        /// Thirty-fourth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtyFourReg;
        private System.Windows.Forms.TextBox textBox_ThirtyFourGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtyFourBlueLowReg;
        private System.Windows.Forms.Label label_ThirtyFourLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtyFourGreenLowReg;
        private System.Windows.Forms.Label label_ThirtyFourHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtyFourRedHighReg;
        private System.Windows.Forms.Label label_ThirtyFourBlue;
        private System.Windows.Forms.TextBox textBox_ThirtyFourRedLowReg;
        private System.Windows.Forms.Label label_ThirtyFourGreen;
        private System.Windows.Forms.Label label_ThirtyFourRed;
        private System.Windows.Forms.TextBox textBox_ThirtyFourBlueHighReg;
        /// <summary>
        /// Twenty-sixth register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentySixReg;
        private System.Windows.Forms.TextBox textBox_TwentySixGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentySixBlueLowReg;
        private System.Windows.Forms.Label label_TwentySixLowByte;
        private System.Windows.Forms.TextBox textBox_TwentySixGreenLowReg;
        private System.Windows.Forms.Label label_TwentySixHightByte;
        private System.Windows.Forms.TextBox textBox_TwentySixRedHighReg;
        private System.Windows.Forms.Label label_TwentySixBlue;
        private System.Windows.Forms.TextBox textBox_TwentySixRedLowReg;
        private System.Windows.Forms.Label label_TwentySixGreen;
        private System.Windows.Forms.Label label_TwentySixRed;
        private System.Windows.Forms.TextBox textBox_TwentySixBlueHighReg;
        /// <summary>
        /// Thirty-third register block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ThirtyThreeReg;
        private System.Windows.Forms.TextBox textBox_ThirtyThreeGreenHighReg;
        private System.Windows.Forms.TextBox textBox_ThirtyThreeBlueLowReg;
        private System.Windows.Forms.Label label_ThirtyThreeLowByte;
        private System.Windows.Forms.TextBox textBox_ThirtyThreeGreenLowReg;
        private System.Windows.Forms.Label label_ThirtyThreeHightByte;
        private System.Windows.Forms.TextBox textBox_ThirtyThreeRedHighReg;
        private System.Windows.Forms.Label label_ThirtyThreeBlue;
        private System.Windows.Forms.TextBox textBox_ThirtyThreeRedLowReg;
        private System.Windows.Forms.Label label_ThirtyThreeGreen;
        private System.Windows.Forms.Label label_ThirtyThreeRed;
        private System.Windows.Forms.TextBox textBox_ThirtyThreeBlueHighReg;
        /// <summary>
        /// Twenty-fifth register block, the last before the expert button and the forty-sixth
        /// block.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_TwentyFiveReg;
        private System.Windows.Forms.TextBox textBox_TwentyFiveGreenHighReg;
        private System.Windows.Forms.TextBox textBox_TwentyFiveBlueLowReg;
        private System.Windows.Forms.Label label_TwentyFiveLowByte;
        private System.Windows.Forms.TextBox textBox_TwentyFiveGreenLowReg;
        private System.Windows.Forms.Label label_TwentyFiveHightByte;
        private System.Windows.Forms.TextBox textBox_TwentyFiveRedHighReg;
        private System.Windows.Forms.Label label_TwentyFiveBlue;
        private System.Windows.Forms.TextBox textBox_TwentyFiveRedLowReg;
        private System.Windows.Forms.Label label_TwentyFiveGreen;
        private System.Windows.Forms.Label label_TwentyFiveRed;
        private System.Windows.Forms.TextBox textBox_TwentyFiveBlueHighReg;
        /// <summary>
        /// Button of the Nova.Control CrystalButton type, declared between the twenty-fifth and
        /// forty-sixth register blocks; that place in the field list has no effect on where it
        /// appears on screen.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_expert;
        /// <summary>
        /// Forty-sixth register block, the last one before the per-color tuning controls; the
        /// forty-seventh block is declared further down among the DCLK and display-mode fields.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FortySixReg;
        private System.Windows.Forms.TextBox textBox_FortySixGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FortySixBlueLowReg;
        private System.Windows.Forms.Label label_FortySixLowByte;
        private System.Windows.Forms.TextBox textBox_FortySixGreenLowReg;
        private System.Windows.Forms.Label label_FortySixHightByte;
        private System.Windows.Forms.TextBox textBox_FortySixRedHighReg;
        private System.Windows.Forms.Label label_FortySixBlue;
        private System.Windows.Forms.TextBox textBox_FortySixRedLowReg;
        private System.Windows.Forms.Label label_FortySixGreen;
        private System.Windows.Forms.Label label_FortySixRed;
        private System.Windows.Forms.TextBox textBox_FortySixBlueHighReg;
        /// <summary>
        /// Caption label matched by name to the three ShadowEliminationLevel numeric boxes; the
        /// trailing 1 belongs to the field name, and no other field shares the name without it.
        /// </summary>
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.Label label_TheFirstSweepDarkCompensation;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTime;
        private System.Windows.Forms.Label label_LowAshColorCompensation;
        private System.Windows.Forms.Label label_CouplingToAdjust;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        /// <summary>
        /// Column captions for red, green and blue; the per-color fields that follow carry R, G or
        /// B right after their type prefix, in the same three-way split as these captions.
        /// </summary>
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_BlueReg;
        /// <summary>
        /// NumericUpDown keeps a decimal Value clamped to Minimum and Maximum, 0 and 100 unless set
        /// otherwise; assigning Value outside that range from code throws
        /// ArgumentOutOfRangeException, so a value taken from elsewhere has to be range-checked
        /// before it is shown here.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        /// <summary>
        /// Shadow elimination time triplet, one box per color; with DecimalPlaces at its default of
        /// 0 the box shows whole numbers, but Value is still a decimal and needs a cast to reach an
        /// integer field.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationTime;
        /// <summary>
        /// Single numeric box with no R, G or B variant, unlike the triplets around it, so it holds
        /// one value rather than one per color.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformity;
        /// <summary>
        /// Per-color first-sweep dark compensation values; each has a matching FineTuning check box
        /// of the same color declared further down.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstSweepDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstSweepDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstSweepDarkCompensation;
        /// <summary>
        /// Per-color first-line dark compensation time values, one NumericUpDown for each of red,
        /// green and blue.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineSlantsDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineSlantsDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineSlantsDarkCompensationTime;
        /// <summary>
        /// Per-color low-ash color compensation values, the third color triplet after shadow
        /// elimination and first-sweep compensation.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCompensation;
        /// <summary>
        /// Per-color coupling adjustment values; each color also has an EnableCouplingToAdjust
        /// check box declared further down.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingToAdjust;
        /// <summary>
        /// Per-color cross-coupling adjustment values; no separate enable check box with this name
        /// exists among the fields.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossCouplingToAdjust;
        /// <summary>
        /// Fine-tuning check boxes for the first-sweep dark compensation, one per color. Checked is
        /// a plain bool unless ThreeState is turned on, and CheckedChanged fires when code assigns
        /// it as well as on a click.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_RFineTuningTheFirstSweepDarkCompensation;
        private System.Windows.Forms.CheckBox checkBox_GFineTuningTheFirstSweepDarkCompensation;
        private System.Windows.Forms.CheckBox checkBox_BFineTuningTheFirstSweepDarkCompensation;
        /// <summary>
        /// Single check box for the coupling enhanced mode, shared by all three colors rather than
        /// split per color like its neighbours.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_CouplingEnhancedMode;
        /// <summary>
        /// Per-color enable check boxes matching the three CouplingToAdjust numeric boxes by name.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_REnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingToAdjust;
        /// <summary>
        /// Group box holding the gain controls; its Enabled setting reaches every child, so the
        /// scroll bars, float text boxes and buttons inside can be locked together.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_Gain;
        /// <summary>
        /// Check box named for synchronous gain; like every CheckBox here its CheckedChanged event
        /// fires for code assignments too.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        /// <summary>
        /// Button for the default current; a button click event is raised only by user action or
        /// PerformClick, not by changing other control values.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        /// <summary>
        /// Unit captions for the blue, green and red gain values, declared in B, G, R order.
        /// </summary>
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        /// <summary>
        /// Gain text boxes of the Nova.Control FloatNumberTextbox type, one per color, declared
        /// blue first; they share the Blue, Green and Red words with the gain labels and scroll
        /// bars.
        /// </summary>
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        /// <summary>
        /// Row captions for the three gain values, again in B, G, R order.
        /// </summary>
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        /// <summary>
        /// HScrollBar lets the user reach only Maximum − LargeChange + 1; with Maximum 100 and
        /// LargeChange 10 the thumb stops at 91, while code may set Value up to 100. Scroll fires
        /// only for mouse or keyboard moves, whereas ValueChanged also fires when code sets Value.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        /// <summary>
        /// Button named for energy saving, paired by name with the energy-saving mode combo box.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_EnergySaving;
        /// <summary>
        /// Button named for removing bad points, paired by name with the enable check box below it.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        /// <summary>
        /// Energy-saving mode choice; SelectedIndex is -1 while nothing is selected, so code
        /// reading it must handle that case before indexing a list.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_EnergySavingMode;
        /// <summary>
        /// Default, save and load configuration buttons; they carry only click events, so any order
        /// between loading and saving is enforced by the handlers, not the controls.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_TheDefaultConfiguration;
        private Nova.Control.CrystalButton crystalButton_SaveTheConfiguration;
        private Nova.Control.CrystalButton crystalButton_LoadTheConfiguration;
        /// <summary>
        /// Button named crystalButton_SewndData, the one action button of the set whose name refers
        /// to data rather than configuration.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SewndData;
        /// <summary>
        /// Caption label for the per-color EnableCouplingToAdjust check boxes.
        /// </summary>
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        /// <summary>
        /// Single numeric box for line gray scale, bounded like the other NumericUpDown fields by
        /// its Minimum and Maximum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LineGrayScale;
        private System.Windows.Forms.Label label_LineGrayScale;
        /// <summary>
        /// Text boxes holding DCLK counts per scan: one unprefixed, one with suffix 1, and G and B
        /// variants; there is no R-prefixed box among them, and all four hold text that needs
        /// converting before use as a number.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_DclkNumPerScan;
        private System.Windows.Forms.Label label_DclkNum;
        private System.Windows.Forms.TextBox textBox_DclkNumPerScan1;
        private System.Windows.Forms.TextBox textBox_GDclkNumPerScan;
        private System.Windows.Forms.TextBox textBox_BDclkNumPerScan;
        /// <summary>
        /// Forty-seventh and last register block, declared apart from the others among the DCLK and
        /// display-mode fields but built with the same six value boxes and five labels.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FortySevenReg;
        private System.Windows.Forms.TextBox textBox_FortySevenGreenHighReg;
        private System.Windows.Forms.TextBox textBox_FortySevenBlueLowReg;
        private System.Windows.Forms.Label label_FortySevenLowByte;
        private System.Windows.Forms.TextBox textBox_FortySevenGreenLowReg;
        private System.Windows.Forms.Label label_FortySevenHightByte;
        private System.Windows.Forms.TextBox textBox_FortySevenRedHighReg;
        private System.Windows.Forms.Label label_FortySevenBlue;
        private System.Windows.Forms.TextBox textBox_FortySevenRedLowReg;
        private System.Windows.Forms.Label label_FortySevenGreen;
        private System.Windows.Forms.Label label_FortySevenRed;
        private System.Windows.Forms.TextBox textBox_FortySevenBlueHighReg;
        /// <summary>
        /// Caption for the display mode; the name DisplayMode is shared by a ComboBox and a TextBox
        /// declared nearby.
        /// </summary>
        private System.Windows.Forms.Label label_DisplayMode;
        /// <summary>
        /// Display mode choice; SelectedIndexChanged fires when code sets SelectedIndex as well as
        /// when the user picks an item.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_DisplayMode;
        /// <summary>
        /// Caption matched by name to the refresh cluster count numeric box.
        /// </summary>
        private System.Windows.Forms.Label label_RefreshTheNumberOfClusters;
        /// <summary>
        /// Caption matched by name to the DCLK allowance text box.
        /// </summary>
        private System.Windows.Forms.Label label_DclkAllowance;
        /// <summary>
        /// DCLK allowance stored as text; an empty box reads as an empty string and has to be
        /// handled before converting it to a number.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_DclkAllowance;
        /// <summary>
        /// Numeric box for the refresh cluster count, whose Value is a decimal limited to its
        /// Minimum and Maximum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RefreshTheNumberOfClusters;
        /// <summary>
        /// Text box sharing the DisplayMode name with the combo box above; it holds free text,
        /// while the combo box holds an item selection.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_DisplayMode;
        /// <summary>
        /// Second Panel of the control, a plain container whose Visible and Enabled settings reach
        /// all of its children.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Despite its numTextBox prefix this field is a ComboBox, so its value comes from Text,
        /// SelectedItem or SelectedIndex rather than a numeric property.
        /// </summary>
        private System.Windows.Forms.ComboBox numTextBox_GrayScale;
        /// <summary>
        /// TextBox counterpart of the gray scale combo box, with the suffix 1; it holds text only.
        /// </summary>
        private System.Windows.Forms.TextBox numTextBox_GrayScale1;
        /// <summary>
        /// Caption for the gray scale controls.
        /// </summary>
        private System.Windows.Forms.Label label_GrayScale;
        /// <summary>
        /// Caption named for the line gray scale limit, separate from the line gray scale caption
        /// declared earlier.
        /// </summary>
        private System.Windows.Forms.Label label_LineGrayScaleLimit;
        /// <summary>
        /// Per-color slowly-open choices of the Nova.Control ComboBoxWithTooltip type, declared in
        /// G, B, R order.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_GSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_BSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_RSlowlyOpen;
        /// <summary>
        /// Per-color knee voltage choices of the same ComboBoxWithTooltip type, again declared
        /// green, blue, red.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_GKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_RKneeVoltage;
        /// <summary>
        /// Caption for the three knee voltage combo boxes.
        /// </summary>
        private System.Windows.Forms.Label label_KneeVoltage;
        /// <summary>
        /// Caption for the three slowly-open combo boxes, the last field of the class in this
        /// declaration list.
        /// </summary>
        private System.Windows.Forms.Label label_SlowlyOpen;
    }
}
