/*
 * Pairs one XmlFileData header with an ordered list of GrayLevelData records. Clone produces a
 * deep copy of both the header and each record, so edits to the copy do not reach the source.
 */
using System;
using System.Collections.Generic;

namespace Nova.GrayLevelFileInfo
{
    [Serializable]
    public class GrayLevelList : ICloneable
    {
        private XmlFileData _xmlFileData;

        public XmlFileData XmlFileDataValue
        {
            get
            {
                return this._xmlFileData;
            }
            set
            {
                this._xmlFileData = value;
            }
        }

        /// <summary>
        /// Starts as an empty list, but the setter accepts any list, including null, which Clone
        /// would then dereference when reading Count.
        /// </summary>
        private List<GrayLevelData> _grayLevelDataList = new List<GrayLevelData>();

        public List<GrayLevelData> GrayLevelDataList
        {
            get
            {
                return this._grayLevelDataList;
            }
            set
            {
                this._grayLevelDataList = value;
            }
        }

        public object Clone()
        {
            GrayLevelList grayLevelList = new GrayLevelList();
            // The header field starts out null and is dereferenced here without a check, so
            // cloning before the header is set throws NullReferenceException.
            grayLevelList._xmlFileData = (XmlFileData)this._xmlFileData.Clone();

            grayLevelList._grayLevelDataList = new List<GrayLevelData>();

            for (int i = 0; i < this._grayLevelDataList.Count; ++i)
            {
                grayLevelList._grayLevelDataList.Add((GrayLevelData)this._grayLevelDataList[i].Clone());
            }
            return grayLevelList;
        }
    }
}
