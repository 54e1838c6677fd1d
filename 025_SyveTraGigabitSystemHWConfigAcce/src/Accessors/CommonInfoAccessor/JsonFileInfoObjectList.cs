/*
 * Gives the file-info list a SectionFormat key, the JSON shape the soft-space accessor stores.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    [Serializable]
    public class JsonFileInfoObjectList
    {
        public List<FileInfoObject> SectionFormat;
    }
}
