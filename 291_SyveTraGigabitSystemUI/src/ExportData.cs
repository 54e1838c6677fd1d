/*
 * A serializable bundle of batch data: batch state lists, batch names, an extend flag, cabinet
 * overwrite settings, current batch numbers and raw byte coefficient arrays. Apart from the batch
 * name list and the flag, each member is a dictionary keyed by a string. Every collection is
 * created by its initializer, so a newly constructed instance never holds null collections.
 * CabinetOverwriteParameter holds an overwrite flag plus module row and column counts and can copy
 * itself.
 */
using System;
using System.Collections.Generic;
using Nova.Control;
using Nova.Resource.Language;
using System.Windows.Forms;
using Nova.Correct.ColorGamutInfo;
using System.Xml.Serialization;
using Nova.Drawing;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [Serializable]
    public class ExportData
    {
        public Nova.Xml.Serialization.SerializableDictionary<string,List<BatchStateData>> BatchSData { get; set; } =
            new Nova.Xml.Serialization.SerializableDictionary<string,List<BatchStateData>>();
        public List<string> BatchNameList { get; set; } =new List<string>();
        public bool IsExtend { get; set; }
        public Nova.Xml.Serialization.SerializableDictionary<string, CabinetOverwriteParameter> CabinetOverwriteParam  { get; set; } =
            new Nova.Xml.Serialization.SerializableDictionary<string, CabinetOverwriteParameter>();
        public Nova.Xml.Serialization.SerializableDictionary<string, int> CurrentBatchNum { get; set; } = new Nova.Xml.Serialization.SerializableDictionary<string, int>();
        public Nova.Xml.Serialization.SerializableDictionary<string,byte[]> BatchModuleCoef { get; set; } = new Nova.Xml.Serialization.SerializableDictionary<string, byte[]>();

    }
    [Serializable]
    public class CabinetOverwriteParameter
    {
        public bool IsOverwriteValid { get; set; } = false;
        /// <summary>
        /// Row and column counts both default to 1, so a new parameter describes a single module
        /// until they are set.
        /// </summary>
        public int ModuleRowCount { get; set; } = 1;
        public int ModuleColumnCount { get; set; } = 1;

        /// <summary>
        /// All three properties are value types, so the new instance shares no state with this one
        /// and later edits to either object do not affect the other.
        /// </summary>
        public  CabinetOverwriteParameter Clone()
        {
            return new CabinetOverwriteParameter
            {
                IsOverwriteValid = this.IsOverwriteValid,
                ModuleRowCount = this.ModuleRowCount,
                ModuleColumnCount= this.ModuleColumnCount

            };
        }
    }
}
