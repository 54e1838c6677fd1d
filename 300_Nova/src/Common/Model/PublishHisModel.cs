/*
 * One publish-history entry, with a composite Key built from its descriptive fields.
 */
using System;

namespace Common.Model
{
    public class PublishHisModel
    {
        public string FactoryName { get; set; }

        public string CabinetName { get; set; }

        public string ReceiveCardType { get; set; }

        public string Version { get; set; }

        public int AmendmentNum { get; set; }

        public string ApplyTime { get; set; }

        public string Key
        {
            // Joins the four parts with " / ", and a null part becomes empty. Example: factory F,
            // cabinet C, a null card type and version 1.0 give "F / C /  / 1.0".
            get { return FactoryName + " / " + CabinetName + " / " + ReceiveCardType + " / " + Version; }
        }

        public string FullPath { get; set; }
    }
}
