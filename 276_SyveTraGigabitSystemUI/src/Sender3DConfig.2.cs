/*
 * Defines serializable setting records for a 3D sender: a delay in three integer units that raises
 * change notifications, a sender configuration that groups four DVIOffset values with such a
 * delay, and a smaller record holding a version, an extension flag and two delay units.
 * Sender3DConfigAccessor writes and reads these records as XML through XmlSerializer, which uses
 * their public read-write properties.
 */
#region

using System;
using SyveTra.GigabitSystem.SystemConfig;
using System.ComponentModel;

#endregion

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Each setter raises PropertyChanged with its own property name on every assignment, even when
    /// the new value equals the old one, so listeners hear about every write.
    /// </summary>
    [Serializable]
    public class EmtDelayTime : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A new instance starts at 30, 30 and 24. No range or unit limit is enforced, so negative
        /// values or values larger than the next unit are stored as given.
        /// </summary>
        private int _ms = 30;
        public int Ms
        {
            get => _ms;
            set
            {
                _ms = value;
                NotifyPropertyChanged("Ms");
            }
        }


        private int _us = 30;

        public int Us
        {
            get => _us;
            set
            {
                _us = value;
                NotifyPropertyChanged("Us");
            }
        }


        private int _ns = 24;

        public int Ns
        {
            get => _ns;
            set
            {
                _ns = value;
                NotifyPropertyChanged("Ns");
            }
        }

        /// <summary>
        /// Nothing is raised while no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    public class Sender3DConfig
    {
        public string ModelID { get => _modelID; set => _modelID = value; }
        public string Version { get => _version; set => _version = value; }
        public int DVIType { get; set; }
        public bool IsEmtExtend { get; set; }
        public int VideoType { get; set; }
        public int LeftRightEyeType { get; set; }
        public DVIOffset DVI1 { get=> _dvi1; set => _dvi1 = value; }
        public DVIOffset DVI2 { get => _dvi2; set => _dvi2 = value; }
        public DVIOffset DVI3 { get => _dvi3; set => _dvi3 = value; }
        public DVIOffset DVI4 { get => _dvi4; set => _dvi4 = value; }
        public EmtDelayTime DelayTime { get=> _delayTime; set => _delayTime = value; }
        public bool IsDVILeftRight { get; set; }


        #region private filed
        /// <summary>
        /// Every field is initialized here, so a new Sender3DConfig has empty strings instead of
        /// null and ready DVIOffset and delay objects until a caller assigns null.
        /// </summary>
        private string _modelID = "";
        private string _version = "";
        private DVIOffset _dvi1 = new DVIOffset();
        private DVIOffset _dvi2 = new DVIOffset();
        private DVIOffset _dvi3 = new DVIOffset();
        private DVIOffset _dvi4 = new DVIOffset();
        private EmtDelayTime _delayTime = new EmtDelayTime();
        #endregion
    }

    [Serializable]
    public class Emt200Config
    {
        /// <summary>
        /// None of these properties has an initializer, so on a new instance Version is null and
        /// the numbers are zero.
        /// </summary>
        public string Version { get; set; }
        public bool IsEmtExtend { get; set; }
        public int Ms { get; set; }
        public int Us { get; set; }
    }
}
