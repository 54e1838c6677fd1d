/*
 * Holds an input-source switching setup, which is a switch mode plus a list of records that each
 * pair a schedule with an input source, and turns it into XML text and back with XmlSerializer.
 * Serializing writes to a StringWriter, reparses the text into an XmlDocument, trims it with Clean
 * and drops a leading CR LF. Deserializing reads the text back and deep-copies each record into a
 * fresh config. The Clone methods on the three data classes build copies that share no lists,
 * arrays or records. Two EventArgs classes carry the current mode and source, and one of them also
 * carries a config, to event handlers.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public class TimeSwitchConfig : ICloneable
    {
        /// <summary>
        /// The constructor assigns another new list over this one, so a new config starts with an
        /// empty record list.
        /// </summary>
        private List<TimeSwitchRecord> _switchRecords = new List<TimeSwitchRecord>();

        public List<TimeSwitchRecord> SwitchRecords
        {
            get { return _switchRecords; }
            set { _switchRecords = value; }
        }

        private InputSwitchType _switchType = InputSwitchType.Manual;

        public InputSwitchType SwitchType
        {
            get { return _switchType; }
            set { _switchType = value; }
        }

        public TimeSwitchConfig()
        {
            SwitchRecords = new List<TimeSwitchRecord>();
        }

        /// <summary>
        /// Returns true and the XML text on success; if any step throws, it returns false and sets
        /// serializedString to an empty string.
        /// </summary>
        public static bool SerializeTimeSwitchConfig(TimeSwitchConfig configInfo, out String serializedString)
        {
            bool retValue = false;
            try
            {
                // Gives the same type as typeof(TimeSwitchConfig), which is the root type the
                // serializer expects.
                Type XmlFormatterType = new TimeSwitchConfig().GetType();
                XmlSerializer mySerializer = new XmlSerializer(XmlFormatterType);

                TextWriter writer = new StringWriter();
                mySerializer.Serialize(writer, configInfo);
                writer.Flush();
                string str = writer.ToString();
                writer.Close();
                writer = null;

                XmlDocument _doc = new XmlDocument();
                // Keeps the serializer's line breaks and indentation as nodes, so OuterXml keeps
                // the same layout; the break after the XML declaration also survives, which is why
                // the CR LF check below is needed.
                _doc.PreserveWhitespace = true;
                _doc.LoadXml(str);
                // Clean removes the declaration, so the text now begins with the line break that
                // followed it.
                _doc = Clean(_doc);
                str = _doc.OuterXml;

                // Strips that break when it is CR LF, so the result starts directly with the root
                // element tag.
                if (str[0] == (char)13 && str[1] == (char)10)
                {
                    str = str.Substring(2, str.Length - 2);
                }


                serializedString = str;
                retValue = true;
            }
            catch (Exception)
            {
                retValue = false;
                serializedString = String.Empty;
            }
            return retValue;
        }

        /// <summary>
        /// configInfo is never null on return: if parsing fails it stays the empty config created
        /// here, and the method returns false.
        /// </summary>
        public static bool DeserializeTimeSwitchConfig(string deserializeString, out TimeSwitchConfig configInfo)
        {
            configInfo = new TimeSwitchConfig();
            bool retValue = false;
            try
            {
                Type XmlFormatterType = new TimeSwitchConfig().GetType();
                XmlSerializer mySerializer = new XmlSerializer(XmlFormatterType);

                TextReader reader = new StringReader(deserializeString);
                TimeSwitchConfig cfg = (TimeSwitchConfig)mySerializer.Deserialize(reader);

                // Fills the pre-made config from the parsed one instead of returning it, so the
                // caller gets records cloned from the parsed objects.
                configInfo.SwitchType = cfg.SwitchType;

                foreach (TimeSwitchRecord info in cfg.SwitchRecords)
                {
                    configInfo._switchRecords.Add((TimeSwitchRecord)info.Clone());
                }

                reader.Close();
                reader = null;
                retValue = true;
            }
            catch (Exception)
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Edits the document in place and returns the same instance. The first child is removed
        /// unconditionally on the assumption that it is the XML declaration. RN then becomes the
        /// first remaining element, which is the root.
        /// </summary>
        private static XmlDocument Clean(XmlDocument doc)
        {
            doc.RemoveChild(doc.FirstChild);
            XmlNode RN = doc.FirstChild;
            foreach (XmlNode N in doc.ChildNodes)
            {
                if (N.NodeType == XmlNodeType.Element)
                {
                    RN = N;
                    break;
                }
            }

            // Attributes is null for nodes that are not elements, such as whitespace. This guard
            // covers the case where no element is found and RN stays on a whitespace node.
            if (RN.Attributes != null)
            {
                XmlAttribute xa = null;
                xa = RN.Attributes["xmlns:xsd"];
                if (xa != null)
                    RN.Attributes.Remove(xa);

                xa = RN.Attributes["xmlns:xsi"];
                if (xa != null)
                    RN.Attributes.Remove(xa);
            }
            return doc;
        }

        /// <summary>
        /// Copies the mode and clones every record, so changes to the copy's list or schedules
        /// never reach this instance.
        /// </summary>
        public object Clone()
        {
            TimeSwitchConfig newObj = new TimeSwitchConfig();
            newObj.SwitchType = this.SwitchType;
            newObj.SwitchRecords = new List<TimeSwitchRecord>();
            foreach (TimeSwitchRecord info in this.SwitchRecords)
            {
                newObj.SwitchRecords.Add((TimeSwitchRecord)info.Clone());
            }
            return newObj;
        }
    }

    /// <summary>
    /// One entry in the schedule: when to switch (Time) and which input to switch to (Source).
    /// </summary>
    public class TimeSwitchRecord : IEquatable<TimeSwitchRecord>, ICloneable
    {
        public SwitchTime Time = new SwitchTime();
        public InputSource Source = InputSource.Player;

        /// <summary>
        /// Two records match when their schedules match under SwitchTime.Equals and their sources
        /// are the same enum value.
        /// </summary>
        public bool Equals(TimeSwitchRecord other)
        {
            if (other == null) return false;

            if (!this.Time.Equals(other.Time)) return false;

            if (!(this.Source == other.Source)) return false;

            return true;
        }

        public object Clone()
        {
            return new TimeSwitchRecord()
            {
                Time = (SwitchTime)Time.Clone(),
                Source = this.Source
            };
        }
    }

    public class SwitchTime : IEquatable<SwitchTime>, ICloneable
    {
        /// <summary>
        /// Start and end dates count in Equals only when this flag is true; otherwise they are
        /// ignored.
        /// </summary>
        public bool IsSetValideDate = false;
        /// <summary>
        /// StartDate, EndDate and SwicthTime all start at the same midnight value until they are
        /// set.
        /// </summary>
        public DateTime StartDate = new DateTime(1753, 1, 1, 0, 0, 0);
        public DateTime EndDate = new DateTime(1753, 1, 1, 0, 0, 0);
        public bool IsSetValideDayOfWeek = false;
        /// <summary>
        /// Seven flags, all on by default; they count in Equals only when IsSetValideDayOfWeek is
        /// true.
        /// </summary>
        public bool[] DayOfWeekInfomation = new bool[7]{true,true,true,true,true,true,true};
        public DateTime SwicthTime = new DateTime(1753, 1, 1, 0, 0, 0);

        /// <summary>
        /// Compares only what each flag turns on. For example, two times that both have
        /// IsSetValideDate false but different StartDate values are still equal. Dates are compared
        /// by year, month and day. SwicthTime is compared by hour, minute and second, so 08:30:00
        /// on one day equals 08:30:00 on any other day.
        /// </summary>
        public bool Equals(SwitchTime other)
        {
            if (other == null) return false;

            if (!(this.IsSetValideDate == other.IsSetValideDate)) return false;
            if (this.IsSetValideDate && other.IsSetValideDate)
            {
                if (this.StartDate.Year != other.StartDate.Year || this.StartDate.Month != other.StartDate.Month || this.StartDate.Day != other.StartDate.Day)
                    return false;
                if (this.EndDate.Year != other.EndDate.Year || this.EndDate.Month != other.EndDate.Month || this.EndDate.Day != other.EndDate.Day)
                    return false;
            }
            if (!(this.IsSetValideDayOfWeek == other.IsSetValideDayOfWeek)) return false;
            if (this.IsSetValideDayOfWeek && other.IsSetValideDayOfWeek)
            {
                for (int i = 0; i < this.DayOfWeekInfomation.Length; i++)
                {
                    if (!(this.DayOfWeekInfomation[i] == other.DayOfWeekInfomation[i]))
                        return false;
                }
            }
            if (this.SwicthTime.Hour != other.SwicthTime.Hour || this.SwicthTime.Minute != other.SwicthTime.Minute || this.SwicthTime.Second != other.SwicthTime.Second)
                return false;

            return true;
        }

        /// <summary>
        /// Rebuilding each DateTime from its parts down to the second drops any milliseconds and
        /// sets Kind to Unspecified, so the copy can differ from the source below the second.
        /// </summary>
        public object Clone()
        {
            SwitchTime newObj = new SwitchTime();

            newObj.IsSetValideDate = this.IsSetValideDate;
            newObj.StartDate = new DateTime(
                this.StartDate.Year,
                this.StartDate.Month,
                this.StartDate.Day,
                this.StartDate.Hour,
                this.StartDate.Minute,
                this.StartDate.Second);
            newObj.EndDate = new DateTime(
                this.EndDate.Year,
                this.EndDate.Month,
                this.EndDate.Day,
                this.EndDate.Hour,
                this.EndDate.Minute,
                this.EndDate.Second);
            newObj.IsSetValideDayOfWeek = this.IsSetValideDayOfWeek;
            // Allocates a new array and copies it element by element, so the clone does not share
            // the day flags with this instance.
            newObj.DayOfWeekInfomation = new bool[this.DayOfWeekInfomation.Length];
            for (int i = 0; i < this.DayOfWeekInfomation.Length; i++)
            {
                newObj.DayOfWeekInfomation[i] = this.DayOfWeekInfomation[i];
            }
            newObj.SwicthTime = new DateTime(
                this.SwicthTime.Year,
                this.SwicthTime.Month,
                this.SwicthTime.Day,
                this.SwicthTime.Hour,
                this.SwicthTime.Minute,
                this.SwicthTime.Second);



            return newObj;
        }
    }

    #region Event
    /// <summary>
    /// Read-only payload set once in the constructor; CurTimeSwitchConfig is whatever reference the
    /// sender passed and may be null.
    /// </summary>
    public class SetInputSourceInfoEventArgs : EventArgs
    {
        InputSwitchType _inputSwitchType = InputSwitchType.Manual;
        InputSource _inputSource = InputSource.Player;
        TimeSwitchConfig _timeSwitchConfig = null;

        public InputSwitchType CurInputSwitchType
        {
            get { return _inputSwitchType; }
        }

        public InputSource CurInputSource
        {
            get { return _inputSource; }
        }

        public TimeSwitchConfig CurTimeSwitchConfig
        {
            get { return _timeSwitchConfig; }
        }

        public SetInputSourceInfoEventArgs(InputSwitchType curInputSwitchType, InputSource curInputSource, TimeSwitchConfig curTimeSwitchConfig)
        {
            _inputSwitchType = curInputSwitchType;
            _inputSource = curInputSource;
            _timeSwitchConfig = curTimeSwitchConfig;
        }
    }

    /// <summary>
    /// Same as SetInputSourceInfoEventArgs but without a config, carrying only the mode and source.
    /// </summary>
    public class InputSourcehTypeChangedEventArgs : EventArgs
    {
        InputSwitchType _inputSwitchType = InputSwitchType.Manual;
        InputSource _inputSource = InputSource.Player;

        public InputSwitchType CurInputSwitchType
        {
            get { return _inputSwitchType; }
        }

        public InputSource CurInputSource
        {
            get { return _inputSource; }
        }

        public InputSourcehTypeChangedEventArgs(InputSwitchType curInputSwitchType, InputSource curInputSource)
        {
            _inputSwitchType = curInputSwitchType;
            _inputSource = curInputSource;
        }
    }
    #endregion Event
}
