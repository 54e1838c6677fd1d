namespace Nova.Care.Service
{
    /// <summary>
    /// key模板提取
    /// </summary>
    public class KeyTemplate
    {
        #region Key 模板
        /// <summary>
        /// 发送卡信息key
        /// </summary>
        public static string SenderKeyTemp = "2|{0}|4|010002{1}{2}00";

        /// <summary>
        /// 发送卡端口信息key
        /// </summary>
        public static string SenderPortKeyTemp = "2|{0}|4|010002{1}03{2}{3}00";

        /// <summary>
        /// 接收卡信息key
        /// </summary>
        public static string ScanBDKeyTemp = "5|{0}|4|010002{1}03{2}05{3}{4}00";

        /// <summary>
        /// 监控工具id(同步,休眠，功耗)参数 001f  
        /// </summary>
        public static string MonitorKeyTemp = "6|{0}|4|010002{1}03{2}05{3}0600{4}00";

        /// <summary>
        /// 监控工具id(温度，风扇监控，电压报警，保护功能(大屏休眠)) 参数 0000
        /// </summary>
        public static string MonitorKeyExTemp = "6|{0}|4|010002{1}03{2}05{3}0600{4}{5}";

        /// <summary>
        /// 智能模组（宽，高）
        /// </summary>
        public static string SmartModelkeyTemp = "C|{0}|4|010002{1}03{2}05{3}0D{4}0E{5}{6}00";
        #endregion

        #region 功能
        /// <summary>
        /// 获取发送卡Key
        /// </summary>
        /// <param name="type">设备类型</param>
        /// <param name="senderIndex">发送卡序列号</param>
        /// <returns></returns>
        public static string GetSenderKey(PhysicalTypeV2 type, byte senderIndex)
        {
            // The type is written twice: as bare hex for the first field ("X", so 10 gives "A")
            // and as two-digit hex near the end ("X2", so 10 gives "0A"). Sender index 1 with type
            // 10 gives "2|A|4|0100020 10A00".
            return string.Format(KeyTemplate.SenderKeyTemp, ((byte)type).ToString("X"), senderIndex.ToString("X2"), ((byte)type).ToString("X2"));
        }

        /// <summary>
        /// 获取发送卡口key
        /// </summary>
        /// <param name="type">设备类型</param>
        /// <param name="senderIndex">发送卡序列号</param>
        /// <param name="portIndex">口号</param>
        /// <returns></returns>
        public static string GetSenderPortKey(PhysicalTypeV2 type, byte senderIndex, byte portIndex)
        {
            // Same layout as the sender key with "03" and the two-digit port inserted; port 2 adds
            // "0302".
            return string.Format(KeyTemplate.SenderPortKeyTemp, ((byte)type).ToString("X"), senderIndex.ToString("X2"), portIndex.ToString("X2"), ((byte)type).ToString("X2"));
        }

        /// <summary>
        /// 获取接收卡key
        /// </summary>
        /// <param name="type">设备类型</param>
        /// <param name="senderIndex">发送卡序列号</param>
        /// <param name="portIndex">口号</param>
        /// <param name="scanbdIndex">接收卡序列号</param>
        /// <returns></returns>
        public static string GetScanBDKey(PhysicalTypeV2 type, byte senderIndex, byte portIndex,byte scanbdIndex)
        {
            // Extends the port key with "05" and the two-digit receiver index; the leading field
            // is 5 instead of 2.
            return string.Format(KeyTemplate.ScanBDKeyTemp, ((byte)type).ToString("X"), senderIndex.ToString("X2"), portIndex.ToString("X2"), scanbdIndex.ToString("X2"), ((byte)type).ToString("X2"));
        }


        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="type">设备类别</param>
        /// <param name="senderIndex">发送卡序列号</param>
        /// <param name="portIndex">口号</param>
        /// <param name="scanbdIndex">接收卡序列号</param>
        /// <returns></returns>
        public static string GetMonitorExCard(PhysicalTypeV2 type, byte senderIndex, byte portIndex, byte scanbdIndex)
        {
            // Builds on the receiver key with "0600", the two-digit type, then a fixed "00" at the
            // end.
            return string.Format(KeyTemplate.MonitorKeyTemp,  ((byte)type).ToString("X"), senderIndex.ToString("X2"), portIndex.ToString("X2"), scanbdIndex.ToString("X2"), ((byte)type).ToString("X2"));
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="type">设备类别</param>
        /// <param name="senderIndex">发送卡序列号</param>
        /// <param name="portIndex">口号</param>
        /// <param name="scanbdIndex">接收卡序列号</param>
        /// <returns></returns>
        public static string GetMonitorFanAndMonitorCare(PhysicalTypeV2 type, byte senderIndex, byte portIndex, byte scanbdIndex, byte index)
        {
            // Like the monitor key, except the trailing "00" is replaced by the two-digit index,
            // so index 0 gives the same string as GetMonitorExCard.
            return string.Format(KeyTemplate.MonitorKeyExTemp,  ((byte)type).ToString("X"), senderIndex.ToString("X2"), portIndex.ToString("X2"), scanbdIndex.ToString("X2"), ((byte)type).ToString("X2"), index.ToString("X2"));
        }

        /// <summary>
        /// 获取智能模组
        /// </summary>
        /// <param name="type">设备类别</param>
        /// <param name="senderIndex">发送卡序列号</param>
        /// <param name="portIndex">口号</param>
        /// <param name="scanbdIndex">接收卡序列号</param>
        /// <param name="smartCol">当前模组的列数</param>
        /// <param name="smartY">当前模组的行数</param>
        /// <returns></returns>
        public static string GetSmartModelKey(PhysicalTypeV2 type, byte senderIndex, byte portIndex, byte scanbdIndex,byte smartCol ,byte smartY)
        {
            // Column and row go after "0D" and "0E" as two-digit hex, in that order; swapping
            // smartCol and smartY gives a different key.
            return string.Format(KeyTemplate.SmartModelkeyTemp, ((byte)type).ToString("X"), senderIndex.ToString("X2"), portIndex.ToString("X2"), scanbdIndex.ToString("X2"), smartCol.ToString("X2"), smartY.ToString("X2"), ((byte)type).ToString("X2"));
        }
        #endregion
    }
}
