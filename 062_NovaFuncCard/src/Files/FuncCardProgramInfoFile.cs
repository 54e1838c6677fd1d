/*
 * Keeps a list of program records under a Programs root, plus a common note named ver at level 0.
 * Each record sits at scale level 1 as three ordered key/value pairs: Name, FuncCardFPGA and
 * FuncCardModel. FuncCardProgramInfoIndex fixes the position of each pair, and EndFlag gives their
 * count, 3, which sizes the arrays and checks reads. Count, get, add and remove lock
 * lockGetProgramInfoCount, set _scaleIndex[0] to 0, set _scaleIndex[1] to the record index where
 * one is needed, and then call the XmlFile base.
 */
using System;
using Nova.Xml;
using SyveTra.GigabitSystem.Common;
using Nova.FuncCard.Files;
using SyveTra.GigabitSystem.Log;

namespace Nova.FuncCard.Files
{
    public class FuncCardProgramInfoFile : XmlFile
    {
        //Common Item
        private static string[] ProgramInfoField = {"Name","FuncCardFPGA","FuncCardModel"};

        enum FuncCardProgramInfoIndex
        { 
            Name,
            FuncCardFPGA,
            FuncCardModel,
            EndFlag,
        }

        private const string VerTitle = "ver";
        /// <summary>
        /// Each read goes to the file through GetCommonNote; a write caches the value in _ver and
        /// stores it at level 0, position 0.
        /// </summary>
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

        private int[] _scaleIndex = new int[2];
        /// <summary>
        /// _pragramInfoName is filled once by the constructor; _programInfoValue is overwritten on
        /// every add, so it only holds the last record written.
        /// </summary>
        private string[] _pragramInfoName = new string[(int)FuncCardProgramInfoIndex.EndFlag];
        private string[] _programInfoValue = new string[(int)FuncCardProgramInfoIndex.EndFlag];
        private string _ver = "";
        private readonly object lockGetProgramInfoCount = new object();
        private readonly object lockGetProgramInfo = new object();
        private readonly object lockAddProgramInfo = new object();
        private readonly object lockRemoveProgramInfo = new object();
        public FuncCardProgramInfoFile(string szXmlPathName, XmlFileFlag XmlFlag, out bool bSuccess)
            : base(szXmlPathName, XmlFlag, "Programs", out bSuccess)
        {
            // _szScales is a base-class array; slot 0 gets Programs, the same name passed as the
            // root, and slot 1 gets VersionInfo.
            _szScales[0] = "Programs";
            _szScales[1] = "VersionInfo";
            for (int i = 0; i < (int)FuncCardProgramInfoIndex.EndFlag; i++)
            {
                _pragramInfoName[i] = ProgramInfoField[i];                
            }
            
        }

        public void GetProgramInfoCount(out int count)
        {
            lock (lockGetProgramInfoCount)
            {
                _scaleIndex[0] = 0;
                // Number of children under level-0 position 0; AddProgramInfo uses it as the next
                // record index.
                count = GetXmlScaleChildCount(0, _scaleIndex);
            }            
        }

        public bool GetProgramInfo(int itemIndex, ref FuncCardProgramInfo itemInfo)
        {
            string[] szKeys = null, szValues = null;
            int keyCount = 0;
            lock (lockGetProgramInfoCount)
            {
                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;
                // A false result from the base read ends the method with false and leaves itemInfo
                // untouched.
                if (!GetXmlScaleElement(1, _scaleIndex, ref keyCount,ref szKeys, ref szValues))
                {
                    return false;
                }

                // Fewer than three pairs are rejected; extra pairs are ignored because values are
                // taken by position, not by key name.
                if (keyCount < (int)FuncCardProgramInfoIndex.EndFlag)
                {
                    return false;
                }
            }

            // The lock is already released here, since only local arrays are read; a null itemInfo
            // throws NullReferenceException, which the catch logs and turns into false.
            try
            {
                //机型信息
                //0、Name
                //1、FuncCardFPGA
                //2、FuncCardModel
                //3、EndFlag
                itemInfo.Name = szValues[0];
                itemInfo.FuncCardFPGAFileName = szValues[1];
                itemInfo.FuncCardModel = szValues[2];
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("GetModuleItem异常:{0}", ex.Message));
                return false;
            }
            return true;
        }

        public bool AddProgramInfo(FuncCardProgramInfo itemInfo)
        {
            lock (lockGetProgramInfoCount)
            {
                // Monitor locks are reentrant, so the nested count call takes the same lock on
                // this thread without blocking.
                int count = 0;
                // The new item goes at an index equal to the current count, which is the end of
                // the list. The count call takes the same lock object.
                GetProgramInfoCount(out count);

                _scaleIndex[0] = 0;
                _scaleIndex[1] = count;
                _programInfoValue[0] = itemInfo.Name;
                _programInfoValue[1] = itemInfo.FuncCardFPGAFileName;
                _programInfoValue[2] = itemInfo.FuncCardModel;
                // For example, with two records stored, the count is 2 and the new record is
                // written at level-1 index 2.
                return AddXmlScaleElement(1, _scaleIndex, (int)FuncCardProgramInfoIndex.EndFlag, _pragramInfoName, _programInfoValue);
            }
        }

        public bool RemoveProgramInfo(int itemIndex)
        {
            lock (lockGetProgramInfoCount)
            {
                _scaleIndex[0] = 0;
                _scaleIndex[1] = itemIndex;
                // The result of the base removal is returned unchanged.
                return RemoveXmlScaleElement(1, _scaleIndex);
            }            
        }
    }

    /// <summary>
    /// Plain holder filled by GetProgramInfo and read by AddProgramInfo; FuncCardFPGAFileName is
    /// stored under the FuncCardFPGA key.
    /// </summary>
    public class FuncCardProgramInfo
    {
        public string Name;
        public string FuncCardFPGAFileName;
        public string FuncCardModel;
    }
}
