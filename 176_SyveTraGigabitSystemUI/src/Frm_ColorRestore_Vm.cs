/*
 * Holds color restore data: a record pairing a saved color restore name with its RGBCIEType, and a
 * view model deriving from NotificationObject that keeps an original and a target RGBCIE plus the
 * WinForms control given to its constructor.
 */
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Frm_SetColorRestoreName compares both fields of these records when checking for duplicates,
    /// so one name may appear once per RGBCIEType.
    /// </summary>
    public class ColorRestoreNameAndType
    {
        private string _colorRestoreName="";

        public string ColorRestoreName
        {
            get { return _colorRestoreName; }
            set { _colorRestoreName = value; }
        }
        private RGBCIEType _rgbType;

        public RGBCIEType RgbType
        {
            get { return _rgbType; }
            set { _rgbType = value; }
        }

        public ColorRestoreNameAndType(string colorRestoreName, RGBCIEType rgbType)
        {
            _colorRestoreName = colorRestoreName;
            _rgbType = rgbType;
        }

    }

    public class Frm_ColorRestore_VM:NotificationObject
    {
        private RGBCIE _organalRGBCIE;

        public RGBCIE OriganalRGBCIE
        {
            get { return _organalRGBCIE; }
            set { _organalRGBCIE = value; }
        }
        private RGBCIE _targetRGBCIE;

        private RGBCIE TargetRGBCIE
        {
            get { return _targetRGBCIE; }
        }

        private System.Windows.Forms.Control _ctrl;
  
        public Frm_ColorRestore_VM(System.Windows.Forms.Control ctrl)
        {
            _ctrl = ctrl;
  
        }
    }
}
