/*
 * Keeps a list of function-card program entries in an XML file, each stored at depth 1 under the
 * root as three positional fields. Every method addresses an element through the shared
 * _scaleIndex path: slot 0 is the root and slot 1 is the entry's position. Writes and lookups lock
 * the instance because that array is shared. Ver reads and writes a separate note under the root.
 */
using System;
using Nova.Xml;

namespace Nova.FuncCard.Files
{
    public class FuncCardProgramInfoFile : XmlFile
    {
        public string Ver
        {
            get
            {
                _scaleIndex[0] = 0;
                GetCommonNote(0, _scaleIndex, VerTitle,
                    out _ver);
                return _ver;
            }
            set
            {
                _ver = value;
                _scaleIndex[0] = 0;
                SetCommonNote(0, _scaleIndex, VerTitle,
                        _ver);
            }
        }

        public void GetProgramInfoCount(out int count)
        {
            lock (this)
            {
                _scaleIndex[0] = 0;
                count = GetXmlScaleChildCount(0, _scaleIndex);
            }
        }

        /// <summary>
        /// Fails if the element is missing or has fewer fields than ProgramInfoField holds.
        /// Otherwise fields map by position: 0 to Name, 1 to the FPGA file name and 2 to the model.
        /// </summary>
        public bool GetProgramInfo(int itemIndex, ref FuncCardProgramInfo itemInfo)
        {
            string[] fieldName = null;
            string[] fieldValue = null;
            int fieldCount = 0;

            lock (this)
            {
                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;//itemIndex为待查找项的在功能卡文件属性信息项中的顺序位置
                if (!GetXmlScaleElement(1, _scaleIndex, out fieldCount,
                                out fieldName, out fieldValue))
                {
                    return false;
                }               
                if (fieldCount < ProgramInfoField.Length)
                {
                    return false;
                }
            }

            try
            {
                itemInfo.Name = fieldValue[0];
                itemInfo.FuncCardFPGAFileName = fieldValue[1];
                itemInfo.FuncCardModel = fieldValue[2];
            }
            catch (System.Exception )
            {
                return false;
            }
            
            return true;
        }

        public bool AddProgramInfo(FuncCardProgramInfo itemInfo)
        {
            int count=0;
            lock (this)
            {
                // The nested lock in GetProgramInfoCount succeeds because C# locks are re-entrant
                // on the same thread.
                GetProgramInfoCount(out count);//count为当前程序信息项的数量

                _scaleIndex[0] = 0;
                // Using the current count as the position appends the entry at the end: with 2
                // entries it goes to position 2.
                _scaleIndex[1] = count;
                _programInfoValue[0] = itemInfo.Name;
                _programInfoValue[1] = itemInfo.FuncCardFPGAFileName;
                _programInfoValue[2] = itemInfo.FuncCardModel;

                return AddXmlScaleElement(1, _scaleIndex,
                                          ProgramInfoField.Length,
                                          _pragramInfoName,
                                          _programInfoValue);
            }
        }

        public bool RemoveProgramInfo(int itemIndex)
        {
            lock (this)
            {
                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;//itemIndex为待移除的程序信息项的顺序位置
                // Positions of later entries shift down after a removal, so stored indexes go
                // stale.
                return RemoveXmlScaleElement(1, _scaleIndex);
            }
        }


        /// <summary>
        /// Its Length of 3 is both the minimum field count for a read and the number of fields
        /// written on add.
        /// </summary>
        static public string[] ProgramInfoField = new string[]
            {"Name","FuncCardFPGA","FuncCardModel"};
    }
}
