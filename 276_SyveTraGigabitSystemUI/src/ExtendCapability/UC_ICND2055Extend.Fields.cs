using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.Message.Client;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICND2055Extend : UserControl
    {
        /// <summary>
        /// Native export from IcnGamma.dll. Cdecl must match the native build: a wrong calling
        /// convention unbalances the stack after the call returns.
        /// </summary>
        [DllImport("IcnGamma.dll", EntryPoint = "GammaV2", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private unsafe static extern int GammaV2(int* GammaOutput, int nGroupNumber, int nWidthTotal);

        /// <summary>
        /// Lookup from chip type to that chip's built-in attributes. TryGetValue avoids a
        /// KeyNotFoundException when a ChipType has no entry.
        /// </summary>
        private Dictionary<ChipType, Common.ChipInfo> _chipBuildInAttributeDict;

        /// <summary>
        /// Chip information for the chip currently shown in the panel.
        /// </summary>
        private CurChipInfo _curDisplayChipInfo;

        /// <summary>
        /// Dirty flag for the register text boxes.
        /// </summary>
        private bool _textValueIsChanged;

        /// <summary>
        /// Sender and scan board properties hold the target hardware context that edited values are
        /// applied to.
        /// </summary>
        private SenderProperty _senderProperty;

        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// Proxy to the LCT server. Any call through it can fail or block, so keep such calls out
        /// of tight UI loops.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// Starts as an empty string rather than null, so string comparisons and concatenation need
        /// no null check.
        /// </summary>
        private string _selectedPortName = "";

        /// <summary>
        /// Untyped Hashtable: every value read from it must be cast, and a missing key returns null
        /// instead of throwing.
        /// </summary>
        private Hashtable _hsTable;

        /// <summary>
        /// Per-colour gain update flags, one each for red, green and blue. Keep all three in step
        /// when adding a channel.
        /// </summary>
        private bool isUpadteRGain;

        private bool isUpadteGGain;

        private bool isUpadteBGain;

        /// <summary>
        /// Initialisation-in-progress flag. Change handlers can check it to tell programmatic
        /// loading apart from user edits.
        /// </summary>
        private bool _isInitalPar;

        /// <summary>
        /// Gain values staged for sending to the hardware.
        /// </summary>
        private GainInfo _sendGainInfo;

        /// <summary>
        /// Designer component container. Components added to it are disposed together with the
        /// control.
        /// </summary>
#if UC_ICND2055EXTEND_COPY // repeats members that UC_ICND2055Extend.cs holds fuller
        private IContainer components;

        /// <summary>
        /// Expert panel. It holds the raw per-register text boxes below and is separate from the
        /// gain and feature controls.
        /// </summary>
        private Panel panel_expert;
#endif

        /// <summary>
        /// Click state kept between event handlers.
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// Each register group box holds six text boxes: a low byte and a high byte for red, green
        /// and blue. Groups are named by register number in words.
        /// </summary>
#if UC_ICND2055EXTEND_COPY // repeats members that UC_ICND2055Extend.cs holds fuller
        private GroupBox groupBox_FirstReg;

        private TextBox textBox_FirstGreenHighReg;

        private TextBox textBox_FirstBlueLowReg;

        private Label label_FirstLowByte;

        private TextBox textBox_FirstGreenLowReg;

        private Label label_FirstHightByte;

        private TextBox textBox_FirstRedHighReg;

        private Label label_FirstBlue;

        private TextBox textBox_FirstRedLowReg;

        private Label label_FirstGreen;

        private Label label_FirstRed;

        private TextBox textBox_FirstBlueHighReg;

        private GroupBox groupBox_SecondReg;

        private TextBox textBox_SecondGreenHighReg;

        private TextBox textBox_SecondBlueLowReg;

        private Label label_SecondLowByte;

        private TextBox textBox_SecondGreenLowReg;

        private Label label_SecondHightByte;

        private TextBox textBox_SecondRedHighReg;

        private Label label_SecondBlue;

        private TextBox textBox_SecondRedLowReg;

        private Label label_SecondGreen;

        private Label label_SecondRed;

        private TextBox textBox_SecondBlueHighReg;

        private GroupBox groupBox_TwelveReg;

        private TextBox textBox_TwelveGreenHighReg;

        private TextBox textBox_TwelveBlueLowReg;

        private Label label_TwelveLowByte;

        private TextBox textBox_TwelveGreenLowReg;

        private Label label_TwelveHightByte;

        private TextBox textBox_TwelveRedHighReg;

        private Label label_TwelveBlue;

        private TextBox textBox_TwelveRedLowReg;

        private Label label_TwelveGreen;

        private Label label_TwelveRed;

        private TextBox textBox_TwelveBlueHighReg;

        private GroupBox groupBox_ElevenReg;

        private TextBox textBox_ElevenGreenHighReg;

        private TextBox textBox_ElevenBlueLowReg;

        private Label label_ElevenLowByte;

        private TextBox textBox_ElevenGreenLowReg;

        private Label label_ElevenHightByte;

        private TextBox textBox_ElevenRedHighReg;

        private Label label_ElevenBlue;

        private TextBox textBox_ElevenRedLowReg;

        private Label label_ElevenGreen;

        private Label label_ElevenRed;

        private TextBox textBox_ElevenBlueHighReg;

        private GroupBox groupBox_TenReg;

        private TextBox textBox_TenGreenHighReg;

        private TextBox textBox_TenBlueLowReg;

        private Label label_TenLowByte;

        private TextBox textBox_TenGreenLowReg;

        private Label label_TenHightByte;

        private TextBox textBox_TenRedHighReg;

        private Label label_TenBlue;

        private TextBox textBox_TenRedLowReg;

        private Label label_TenGreen;

        private Label label_TenRed;

        /// <summary>
        /// Named "Teen" while its siblings in the Ten group use "Ten". Search for this exact name
        /// when wiring the Ten group's blue high byte.
        /// </summary>
        private TextBox textBox_TeenBlueHighReg;

        private GroupBox groupBox_NineReg;

        private TextBox textBox_NineGreenHighReg;

        private TextBox textBox_NineBlueLowReg;

        private Label label_NineLowByte;

        private TextBox textBox_NineGreenLowReg;

        private Label label_NineHightByte;

        private TextBox textBox_NineRedHighReg;

        private Label label_NineBlue;

        private TextBox textBox_NineRedLowReg;

        private Label label_NineGreen;

        private Label label_NineRed;

        private TextBox textBox_NineBlueHighReg;

        private GroupBox groupBox_EightReg;

        private TextBox textBox_EightGreenHighReg;

        private TextBox textBox_EightBlueLowReg;

        private Label label_EightLowByte;

        private TextBox textBox_EightGreenLowReg;

        private Label label_EightHightByte;

        private TextBox textBox_EightRedHighReg;

        private Label label_EightBlue;

        private TextBox textBox_EightRedLowReg;

        private Label label_EightGreen;

        private Label label_EightRed;

        private TextBox textBox_EightBlueHighReg;

        private GroupBox groupBox_SevenReg;

        private TextBox textBox_SevenGreenHighReg;

        private TextBox textBox_SevenBlueLowReg;

        private Label label_SevenLowByte;

        private TextBox textBox_SevenGreenLowReg;

        private Label label_SevenHightByte;

        private TextBox textBox_SevenRedHighReg;

        private Label label_SevenBlue;

        private TextBox textBox_SevenRedLowReg;

        private Label label_SevenGreen;

        private Label label_SevenRed;

        private TextBox textBox_SevenBlueHighReg;

        private GroupBox groupBox_SixReg;

        private TextBox textBox_SixGreenHighReg;

        private TextBox textBox_SixBlueLowReg;

        private Label label_SixLowByte;

        private TextBox textBox_SixGreenLowReg;

        private Label label_SixHightByte;

        private TextBox textBox_SixRedHighReg;

        private Label label_SixBlue;

        private TextBox textBox_SixRedLowReg;

        private Label label_SixGreen;

        private Label label_SixRed;

        private TextBox textBox_SixBlueHighReg;

        private GroupBox groupBox_FiveReg;

        private TextBox textBox_FiveGreenHighReg;

        private TextBox textBox_FiveBlueLowReg;

        private Label label_FiveLowByte;

        private TextBox textBox_FiveGreenLowReg;

        private Label label_FiveHightByte;

        private TextBox textBox_FiveRedHighReg;

        private Label label_FiveBlue;

        private TextBox textBox_FiveRedLowReg;

        private Label label_FiveGreen;

        private Label label_FiveRed;

        private TextBox textBox_FiveBlueHighReg;

        private GroupBox groupBox_FourReg;

        private TextBox textBox_FourGreenHighReg;

        private TextBox textBox_FourBlueLowReg;

        private Label label_FourLowByte;

        private TextBox textBox_FourGreenLowReg;

        private Label label_FourHightByte;

        private TextBox textBox_FourRedHighReg;

        private Label label_FourBlue;

        private TextBox textBox_FourRedLowReg;

        private Label label_FourGreen;

        private Label label_FourRed;

        private TextBox textBox_FourBlueHighReg;

        private GroupBox groupBox_ThreeReg;

        private TextBox textBox_ThreeGreenHighReg;

        private TextBox textBox_ThreeBlueLowReg;

        private Label label_ThreeLowByte;

        private TextBox textBox_ThreeGreenLowReg;

        private Label label_ThreeHightByte;

        private TextBox textBox_ThreeRedHighReg;

        private Label label_ThreeBlue;

        private TextBox textBox_ThreeRedLowReg;

        private Label label_ThreeGreen;

        private Label label_ThreeRed;

        private TextBox textBox_ThreeBlueHighReg;

        private GroupBox groupBox_TwentyReg;

        private TextBox textBox_TwentyGreenHighReg;

        private TextBox textBox_TwentyBlueLowReg;

        private Label label_TwentyLowByte;

        private TextBox textBox_TwentyGreenLowReg;

        private Label label_TwentyHightByte;

        private TextBox textBox_TwentyRedHighReg;

        private Label label_TwentyBlue;

        private TextBox textBox_TwentyRedLowReg;

        private Label label_TwentyGreen;

        private Label label_TwentyRed;

        private TextBox textBox_TwentyBlueHighReg;

        private GroupBox groupBox_NineteenReg;

        private TextBox textBox_NineteenGreenHighReg;

        private TextBox textBox_NineteenBlueLowReg;

        private Label label_NineteenLowByte;

        private TextBox textBox_NineteenGreenLowReg;

        private Label label_NineteenHightByte;

        private TextBox textBox_NineteenRedHighReg;

        private Label label_NineteenBlue;

        private TextBox textBox_NineteenRedLowReg;

        private Label label_NineteenGreen;

        private Label label_NineteenRed;

        private TextBox textBox_NineteenBlueHighReg;

        private GroupBox groupBox_EighteenReg;

        private TextBox textBox_EighteenGreenHighReg;

        private TextBox textBox_EighteenBlueLowReg;

        private Label label_EighteenLowByte;

        private TextBox textBox_EighteenGreenLowReg;

        private Label label_EighteenHightByte;

        private TextBox textBox_EighteenRedHighReg;

        private Label label_EighteenBlue;

        private TextBox textBox_EighteenRedLowReg;

        private Label label_EighteenGreen;

        private Label label_EighteenRed;

        private TextBox textBox_EighteenBlueHighReg;

        /// <summary>
        /// "Seveteen" is the spelling used for every control in this group, so lookups by name must
        /// use it.
        /// </summary>
        private GroupBox groupBox_SeveteenReg;

        private TextBox textBox_SeveteenGreenHighReg;

        private TextBox textBox_SeveteenBlueLowReg;

        private Label label_SeveteenLowByte;

        private TextBox textBox_SeveteenGreenLowReg;

        private Label label_SeveteenHightByte;

        private TextBox textBox_SeveteenRedHighReg;

        private Label label_SeveteenBlue;

        private TextBox textBox_SeveteenRedLowReg;

        private Label label_SeveteenGreen;

        private Label label_SeveteenRed;

        private TextBox textBox_SeveteenBlueHighReg;

        private GroupBox groupBox_SixteenReg;

        private TextBox textBox_SixteenGreenHighReg;

        private TextBox textBox_SixteenBlueLowReg;

        private Label label_SixteenLowByte;

        private TextBox textBox_SixteenGreenLowReg;

        private Label label_SixteenHightByte;

        private TextBox textBox_SixteenRedHighReg;

        private Label label_SixteenBlue;

        private TextBox textBox_SixteenRedLowReg;

        private Label label_SixteenGreen;

        private Label label_SixteenRed;

        private TextBox textBox_SixteenBlueHighReg;

        private GroupBox groupBox_FifteenReg;

        private TextBox textBox_FifteenGreenHighReg;

        private TextBox textBox_FifteenBlueLowReg;

        private Label label_FifteenLowByte;

        private TextBox textBox_FifteenGreenLowReg;

        private Label label_FifteenHightByte;

        private TextBox textBox_FifteenRedHighReg;

        private Label label_FifteenBlue;

        private TextBox textBox_FifteenRedLowReg;

        private Label label_FifteenGreen;

        private Label label_FifteenRed;

        private TextBox textBox_FifteenBlueHighReg;

        /// <summary>
        /// The group and most of its boxes are spelled "Forteen".
        /// </summary>
        private GroupBox groupBox_ForteenReg;

        private TextBox textBox_ForteenGreenHighReg;

        /// <summary>
        /// Named "Fourteen", unlike the other boxes of the "Forteen" group. Match this exact name
        /// when looking up that group's blue low byte.
        /// </summary>
        private TextBox textBox_FourteenBlueLowReg;

        private Label label_ForteenLowByte;

        private TextBox textBox_ForteenGreenLowReg;

        private Label label_ForteenHightByte;

        private TextBox textBox_ForteenRedHighReg;

        private Label label_ForteenBlue;

        private TextBox textBox_ForteenRedLowReg;

        private Label label_ForteenGreen;

        private Label label_ForteenRed;

        private TextBox textBox_ForteenBlueHighReg;

        private GroupBox groupBox_ThirteenReg;

        private TextBox textBox_ThirteenGreenHighReg;

        private TextBox textBox_ThirteenBlueLowReg;

        private Label label_ThirteenLowByte;

        private TextBox textBox_ThirteenGreenLowReg;

        private Label label_ThirteenHightByte;

        private TextBox textBox_ThirteenRedHighReg;

        private Label label_ThirteenBlue;

        private TextBox textBox_ThirteenRedLowReg;

        private Label label_ThirteenGreen;

        private Label label_ThirteenRed;

        private TextBox textBox_ThirteenBlueHighReg;

        private GroupBox groupBox_TwentyTwoReg;

        private TextBox textBox_TwentyTwoGreenHighReg;

        private TextBox textBox_TwentyTwoBlueLowReg;

        private Label label_TwentyTwoLowByte;

        private TextBox textBox_TwentyTwoGreenLowReg;

        private Label label_TwentyTwoHightByte;

        private TextBox textBox_TwentyTwoRedHighReg;

        private Label label_TwentyTwoBlue;

        private TextBox textBox_TwentyTwoRedLowReg;

        private Label label_TwentyTwoGreen;

        private Label label_TwentyTwoRed;

        private TextBox textBox_TwentyTwoBlueHighReg;

        private GroupBox groupBox_TwentyOneReg;

        private TextBox textBox_TwentyOneGreenHighReg;

        private TextBox textBox_TwentyOneBlueLowReg;

        private Label label_TwentyOneLowByte;

        private TextBox textBox_TwentyOneGreenLowReg;

        private Label label_TwentyOneHightByte;

        private TextBox textBox_TwentyOneRedHighReg;

        private Label label_TwentyOneBlue;

        private TextBox textBox_TwentyOneRedLowReg;

        private Label label_TwentyOneGreen;

        private Label label_TwentyOneRed;

        private TextBox textBox_TwentyOneBlueHighReg;

        private GroupBox groupBox_TwentyThreeReg;

        private TextBox textBox_TwentyThreeGreenHighReg;

        private TextBox textBox_TwentyThreeBlueLowReg;

        private Label label_TwentyThreeLowByte;

        private TextBox textBox_TwentyThreeGreenLowReg;

        private Label label_TwentyThreeHightByte;

        private TextBox textBox_TwentyThreeRedHighReg;

        private Label label_TwentyThreeBlue;

        private TextBox textBox_TwentyThreeRedLowReg;

        private Label label_TwentyThreeGreen;

        private Label label_TwentyThreeRed;

        private TextBox textBox_TwentyThreeBlueHighReg;

        private GroupBox groupBox_TwentyFourReg;

        private TextBox textBox_TwentyFourGreenHighReg;

        private TextBox textBox_TwentyFourBlueLowReg;

        private Label label_TwentyFourLowByte;

        private TextBox textBox_TwentyFourGreenLowReg;

        private Label label_TwentyFourHightByte;

        private TextBox textBox_TwentyFourRedHighReg;

        private Label label_TwentyFourBlue;

        private TextBox textBox_TwentyFourRedLowReg;

        private Label label_TwentyFourGreen;

        private Label label_TwentyFourRed;

        private TextBox textBox_TwentyFourBlueHighReg;

        private GroupBox groupBox_ThirtyEightReg;

        private TextBox textBox_ThirtyEightGreenHighReg;

        private TextBox textBox_ThirtyEightBlueLowReg;

        private Label label_ThirtyEightLowByte;

        private TextBox textBox_ThirtyEightGreenLowReg;

        private Label label_ThirtyEightHightByte;

        private TextBox textBox_ThirtyEightRedHighReg;

        private Label label_ThirtyEightBlue;

        private TextBox textBox_ThirtyEightRedLowReg;

        private Label label_ThirtyEightGreen;

        private Label label_ThirtyEightRed;

        private TextBox textBox_ThirtyEightBlueHighReg;

        private GroupBox groupBox_ThirtyReg;

        private TextBox textBox_ThirtyGreenHighReg;

        private TextBox textBox_ThirtyBlueLowReg;

        private Label label_ThirtyLowByte;

        private TextBox textBox_ThirtyGreenLowReg;

        private Label label_ThirtyHightByte;

        private TextBox textBox_ThirtyRedHighReg;

        private Label label_ThirtyBlue;

        private TextBox textBox_ThirtyRedLowReg;

        private Label label_ThirtyGreen;

        private Label label_ThirtyRed;

        private TextBox textBox_ThirtyBlueHighReg;

        private GroupBox groupBox_ThirtySixReg;

        private TextBox textBox_ThirtySixGreenHighReg;

        private TextBox textBox_ThirtySixBlueLowReg;

        private Label label_ThirtySixLowByte;

        private TextBox textBox_ThirtySixGreenLowReg;

        private Label label_ThirtySixHightByte;

        private TextBox textBox_ThirtySixRedHighReg;

        private Label label_ThirtySixBlue;

        private TextBox textBox_ThirtySixRedLowReg;

        private Label label_ThirtySixGreen;

        private Label label_ThirtySixRed;

        private TextBox textBox_ThirtySixBlueHighReg;

        private GroupBox groupBox_TwentyEightReg;

        private TextBox textBox_TwentyEightGreenHighReg;

        private TextBox textBox_TwentyEightBlueLowReg;

        private Label label_TwentyEightLowByte;

        private TextBox textBox_TwentyEightGreenLowReg;

        private Label label_TwentyEightHightByte;

        private TextBox textBox_TwentyEightRedHighReg;

        private Label label_TwentyEightBlue;

        private TextBox textBox_TwentyEightRedLowReg;

        private Label label_TwentyEightGreen;

        private Label label_TwentyEightRed;

        private TextBox textBox_TwentyEightBlueHighReg;

        private GroupBox groupBox_FortyFourReg;

        private TextBox textBox_FortyFourGreenHighReg;

        private TextBox textBox_FortyFourBlueLowReg;

        private Label label_FortyFourLowByte;

        private TextBox textBox_FortyFourGreenLowReg;

        private Label label_FortyFourHightByte;

        private TextBox textBox_FortyFourRedHighReg;

        private Label label_FortyFourBlue;

        private TextBox textBox_FortyFourRedLowReg;

        private Label label_FortyFourGreen;

        private Label label_FortyFourRed;

        private TextBox textBox_FortyFourBlueHighReg;

        private GroupBox groupBox_FortyTwoReg;

        private TextBox textBox_FortyTwoGreenHighReg;

        private TextBox textBox_FortyTwoBlueLowReg;

        private Label label_FortyTwoLowByte;

        private TextBox textBox_FortyTwoGreenLowReg;

        private Label label_FortyTwoHightByte;

        private TextBox textBox_FortyTwoRedHighReg;

        private Label label_FortyTwoBlue;

        private TextBox textBox_FortyTwoRedLowReg;

        private Label label_FortyTwoGreen;

        private Label label_FortyTwoRed;

        private TextBox textBox_FortyTwoBlueHighReg;

        private GroupBox groupBox_FortyReg;

        private TextBox textBox_FortyGreenHighReg;

        private TextBox textBox_FortyBlueLowReg;

        private Label label_FortyLowByte;

        private TextBox textBox_FortyGreenLowReg;

        private Label label_FortyHightByte;

        private TextBox textBox_FortyRedHighReg;

        private Label label_FortyBlue;

        private TextBox textBox_FortyRedLowReg;

        private Label label_FortyGreen;

        private Label label_FortyRed;

        private TextBox textBox_FortyBlueHighReg;

        private GroupBox groupBox_FortyFiveReg;

        private TextBox textBox_FortyFiveGreenHighReg;

        private TextBox textBox_FortyFiveBlueLowReg;

        private Label label_FortyFiveLowByte;

        private TextBox textBox_FortyFiveGreenLowReg;

        private Label label_FortyFiveHightByte;

        private TextBox textBox_FortyFiveRedHighReg;

        private Label label_FortyFiveBlue;

        private TextBox textBox_FortyFiveRedLowReg;

        private Label label_FortyFiveGreen;

        private Label label_FortyFiveRed;

        private TextBox textBox_FortyFiveBlueHighReg;

        private GroupBox groupBox_FortyThreeReg;

        private TextBox textBox_FortyThreeGreenHighReg;

        private TextBox textBox_FortyThreeBlueLowReg;

        private Label label_FortyThreeLowByte;

        private TextBox textBox_FortyThreeGreenLowReg;

        private Label label_FortyThreeHightByte;

        private TextBox textBox_FortyThreeRedHighReg;

        private Label label_FortyThreeBlue;

        private TextBox textBox_FortyThreeRedLowReg;

        private Label label_FortyThreeGreen;

        private Label label_FortyThreeRed;

        private TextBox textBox_FortyThreeBlueHighReg;

        private GroupBox groupBox_ThirtyTwoReg;

        private TextBox textBox_ThirtyTwoGreenHighReg;

        private TextBox textBox_ThirtyTwoBlueLowReg;

        private Label label_ThirtyTwoLowByte;

        private TextBox textBox_ThirtyTwoGreenLowReg;

        private Label label_ThirtyTwoHightByte;

        private TextBox textBox_ThirtyTwoRedHighReg;

        private Label label_ThirtyTwoBlue;

        private TextBox textBox_ThirtyTwoRedLowReg;

        private Label label_ThirtyTwoGreen;

        private Label label_ThirtyTwoRed;

        private TextBox textBox_ThirtyTwoBlueHighReg;

        private GroupBox groupBox_FortyOneReg;

        private TextBox textBox_FortyOneGreenHighReg;

        private TextBox textBox_FortyOneBlueLowReg;

        private Label label_FortyOneLowByte;

        private TextBox textBox_FortyOneGreenLowReg;

        private Label label_FortyOneHightByte;

        private TextBox textBox_FortyOneRedHighReg;

        private Label label_FortyOneBlue;

        private TextBox textBox_FortyOneRedLowReg;

        private Label label_FortyOneGreen;

        private Label label_FortyOneRed;

        private TextBox textBox_FortyOneBlueHighReg;

        private GroupBox groupBox_ThirtyNineReg;

        private TextBox textBox_ThirtyNineGreenHighReg;

        private TextBox textBox_ThirtyNineBlueLowReg;

        private Label label_ThirtyNineLowByte;

        private TextBox textBox_ThirtyNineGreenLowReg;

        private Label label_ThirtyNineHightByte;

        private TextBox textBox_ThirtyNineRedHighReg;

        private Label label_ThirtyNineBlue;

        private TextBox textBox_ThirtyNineRedLowReg;

        private Label label_ThirtyNineGreen;

        private Label label_ThirtyNineRed;

        private TextBox textBox_ThirtyNineBlueHighReg;

        private GroupBox groupBox_ThirtyOneReg;

        private TextBox textBox_ThirtyOneGreenHighReg;

        private TextBox textBox_ThirtyOneBlueLowReg;

        private Label label_ThirtyOneLowByte;

        private TextBox textBox_ThirtyOneGreenLowReg;

        private Label label_ThirtyOneHightByte;

        private TextBox textBox_ThirtyOneRedHighReg;

        private Label label_ThirtyOneBlue;

        private TextBox textBox_ThirtyOneRedLowReg;

        private Label label_ThirtyOneGreen;

        private Label label_ThirtyOneRed;

        private TextBox textBox_ThirtyOneBlueHighReg;

        private GroupBox groupBox_ThirtySevenReg;

        private TextBox textBox_ThirtySevenGreenHighReg;

        private TextBox textBox_ThirtySevenBlueLowReg;

        private Label label_ThirtySevenLowByte;

        private TextBox textBox_ThirtySevenGreenLowReg;

        private Label label_ThirtySevenHightByte;

        private TextBox textBox_ThirtySevenRedHighReg;

        private Label label_ThirtySevenBlue;

        private TextBox textBox_ThirtySevenRedLowReg;

        private Label label_ThirtySevenGreen;

        private Label label_ThirtySevenRed;

        /// <summary>
        /// Named "ThirtySevens" with a trailing s, unlike the rest of the ThirtySeven group.
        /// </summary>
        private TextBox textBox_ThirtySevensBlueHighReg;

        private GroupBox groupBox_TwentyNineReg;

        private TextBox textBox_TwentyNineGreenHighReg;

        private TextBox textBox_TwentyNineBlueLowReg;

        private Label label_TwentyNineLowByte;

        private TextBox textBox_TwentyNineGreenLowReg;

        private Label label_TwentyNineHightByte;

        private TextBox textBox_TwentyNineRedHighReg;

        private Label label_TwentyNineBlue;

        private TextBox textBox_TwentyNineRedLowReg;

        private Label label_TwentyNineGreen;

        private Label label_TwentyNineRed;

        private TextBox textBox_TwentyNineBlueHighReg;

        private GroupBox groupBox_ThirtyFiveReg;

        private TextBox textBox_ThirtyFiveGreenHighReg;

        private TextBox textBox_ThirtyFiveBlueLowReg;

        private Label label_ThirtyFiveLowByte;

        private TextBox textBox_ThirtyFiveGreenLowReg;

        private Label label_ThirtyFiveHightByte;

        private TextBox textBox_ThirtyFiveRedHighReg;

        private Label label_ThirtyFiveBlue;

        private TextBox textBox_ThirtyFiveRedLowReg;

        private Label label_ThirtyFiveGreen;

        private Label label_ThirtyFiveRed;

        private TextBox textBox_ThirtyFiveBlueHighReg;

        private GroupBox groupBox_TwentySevenReg;

        private TextBox textBox_TwentySevenGreenHighReg;

        private TextBox textBox_TwentySevenBlueLowReg;

        private Label label_TwentySevenLowByte;

        private TextBox textBox_TwentySevenGreenLowReg;

        private Label label_TwentySevenHightByte;

        private TextBox textBox_TwentySevenRedHighReg;

        private Label label_TwentySevenBlue;

        private TextBox textBox_TwentySevenRedLowReg;

        private Label label_TwentySevenGreen;

        private Label label_TwentySevenRed;

        private TextBox textBox_TwentySevenBlueHighReg;

        private GroupBox groupBox_ThirtyFourReg;

        private TextBox textBox_ThirtyFourGreenHighReg;

        private TextBox textBox_ThirtyFourBlueLowReg;

        private Label label_ThirtyFourLowByte;

        private TextBox textBox_ThirtyFourGreenLowReg;

        private Label label_ThirtyFourHightByte;

        private TextBox textBox_ThirtyFourRedHighReg;

        private Label label_ThirtyFourBlue;

        private TextBox textBox_ThirtyFourRedLowReg;

        private Label label_ThirtyFourGreen;

        private Label label_ThirtyFourRed;

        private TextBox textBox_ThirtyFourBlueHighReg;

        private GroupBox groupBox_TwentySixReg;

        private TextBox textBox_TwentySixGreenHighReg;

        private TextBox textBox_TwentySixBlueLowReg;

        private Label label_TwentySixLowByte;

        private TextBox textBox_TwentySixGreenLowReg;

        private Label label_TwentySixHightByte;

        private TextBox textBox_TwentySixRedHighReg;

        private Label label_TwentySixBlue;

        private TextBox textBox_TwentySixRedLowReg;

        private Label label_TwentySixGreen;

        private Label label_TwentySixRed;

        private TextBox textBox_TwentySixBlueHighReg;

        private GroupBox groupBox_ThirtyThreeReg;

        private TextBox textBox_ThirtyThreeGreenHighReg;

        private TextBox textBox_ThirtyThreeBlueLowReg;

        private Label label_ThirtyThreeLowByte;

        private TextBox textBox_ThirtyThreeGreenLowReg;

        private Label label_ThirtyThreeHightByte;

        private TextBox textBox_ThirtyThreeRedHighReg;

        private Label label_ThirtyThreeBlue;

        private TextBox textBox_ThirtyThreeRedLowReg;

        private Label label_ThirtyThreeGreen;

        private Label label_ThirtyThreeRed;

        private TextBox textBox_ThirtyThreeBlueHighReg;

        private GroupBox groupBox_TwentyFiveReg;

        private TextBox textBox_TwentyFiveGreenHighReg;

        private TextBox textBox_TwentyFiveBlueLowReg;

        private Label label_TwentyFiveLowByte;

        private TextBox textBox_TwentyFiveGreenLowReg;

        private Label label_TwentyFiveHightByte;

        private TextBox textBox_TwentyFiveRedHighReg;

        private Label label_TwentyFiveBlue;

        private TextBox textBox_TwentyFiveRedLowReg;

        private Label label_TwentyFiveGreen;

        private Label label_TwentyFiveRed;

        private TextBox textBox_TwentyFiveBlueHighReg;

        /// <summary>
        /// Button that toggles the expert register panel.
        /// </summary>
        private CrystalButton crystalButton_expert;

        private GroupBox groupBox_FortySixReg;

        private TextBox textBox_FortySixGreenHighReg;

        private TextBox textBox_FortySixBlueLowReg;

        private Label label_FortySixLowByte;

        private TextBox textBox_FortySixGreenLowReg;

        private Label label_FortySixHightByte;

        private TextBox textBox_FortySixRedHighReg;

        private Label label_FortySixBlue;

        private TextBox textBox_FortySixRedLowReg;

        private Label label_FortySixGreen;

        private Label label_FortySixRed;

        private TextBox textBox_FortySixBlueHighReg;

        /// <summary>
        /// Captions for the feature rows. Each row is matched by a red, green and blue control
        /// further down.
        /// </summary>
        private Label label_ShadowEliminationLevel1;

        private Label label_ShadowEliminationTime;

        private Label label_LowAshUniformity;

        private Label label_TheFirstSweepDarkCompensation;

        private Label label_TheFirstLineSlantsDarkCompensationTime;

        private Label label_LowAshColorCompensation;

        private Label label_CouplingToAdjust;

        private Label label_CrossCouplingToAdjust;

        private Label label_RedReg;

        private Label label_GreenReg;

        private Label label_BlueReg;

        /// <summary>
        /// Per-channel numeric inputs. Each NumericUpDown clamps to its own Minimum and Maximum, so
        /// out-of-range values never reach the send path through these controls.
        /// </summary>
        private NumericUpDown numericUpDown_RShadowEliminationLevel;

        private NumericUpDown numericUpDown_GShadowEliminationLevel;

        private NumericUpDown numericUpDown_BShadowEliminationLevel;

        private NumericUpDown numericUpDown_RShadowEliminationTime;

        private NumericUpDown numericUpDown_GShadowEliminationTime;

        private NumericUpDown numericUpDown_BShadowEliminationTime;

        /// <summary>
        /// A single control shared by all three channels, unlike its neighbours.
        /// </summary>
        private NumericUpDown numericUpDown_LowAshUniformity;

        private NumericUpDown numericUpDown_RTheFirstSweepDarkCompensation;

        private NumericUpDown numericUpDown_GTheFirstSweepDarkCompensation;

        private NumericUpDown numericUpDown_BTheFirstSweepDarkCompensation;

        private NumericUpDown numericUpDown_RTheFirstLineSlantsDarkCompensationTime;

        private NumericUpDown numericUpDown_GTheFirstLineSlantsDarkCompensationTime;

        private NumericUpDown numericUpDown_BTheFirstLineSlantsDarkCompensationTime;

        private NumericUpDown numericUpDown_RLowAshColorCompensation;

        private NumericUpDown numericUpDown_GLowAshColorCompensation;

        private NumericUpDown numericUpDown_BLowAshColorCompensation;

        private NumericUpDown numericUpDown_RCouplingToAdjust;

        private NumericUpDown numericUpDown_GCouplingToAdjust;

        private NumericUpDown numericUpDown_BCouplingToAdjust;

        /// <summary>
        /// Double underscore before R, unlike the G and B controls of the same row. Match this
        /// exact name when referring to it.
        /// </summary>
        private NumericUpDown numericUpDown__RCrossCouplingToAdjust;

        private NumericUpDown numericUpDown_GCrossCouplingToAdjust;

        private NumericUpDown numericUpDown_BCrossCouplingToAdjust;

        /// <summary>
        /// Per-channel fine-tuning switches for the first-scan dark compensation inputs.
        /// </summary>
        private CheckBox checkBox_RFineTuningTheFirstSweepDarkCompensation;

        private CheckBox checkBox_GFineTuningTheFirstSweepDarkCompensation;

        private CheckBox checkBox_BFineTuningTheFirstSweepDarkCompensation;

        /// <summary>
        /// Global coupling mode switch. The per-channel enable boxes below are separate from it.
        /// </summary>
        private CheckBox checkBox_CouplingEnhancedMode;

        private CheckBox checkBox_REnableCouplingToAdjust;

        private CheckBox checkBox_GEnableCouplingToAdjust;

        private CheckBox checkBox_BEnableCouplingToAdjust;

        private GroupBox groupBox_Gain;

        /// <summary>
        /// Gain synchronisation option. When it is set, handlers can mirror one channel's gain
        /// change to the others.
        /// </summary>
        private CheckBox checkBox_GainSynchronous;

        private CrystalButton crystalButton_DefaultCurrent;

        private Label label_BGainUnit;

        private Label label_GGainUnit;

        private Label label_RGainUnit;

        /// <summary>
        /// Each channel's gain is shown in both a float text box and a scroll bar. HScrollBar works
        /// only on integers, so the two views must be converted when kept in step.
        /// </summary>
        private FloatNumberTextbox floatNumberTextbox_BlueGain;

        private FloatNumberTextbox floatNumberTextbox_GreenGain;

        private FloatNumberTextbox floatNumberTextbox_RedGain;

        private Label label_BGain;

        private Label label_GGain;

        private Label label_RGain;

        private HScrollBar hScrollBar_BGain;

        private HScrollBar hScrollBar_GGain;

        private HScrollBar hScrollBar_RGain;

        /// <summary>
        /// Bad-point removal action, paired with its enable checkbox.
        /// </summary>
        private CrystalButton crystalButton_GetRidOfTheBadPoints;

        private CheckBox checkBox_EnableToRemoveBadPoints;

        /// <summary>
        /// Configuration actions: default, save, load and send.
        /// </summary>
        private CrystalButton crystalButton_TheDefaultConfiguration;

        private CrystalButton crystalButton_SaveTheConfiguration;

        private CrystalButton crystalButton_LoadTheConfiguration;

        /// <summary>
        /// Spelled "SewndData". This is the send button.
        /// </summary>
        private CrystalButton crystalButton_SewndData;

        private Label label_EnableCouplingToAdjust;

        private NumericUpDown numericUpDown_LineGrayScale;

        private Label label_LineGrayScale;

        /// <summary>
        /// Dclk count per scan. There are several boxes, including separate G and B ones, so the
        /// count can differ per channel.
        /// </summary>
        private TextBox textBox_DclkNumPerScan;

        private Label label_DclkNum;

        private TextBox textBox_DclkNumPerScan1;

        private TextBox textBox_GDclkNumPerScan;

        private TextBox textBox_BDclkNumPerScan;

        /// <summary>
        /// Register group FortySeven. It has the same six-box low/high layout as the other register
        /// groups.
        /// </summary>
        private GroupBox groupBox_FortySevenReg;

        private TextBox textBox_FortySevenGreenHighReg;

        private TextBox textBox_FortySevenBlueLowReg;

        private Label label_FortySevenLowByte;

        private TextBox textBox_FortySevenGreenLowReg;

        private Label label_FortySevenHightByte;

        private TextBox textBox_FortySevenRedHighReg;

        private Label label_FortySevenBlue;

        private TextBox textBox_FortySevenRedLowReg;

        private Label label_FortySevenGreen;

        private Label label_FortySevenRed;

        private TextBox textBox_FortySevenBlueHighReg;

        private Label label_DisplayMode;

        /// <summary>
        /// The display mode appears both as a ComboBox and as a TextBox; keep the two consistent.
        /// </summary>
        private ComboBox comboBox_DisplayMode;

        private Label label_RefreshTheNumberOfClusters;

        private Label label_DclkAllowance;

        private TextBox textBox_DclkAllowance;

        /// <summary>
        /// Refresh cluster count. The NumericUpDown limits give it a fixed range.
        /// </summary>
        private NumericUpDown numericUpDown_RefreshTheNumberOfClusters;

        private TextBox textBox_DisplayMode;

        private Panel panel1;

        /// <summary>
        /// Energy-saving mode radio buttons, in two panels. Radio buttons in different parent
        /// panels do not clear each other automatically.
        /// </summary>
        private EnergyModeRadioButton radioBtn_Bright;

        private EnergyModeRadioButton radioBtn_limit;

        private Panel p_EnergyM2;

        private Panel p_EnergyM1;

        private ToolTip toolTip_Bright;

        /// <summary>
        /// The ComboBox and the TextBox beneath it share the gray scale name. The combo's type
        /// differs from what its numTextBox prefix suggests.
        /// </summary>
        private ComboBox numTextBox_GrayScale;

        private TextBox numTextBox_GrayScale1;

        private Label label_GrayScale;

        private Label label_LineGrayScaleLimit;

        private TextBox textBox_EnergySavingMode;

        private Label label_KneeVoltage;

        private Label label_SlowlyOpen;

        /// <summary>
        /// Knee voltage and slow-open selectors, one per channel, using combo boxes that can show
        /// tooltips.
        /// </summary>
        private ComboBoxWithTooltip comboBox_GKneeVoltage;

        private ComboBoxWithTooltip comboBox_BKneeVoltage;

        private ComboBoxWithTooltip comboBox_RKneeVoltage;

        private ComboBoxWithTooltip comboBox_GSlowlyOpen;

        private ComboBoxWithTooltip comboBox_BSlowlyOpen;

        private ComboBoxWithTooltip comboBox_RSlowlyOpen;
#endif
    }
}
