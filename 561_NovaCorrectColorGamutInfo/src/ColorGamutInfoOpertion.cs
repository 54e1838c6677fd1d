using System;
using System.IO;
using System.Xml.Serialization;

namespace Nova.Correct.ColorGamutInfo
{
    /// <summary>
    /// 色域文件读取 (written for the build): reads a gamut file (*.lxy). The tree gives no
    /// layout for it; the file is ColorGamutInfo written by XmlSerializer, its plainest form.
    /// </summary>
    public class ColorGamutInfoOpertion
    {
        /// <summary>
        /// 读取色域文件到 info；isMerge 为 true 时把文件中的批次加入 info 已有的批次，否则替换。
        /// 文件不存在、无法解析或没有系数时返回false，info 不变。
        /// </summary>
        public bool GetExtendCoefResult(string path, bool isMerge, ref ColorGamutInfo info)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            ColorGamutInfo read;
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    read = new XmlSerializer(typeof(ColorGamutInfo)).Deserialize(stream) as ColorGamutInfo;
                }
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            if (read == null || read.ExtendCoefResult.Count == 0)
            {
                return false;
            }
            if (!isMerge || info == null)
            {
                info = read;
                return true;
            }
            foreach (var pair in read.ExtendCoefResult) { info.ExtendCoefResult[pair.Key] = pair.Value; }
            foreach (var pair in read.DicBatchName) { info.DicBatchName[pair.Key] = pair.Value; }
            foreach (var pair in read.BatchColorGamut) { info.BatchColorGamut[pair.Key] = pair.Value; }
            foreach (var pair in read.BatchSData) { info.BatchSData[pair.Key] = pair.Value; }
            info.ExtendCG = read.ExtendCG;
            return true;
        }
    }
}
