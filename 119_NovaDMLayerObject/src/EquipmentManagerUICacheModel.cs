/*
 * Stores the UI selections of an equipment manager view under a constant cache key. The
 * constructor sets defaults so a new model has a connection mode of "1", an empty device name and
 * an empty, non-null id list.
 */
using Nova.SampleFrameWork.Cache;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    public class EquipmentManagerUICacheModel : IJsonFormatter
    {
        public const string CacheId = "EquipmentManagerUICacheModel";

        public string ConnectionMode { get; set; }

        public string SelectedConnectionDevice { get; set; }

        public List<string> SelectedEquipmentIdList { get; set; }

        public bool IsAsynDevice { get; set; }

        public EquipmentManagerUICacheModel()
        {
            this.ConnectionMode = "1";
            this.SelectedConnectionDevice = "";
            this.SelectedEquipmentIdList = new List<string>();
        }
    }
}
