namespace SyveTra.GigabitSystem.Common.Chip
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// 读取芯片使用配置（ChipUsed.config）：厂商、系列、型号三级的芯片树，以XML保存
    /// （根元素ChipMarkers，下为ChipMarker、ChipSeries/ChipSerie、ChipModels/ChipModel）。
    /// 未隐藏（Hide为0）的型号是软件可用的芯片；IsCabinetToolChip为1的型号由机柜工具驱动。
    /// </summary>
    public static class ChipConfigHelper
    {
        private const string CHIPUSED_FILENAME = "ChipUsed.config";

        private static Dictionary<int, string> _chipsUsed;

        private static List<ChipModel> _cabinetToolDriveChip = new List<ChipModel>();

        /// <summary>
        /// 最近一次读取的配置中机柜工具可驱动的芯片型号；未读取或读取失败时为空列表。
        /// </summary>
        public static List<ChipModel> CabinetToolDriveChip
        {
            get { return _cabinetToolDriveChip; }
        }

        /// <summary>
        /// 程序目录下配置文件中可用的芯片（芯片编号→名称）。isReload为false且已读取过时返回上次的结果。
        /// </summary>
        public static Dictionary<int, string> GetChipsUsed(bool isReload)
        {
            if (!isReload && _chipsUsed != null)
            {
                return _chipsUsed;
            }
            return GetChipsUsed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CHIPUSED_FILENAME));
        }

        /// <summary>
        /// 指定配置文件中可用的芯片（芯片编号→名称），同时更新机柜工具可驱动的芯片。
        /// 文件不存在或无法解析时返回null。
        /// </summary>
        public static Dictionary<int, string> GetChipsUsed(string fileName)
        {
            List<ChipMarker> markers;
            try
            {
                if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                {
                    return null;
                }
                XmlSerializer serializer = new XmlSerializer(typeof(List<ChipMarker>), new XmlRootAttribute("ChipMarkers"));
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    markers = (List<ChipMarker>)serializer.Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }

            Dictionary<int, string> chipsUsed = new Dictionary<int, string>();
            List<ChipModel> cabinetToolChips = new List<ChipModel>();
            foreach (ChipMarker marker in markers ?? new List<ChipMarker>())
            {
                foreach (ChipSerie serie in marker.ChipSeries ?? new List<ChipSerie>())
                {
                    foreach (ChipModel model in serie.ChipModels ?? new List<ChipModel>())
                    {
                        if (model.Hide != 0)
                        {
                            continue;
                        }
                        chipsUsed[model.MainID] = model.Text;
                        if (model.IsCabinetToolChip == 1)
                        {
                            cabinetToolChips.Add(model);
                        }
                    }
                }
            }

            _chipsUsed = chipsUsed;
            _cabinetToolDriveChip = cabinetToolChips;
            return chipsUsed;
        }
    }
}
