/*
 * Holds the description of one program file, with change notification for data binding. Properties
 * backed by explicit fields raise PropertyChanged through OnPropertyChanged on every set, even
 * when the value is unchanged, while the auto-properties raise nothing. CopyTo copies a subset of
 * the state onto an existing instance. Clone builds a fresh instance and fills it through CopyTo,
 * so both work from the same field list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Nova.DMLayer.Object.ScanBoard
{
    public class Program : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with this as sender and the given name, and does nothing when no
        /// handler is attached; it is virtual so derived types can intercept notifications.
        /// </summary>
        protected internal virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #region Properties
        private bool mark = false;
        public bool Mark
        {
            get { return mark; }
            set
            {
                mark = value;
                OnPropertyChanged("Mark");
            }
        }


        private int number;

        public int Number
        {
            get { return number; }
            set
            {
                number = value;
                OnPropertyChanged("Number");
            }
        }
        private string prograTime;

        public string PrograTime
        {
            get { return prograTime; }
            set
            {
                prograTime = value;
                OnPropertyChanged("PrograTime");
            }
        }

        private string programName;
        public string ProgramName
        {
            get { return programName; }
            set
            {
                programName = value;
                OnPropertyChanged("ProgramName");
            }
        }


        /// <summary>
        /// These path and type strings are plain auto-properties, so setting them raises no
        /// PropertyChanged.
        /// </summary>
        public string ProgramFilePath { get; set; }
        public string ProgramIniFilePath { get; set; }
        public string ProgramNameWithExtension { get; set; }
        public string FileTypeStr { get; set; }

        private string fileModel;
        public string FileModel
        {
            get { return fileModel; }
            set
            {
                fileModel = value;
                OnPropertyChanged("FileModel");
            }
        }

        private string version;
        public string Version
        {
            get { return version; }
            set
            {
                version = value;
                OnPropertyChanged("Version");
            }
        }

        public SampleFrameWork.Utilities.ScanCardIni IniInfo { get; set; }
        public NCPServerCore.Scripts.Models.HardwareUpgrades HardwareInfo { get; set; }
        /// <summary>
        /// Starts as an empty list so callers can add to it without a null check; CopyTo does not
        /// carry it over, so a clone starts with an empty list.
        /// </summary>
        public List<NCPServerCore.Scripts.Models.ChipInfo> SupportChips { get; set; } = new List<NCPServerCore.Scripts.Models.ChipInfo>();

        private bool isLoading = false;
        /// <summary>
        /// IsLoading, IsLoaded and IsLoadedFailed are independent flags: nothing here keeps them
        /// mutually exclusive, and CopyTo does not copy them.
        /// </summary>
        public bool IsLoading
        {
            get { return isLoading; }
            set
            {
                isLoading = value;
                OnPropertyChanged("IsLoading");
            }
        }


        private bool isLoaded;
        public bool IsLoaded
        {
            get { return isLoaded; }
            set
            {
                isLoaded = value;
                OnPropertyChanged("IsLoaded");
            }
        }

        private bool isLoadedFailed;
        public bool IsLoadedFailed
        {
            get { return isLoadedFailed; }
            set
            {
                isLoadedFailed = value;
                OnPropertyChanged("IsLoadedFailed");
            }
        }

        private byte amendmentNum;

        public string MCUVersion { get; set; }
        public string MCUNote { get; set; }
        public string FPGAVersion { get; set; }
        public string FPGANote { get; set; }
        #endregion
        /// <summary>
        /// Excluded from both XML and Json.NET serialization, so it does not survive a save and
        /// reload, yet CopyTo still copies it in memory.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public string FolderId
        {
            get;
            set;
        }

        public Program()
        { }

        public override string ToString()
        {
            // This returns an empty string while ProgramName is still null.
            return this.ProgramName ?? string.Empty;
        }

        /// <summary>
        /// Returns false only for a null target; otherwise it copies the assigned members and
        /// returns true. IniInfo, HardwareInfo, SupportChips, the load flags and the MCU and FPGA
        /// fields keep whatever values the target already had.
        /// </summary>
        public bool CopyTo(Program obj)
        {
            if (null == obj)
            {
                return false;
            }

            Program newObj = obj as Program;

            newObj.ProgramName = this.ProgramName;
            newObj.ProgramFilePath = this.ProgramFilePath;
            newObj.ProgramIniFilePath = this.ProgramIniFilePath;
            newObj.ProgramNameWithExtension = this.ProgramNameWithExtension;
            newObj.FileTypeStr = this.FileTypeStr;
            newObj.FileModel = this.FileModel;
            newObj.Version = this.Version;
            newObj.Mark = this.Mark;
            newObj.Number = this.Number;
            // Writes the backing field directly, so unlike the neighbouring assignments the target
            // raises no PrograTime notification.
            newObj.prograTime = this.PrograTime;
            newObj.FolderId = this.FolderId;

            return true;
        }

        public Program Clone()
        {
            // A freshly created instance is never null, so CopyTo succeeds and Clone never
            // actually returns null.
            Program obj = new Program();

            if (!this.CopyTo(obj))
                return null;
            else
                return obj;
        }
    }
}
