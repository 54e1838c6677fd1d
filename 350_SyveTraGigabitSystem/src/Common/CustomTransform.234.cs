using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The members of CustomTransform that the effect-adjust page (234) and the manual adjust page (030)
    /// call (written for the build: the tree does not hold them).
    /// </summary>
    public static partial class CustomTransform
    {
        /// <summary>
        /// Reads the colour-restore scheme lists (one per screen) from their XML file; false, with
        /// the list null, when the file is missing or unreadable.
        /// </summary>
        public static bool LoadColorRestoreInfoListFile(string fileName, out List<ColorRestoreInfoList> infoList)
        {
            infoList = null;
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    infoList = new XmlSerializer(typeof(List<ColorRestoreInfoList>)).Deserialize(fs) as List<ColorRestoreInfoList>;
                }
            }
            catch (Exception)
            {
                infoList = null;
            }
            return infoList != null;
        }

        /// <summary>
        /// The asynchronous players (TU and Mee series), whose screen effects the effect-adjust page
        /// does not deal with: ClearView stays off for them.
        /// </summary>
        public static bool IsDealOneScreenEffectAdjustDevice(NSCardType cardType)
        {
            return IsTUDevice(cardType) || IsMeeASync(cardType);
        }
    }
}
