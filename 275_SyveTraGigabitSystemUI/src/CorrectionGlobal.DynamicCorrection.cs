using System.Collections.Generic;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The state and helpers of CorrectionGlobal that the correction pages read and set but no file declares.
    /// </summary>
    internal partial class CorrectionGlobal
    {
        /// <summary>
        /// 当前系数文件是V4数据库（导入时判定；其系数按 CorrectionV4DBOperation 读取）
        /// </summary>
        internal static bool IsV4DB = false;

        /// <summary>
        /// 当前V4数据库的类型（全屏、箱体或模组库），导入时取自数据库信息
        /// </summary>
        internal static DatabaseDBType DatabaseDBType = DatabaseDBType.Screen;

        /// <summary>
        /// 模组系数上传（模组库导入时打开）
        /// </summary>
        internal static bool IsModuleCoefUpload = false;

        /// <summary>
        /// 工厂模组系数上传（工厂上传页按所选方式设置）
        /// </summary>
        internal static bool IsModuleCoefFactoryUpload = false;

        /// <summary>
        /// 工厂上传选的是系数文件夹而不是单个文件
        /// </summary>
        internal static bool IsSelectFloder = false;

        /// <summary>
        /// 校正箱体系数上传
        /// </summary>
        internal static bool IsCorrectionCabinetUpload = false;

        /// <summary>
        /// 支持自适应校正
        /// </summary>
        internal static bool AdaptiveCorrectionIsSupport = false;

        /// <summary>
        /// Flash系数校验（灯板Flash页的“校验系数”按钮随它显示）
        /// </summary>
        internal static bool CorrectionFlashCoefCheck = false;

        /// <summary>
        /// 支持动态（全灰阶）校正：接收卡功能列表里有 DynamicCorrection
        /// </summary>
        internal static bool DynamicCorrectionIsSupport
        {
            get { return IsSupportNew(ScannerFunctionList.DynamicCorrection); }
        }

        /// <summary>
        /// 动态校正的白场层数与多层层数，上传动态灰度信息时记下，读回层间灰阶时按它们取数
        /// </summary>
        internal static int DynamicWhiteLayer = 0;
        internal static int DynamicMulitLayer = 0;

        /// <summary>
        /// 显示屏的接收卡是否支持该功能：按 GetScanFunction 读到的功能列表判定，读不到为不支持
        /// </summary>
        internal static bool IsSupport(ILCTServerBaseProxy serverProxy, string commPort, ILEDDisplayInfo ledDisplay, ScannerFunctionList function)
        {
            Dictionary<ScannerFunctionList, bool> functions = GetScanFunction(serverProxy, commPort, ledDisplay);
            bool isSupport;
            return functions != null && functions.TryGetValue(function, out isSupport) && isSupport;
        }

        /// <summary>
        /// 上传动态校正的灰度信息。exArgs: 多层层数(int), 动态层数(int), 颜色模式(byte), 多层灰阶间隔(byte[]),
        /// 动态灰阶间隔(byte[]), 多层灰阶(uint[]), 动态灰阶(uint[])。多层部分与多层校正相同（UploadGaryInfo），
        /// 动态部分写颜色模式、层数和每层3字节（低字节在前）的灰阶；层数须小于7（读回时的上限）。
        /// </summary>
        internal static bool UploadGaryInfoDynamic(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
            ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            int multiLayerNumber = (int)exArgs[0];
            int dynamicNumber = (int)exArgs[1];
            byte colorMode = (byte)exArgs[2];
            byte[] grayIntervalMultiLayer = (byte[])exArgs[3];
            uint[] grayScaleMultiLayer = (uint[])exArgs[5];
            uint[] grayScaleDynamic = (uint[])exArgs[6];
            if (multiLayerNumber < 0 || multiLayerNumber >= 7 || dynamicNumber < 0 || dynamicNumber >= 7)
            {
                return false;
            }

            if (multiLayerNumber > 0 && !UploadGaryInfo(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, isLast, grayScaleMultiLayer, grayIntervalMultiLayer))
            {
                return false;
            }

            string tag = isLast ? "UploadGrayInfoDynamic_Complete" : "UploadGrayInfoDynamic";
            if (!CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                    (int)TGDataManager.AddressMappingScanner.Scanner_Dynamic_ColorModeAddr, tag, new byte[] { colorMode })
                || !CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                    (int)TGDataManager.AddressMappingScanner.Scanner_NumberLayersAddr, tag, new byte[] { (byte)dynamicNumber })
                || !CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                    (int)TGDataManager.AddressMappingScanner.Scanner_DynamicPosGapAddr, tag, UintsTo3Bytes(grayScaleDynamic, dynamicNumber))
                || !CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                    (int)TGDataManager.AddressMappingScanner.Scanner_MultiLayerPosGapAddr, tag, UintsTo3Bytes(grayScaleMultiLayer, multiLayerNumber)))
            {
                return false;
            }

            DynamicWhiteLayer = dynamicNumber;
            DynamicMulitLayer = multiLayerNumber;
            return true;
        }

        /// <summary>
        /// The first count values, three bytes each, low byte first (the reverse of CommonHelper.ByteArrayToUintArray3).
        /// </summary>
        private static byte[] UintsTo3Bytes(uint[] values, int count)
        {
            byte[] bytes = new byte[3 * count];
            for (int i = 0; i < count; i++)
            {
                bytes[3 * i] = (byte)values[i];
                bytes[3 * i + 1] = (byte)(values[i] >> 8);
                bytes[3 * i + 2] = (byte)(values[i] >> 16);
            }
            return bytes;
        }
    }
}
