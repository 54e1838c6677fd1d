using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_CommonIrregular : UC_ScreenConfigBase, I_UC_LEDScreen
    {
        /// <summary>
        /// Static, so one language table is shared by every instance of this control; it starts
        /// null and stays so until something assigns it.
        /// </summary>
#if UC_LEDSCREEN_COMMONIRREGULAR_COPY // repeats members that UC_LECD_Screen_Fiterul.Designer.Fin.cs, UC_LEDScreen_CommonIrregular.cs holds fuller
        private static Hashtable _hsLangTable = null;
        private static Hashtable _hsProtocalTable = null;
#endif

        /// <summary>
        /// Static cache of point lists keyed by string, shared across all instances.
        /// </summary>
        private static Dictionary<string, List<Point>> staticDictionary = new Dictionary<string, List<Point>>();
        private static Dictionary<string, List<Point>> staticMutiDictionary = new Dictionary<string, List<Point>>();


        private delegate DialogResult ShowCustomMessageDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType);


    }
}
