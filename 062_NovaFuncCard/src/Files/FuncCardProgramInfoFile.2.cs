/*
 * Manages an XML file rooted at Programs in which each VersionInfo child describes one
 * function-card program by three positional values: name, FPGA file name and card model. Items are
 * addressed by the path [0, itemIndex] held in the shared _scaleIndex array. Adding appends at an
 * index equal to the current child count, and reading maps the values back by their
 * FuncCardProgramInfoIndex positions. A separate "ver" note at level 0 holds a version string.
 */
using System;
using Nova.Xml;
using SyveTra.GigabitSystem.Common;

namespace Nova.FuncCard.Files
{
    public class FuncCardProgramInfoFile : XmlFile
    {
        #region [Field]

        private int[] _scaleIndex = new int[2];
        /// <summary>
        /// Both arrays are sized by EndFlag (3). Names are filled once in the constructor, and
        /// values are overwritten on each add.
        /// </summary>
        private string[] _pragramInfoName = new string[(int)FuncCardProgramInfoIndex.EndFlag];
        private string[] _programInfoValue = new string[(int)FuncCardProgramInfoIndex.EndFlag];

        private static string[] ProgramInfoField = { "Name", 
                                                "FuncCardFPGA",
                                                "FuncCardModel"};

        /// <summary>
        /// Gives each field its position within an element. ProgramInfoField and the stored values
        /// must follow this order, and EndFlag must equal the field count.
        /// </summary>
        private enum FuncCardProgramInfoIndex
        {
            Name = 0,
            FuncCardFPGA = 1,
            FuncCardModel= 2,
            EndFlag = 3
        }

        private const string VerTitle = "ver";
        private string _ver = "";

        public string Ver
        {
            get
            {
                _scaleIndex[0] = 0;
                GetCommonNote(0, _scaleIndex, VerTitle, ref _ver);
                return _ver;
            }
            set
            {
                _ver = value;
                _scaleIndex[0] = 0;
                SetCommonNote(0, _scaleIndex, VerTitle, _ver);
            }
        }
        #endregion

        public FuncCardProgramInfoFile(string szXmlPathName, XmlFileFlag XmlFlag, out bool bSuccess)
            : base(szXmlPathName, XmlFlag, "Programs", out bSuccess)
        {
            _szScales[0] = "Programs" ;
            _szScales[1] = "VersionInfo" ;

            for (int i = 0; i < (int)FuncCardProgramInfoIndex.EndFlag; i++)
            {
                _pragramInfoName[i] = ProgramInfoField[i];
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

        public bool GetProgramInfo(int itemIndex, ref FuncCardProgramInfo itemInfo)
        {
            int nValueRecCount = 0;
            String[] szElements = null;
            String[] szValues = null ;            
            lock (this)
            {
                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;
                if (GetXmlScaleElement(1, _scaleIndex, out nValueRecCount, out szElements, out szValues) == false)
                {
                    return false;
                }
                else
                {
                    // An entry with fewer than three values cannot fill every field, so it is
                    // rejected. Any values beyond the third are ignored.
                    if (nValueRecCount < (int)FuncCardProgramInfoIndex.EndFlag)
                    {
                        return false;
                    }
                }
            }

            try
            {
                itemInfo.Name = szValues[(int)FuncCardProgramInfoIndex.Name];
                itemInfo.FuncCardFPGAFileName = szValues[(int)FuncCardProgramInfoIndex.FuncCardFPGA];
                itemInfo.FuncCardModel = szValues[(int)FuncCardProgramInfoIndex.FuncCardModel];               
            }
            catch (Exception)
            {
                // Reached, for example, when itemInfo is null, because assigning its fields then
                // throws.
                return false;
            }

            return true;
        }

        public bool AddProgramInfo(FuncCardProgramInfo itemInfo)
        {
            lock (this)
            {
                int itemIndex = 0;
                // This takes lock(this) again, which does not block because Monitor locks are
                // re-entrant on the same thread. Using the count as the index appends after the
                // last item: with 2 items, the new one goes to index 2.
                GetProgramInfoCount(out itemIndex);

                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;

                _programInfoValue[(int)FuncCardProgramInfoIndex.Name] = itemInfo.Name;
                _programInfoValue[(int)FuncCardProgramInfoIndex.FuncCardFPGA] = itemInfo.FuncCardFPGAFileName;
                _programInfoValue[(int)FuncCardProgramInfoIndex.FuncCardModel] = itemInfo.FuncCardModel;

                return AddXmlScaleElement(1, _scaleIndex, (int)FuncCardProgramInfoIndex.EndFlag, _pragramInfoName, _programInfoValue);
            }
        }

        public bool RemoveProgramInfo(int itemIndex)
        {
            lock (this)
            {
                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;

                return RemoveXmlScaleElement(1, _scaleIndex);
            }
        }
    }

    public class FuncCardProgramInfo
    {
        public string Name;
        public string FuncCardFPGAFileName;
        public string FuncCardModel;
    }
}
