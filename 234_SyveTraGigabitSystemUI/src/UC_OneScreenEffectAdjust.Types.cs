/*
 * Part of the control: static path and name values for an external NICC program, a text-and-color
 * holder, and delegate signatures for progress-form and color-gamut updates.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OneScreenEffectAdjust : UserControl
    {

        /// <summary>
        /// Path.Combine adds the separators between the program folder, the NICC subfolder and
        /// NICC.exe.
        /// </summary>
        static readonly string NICCEXEPath = System.IO.Path.Combine(ConstValue.PROGRAM_FATH, "NICC", "NICC.exe");
        static readonly string NICCProcessName = "NICC";
        /// <summary>
        /// Empty, so no command-line arguments are supplied.
        /// </summary>
        static readonly string Arguments = string.Empty;

        /// <summary>
        /// Pairs a text string with the color it should be displayed in.
        /// </summary>
        private class NetInfo
        {
            private string strNetInfo;
            public string StrNetInfo
            {
                get { return strNetInfo; }
                set { strNetInfo = value; }
            }

            public Color DisplayColor { get; set; }
        }

        private delegate void ResetProcessFormTextDele(string msg);
        /// <summary>
        /// The flag says whether the form's cancel button is shown.
        /// </summary>
        private delegate void ShowProcessFormDele(string msg,bool isShowCancelButton);
        private delegate void CloseProcessFormDele();
        private delegate void SetColorGamutEnableDele(ColorMessageCommon.ColorEnable colorEnable);
        private delegate void SetColorGamutTypeDel(ColorMessageCommon.ColorGamut colorType);
        private delegate void SetSaveByVMDel(bool enable);
    }
}
