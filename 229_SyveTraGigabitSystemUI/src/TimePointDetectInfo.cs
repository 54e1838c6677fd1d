using System;
using System.IO;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The timed point-detection settings (Frm_SetPointCheckTime): whether it runs, when (every day,
    /// a weekday or a day of the month, at a time), and when a result is mailed (an error-point
    /// count or percent); kept as XML in the config folder.
    /// </summary>
    public class TimePointDetectInfo
    {
        public bool OpenTimePointDetect { get; set; }

        public DateTime PointDetectTime { get; set; }

        public TimePointDetectModel TimePointDetectModelInfo { get; set; }

        public DayOfWeek WeekTimeTypeInfo { get; set; }

        public int PointDetectDay { get; set; }

        public ErrPointSendMailType ErrPointPersentType { get; set; }

        public int ErrPointCount { get; set; }

        public float ErrorPointPersent { get; set; }

        public static bool ReadXmlFile(string fileName, out TimePointDetectInfo info)
        {
            info = null;
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    info = (TimePointDetectInfo)new XmlSerializer(typeof(TimePointDetectInfo)).Deserialize(stream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool SaveXmlFile(string fileName, TimePointDetectInfo info)
        {
            try
            {
                string dir = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (FileStream stream = File.Create(fileName))
                {
                    new XmlSerializer(typeof(TimePointDetectInfo)).Serialize(stream, info);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
