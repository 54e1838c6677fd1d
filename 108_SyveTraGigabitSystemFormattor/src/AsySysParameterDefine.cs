/*
 * Declares the shared data types. Two classes nest serializable dictionaries that map integer keys
 * to resolution text. Enums give the set and get operation codes for point detection, network,
 * monitor and mainboard power settings, plus resolutions, platforms, function-card files and
 * product types.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Formattor
{
    public class SystemResolutionInfo
    {
        /// <summary>
        /// SerializableDictionary is used because the standard Dictionary cannot be handled by
        /// XmlSerializer.
        /// </summary>
        public SerializableDictionary<int, string> ResolutionInfo = new SerializableDictionary<int, string>();
    }

    public class AllSystemResolutionInfo
    {
         /// <summary>
         /// Maps each integer key to its own resolution table, which gives a two-level lookup.
         /// </summary>
         public SerializableDictionary<int, SystemResolutionInfo> AllResolutionInfo = new SerializableDictionary<int, SystemResolutionInfo>();
    }

    public enum ClientResolution
    {
        /// <summary>
        /// Values run from 0 to 6 with no gaps.
        /// </summary>
        Resolution256_2048 = 0,
        Resolution512_1024 = 1,
        Resolution800_600 = 2,
        Resolution1024_128 = 3,
        Resolution1024_512 = 4,
        Resolution1526_384 = 5,
        Resolution2048_256 = 6

    }   //系统分辨率列表

    public enum PointDetectConfigOperCode
    {
        /// <summary>
        /// Set is 0 and Get is 1 in each of the three OperCode enums here.
        /// </summary>
        Set = 0,
        Get = 1
    }

    public enum NetWorkParameterOperCode
    {
        Set = 0,
        Get = 1
    }

    public enum MonitorConfigOperCode
    {
        Set = 0,
        Get = 1
    }

    public enum ManagerPlat
    {
        PlutoManager = 0,
        Nebula = 1
    }

    public enum MainBoardPowerOperCode
    {
        SetPowerAdjustList = 0,
        GetPowerAdjustList = 1
    }

    public enum AsySysFunCardOperCode
    {
        GetFunCardFile = 0,
    }   //功能卡文件操作子码

    public enum ProductType
    {
        PSD100 = 0,
        PCC80 = 1,
        PTR300 = 2,
        Y60 = 3
    }
}
