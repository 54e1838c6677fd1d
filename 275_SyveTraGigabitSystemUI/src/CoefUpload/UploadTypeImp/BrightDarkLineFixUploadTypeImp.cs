/*
 * Supplies the bright and dark line correction settings to the stable upload. Coefficients go out
 * as bytes converted from a ushort array, two bytes per coefficient, with width and extra rates of
 * 1. The base, receive and set-type addresses come from the strategy. Before writing, it sends a
 * Prepare receive command to every screen port; after each scan board's last packet it sends a
 * Complete command, both at one fixed receive address. The SpeedUp strategy is chosen when the
 * scanner supports the matching function.
 */
using SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy.BrightDarkLineFixStableUploadStrategy;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Torlero.CSharp.Common.Helper;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp
{
    internal class BrightDarkLineFixUploadTypeImp : IUploadTypeImp
    {
        /// <summary>
        /// 亮暗线修正接收系数地址
        /// </summary>
        private const int BrightDarkLineReceiveCoefAddress = 0x010000AE;

        private CustomType _customType = CustomType.NotCustom;
        public CustomType CustomType { get => _customType; set => _customType = value; }

        public string GetTag()
        {
            // Sent as the tag of each write request.
            return "BrightDarkLineFixUpload";
        }
        public int GetWidthRate()
        {
            // A rate of 1 lets WriteCoefs send a full-board area's array without copying it.
            return 1;
        }
        /// <summary>
        /// 获取亮暗线修正上传地址基址
        /// </summary>
        /// <returns></returns>
        public int GetCoefsBaseAddr(UploadStrategy.IUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            // The strategy must implement IBrightDarkLineFixStableUploadStrategy; layerIndex is
            // not used and 0 is always passed.
            return (uploadStrategy as IBrightDarkLineFixStableUploadStrategy).GetBrightDarkLineFixUploadCoefsBaseAddr(0);
        }

        public int GetReceiveCoefsAddr(UploadStrategy.IUploadStrategy uploadStrategy)
        {
            return  (uploadStrategy as IBrightDarkLineFixStableUploadStrategy).GetBrightDarkLineFixUploadCoefsReceiveAddr();
        }

        /// <summary>
        /// 获取亮暗线修正上传 点亮类型/仅加载系数/报84命令 地址
        /// </summary>
        /// <returns></returns>
        public int GetSetCoefTypeAddr(UploadStrategy.IUploadStrategy uploadStrategy)
        {
            return  (uploadStrategy as IBrightDarkLineFixStableUploadStrategy).GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr();
        }

        /// <summary>
        /// 伽玛不变，改变接收系数地址，不加报文头
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
        public bool BeforeWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload, System.Collections.Generic.List<SyveTra.GigabitSystem.Common.ScreenPortAddrInfo> screenPortInfos)
        {
            // Stops at the first port whose Prepare command fails and returns false, so later
            // ports get no command.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (!CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i], ReceiveType.Prepare,
                    BrightDarkLineReceiveCoefAddress))
                {
                    return false;
                }
            }
            return true;
        }

        public bool AfterWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload, Common.ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Called by StableSingleCoefUpload once per scan board, after that board's final
            // packet succeeds.
            return CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, ReceiveType.Complete,
                    BrightDarkLineReceiveCoefAddress);
        }

        public byte[] CoefTransformHandle(UploadStrategy.IUploadStrategy uploadStrategy, ushort[] coefArray, byte layerIndex = 0)
        {
            return Helper.UshortArrayToByteArray(coefArray);
        }

        public StableStrategyType GetStableStrategyType(BaseSingleLayerCoefUpload baseCoefUpload, Common.ILEDDisplayInfo lEDDisplay)
        {
            if (CorrectionGlobal.IsSupport(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, lEDDisplay
                , ScannerFunctionList.BrightDarkLineFixCoefUploadSpeedUp))
                return StableStrategyType.SpeedUp;

            // Any scanner without that function gets the Common strategy.
            return StableStrategyType.Common;
        }

        public int GetCoefSize(UploadStrategy.IUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            // Two bytes per coefficient, matching the ushort values; used to scale pixel offsets
            // to byte addresses.
            return 2;
        }

        public int GetExtraRate()
        {
            // A rate of 1 leaves the byte address at pixel index × coefficient size, before the
            // base is added.
            return 1;
        }
    }
}
