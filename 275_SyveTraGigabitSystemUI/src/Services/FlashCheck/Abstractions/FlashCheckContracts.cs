using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using LCT.Utils.Models;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions
{
    /// <summary>
    /// Flash 检查模式：快速检查或全量（只查硬件）检查，决定发给接收卡的检测命令值。
    /// </summary>
    public enum FlashCheckMode
    {
        HardwareOnly,
        QuickCheck,
    }

    /// <summary>
    /// 灯板 Flash 校验档位：只查 Flash 硬件；再读系数有效性；再读系数正确性。
    /// </summary>
    public enum LightPlankFlashVerifyTier
    {
        FlashHardwareOnly,
        FlashAndCoefValidity,
        FlashCoefValidityAndCorrectness,
    }

    /// <summary>
    /// 一格 Flash 中某一通道系数的有效性。Undefined 是未读到的通道。
    /// </summary>
    public enum FlashCoefValidityValue
    {
        Undefined,
        Valid,
        Invalid,
        NotSupported,
    }

    /// <summary>读写接收卡时的超时时间（毫秒）和超时倍数。</summary>
    public sealed class TransportOptions
    {
        public int Timeout { get; set; }
        public int TimeoutMultiple { get; set; }
    }

    /// <summary>等待接收卡空闲的总超时、轮询间隔（毫秒）和轮询次数。</summary>
    public sealed class WaitOptions
    {
        public int Timeout { get; set; }
        public int Interval { get; set; }
        public int RetryCount { get; set; }
    }

    public sealed class TransportWriteResult
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
    }

    public sealed class TransportReadResult
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public byte[] Data { get; set; }
    }

    public sealed class TransportWaitResult
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>Flash 排布（拓扑）解析结果：行列数和按“行_列”编号的各 Flash。</summary>
    public sealed class TopologyParseResult
    {
        public bool IsSuccess { get; set; }
        public int Rows { get; set; }
        public int Cols { get; set; }
        public IDictionary<string, FlashTopologyAndMeaasge> Topology { get; set; }
    }

    /// <summary>Flash 检测结果解析：每块 Flash 一条结果。</summary>
    public sealed class CheckResultParseResult
    {
        public bool IsSuccess { get; set; }
        public IList<FlashCheckResultInfo> Results { get; set; }
    }

    /// <summary>系数有效性 / 正确性数据解析：每格 Flash 一个单元。</summary>
    public sealed class CoefValidityParseResult
    {
        public CoefValidityParseResult()
        {
            Cells = new List<FlashCoefValidityCell>();
        }

        public bool IsSuccess { get; set; }
        public IList<FlashCoefValidityCell> Cells { get; set; }
    }

    /// <summary>向接收卡写、读和等待空闲。</summary>
    public interface IFlashCommandTransport
    {
        TransportWriteResult Write(ScanBoardPositionNew target, uint addr, byte[] data, string tag, TransportOptions options);

        TransportReadResult Read(ScanBoardPositionNew target, uint addr, int length, string tag, TransportOptions options);

        TransportWaitResult WaitUntilIdle(ScanBoardPositionNew target, WaitOptions options);
    }

    /// <summary>Flash 校验用到的接收卡地址、长度和命令值。</summary>
    public interface IFlashCheckProtocol
    {
        uint StartCommandAddress { get; }
        uint TopologyAddress { get; }
        uint CheckResultAddress { get; }
        uint CoefValidityAddress { get; }
        uint CoefCorrectnessAddress { get; }
        int TopologyLength { get; }

        int CheckCommandValue(FlashCheckMode mode);

        int LightPlankVerifyCommandValue(LightPlankFlashVerifyTier tier, FlashCheckMode mode);

        int CheckResultLength(int rows, int cols);

        int CoefValidityDataLength(int rows, int cols);
    }

    /// <summary>解析接收卡读回的数据，并评估硬件错误。</summary>
    public interface IFlashCheckParser
    {
        TopologyParseResult ParseTopology(byte[] data);

        CheckResultParseResult ParseCheckResults(byte[] data, int rows);

        CoefValidityParseResult ParseCoefValidity(byte[] data, int rows, int cols);

        CoefValidityParseResult ParseCoefValidity06000(byte[] data, int rows, int cols);

        IList<ErrorFlashCoefScannerInfo> EvaluateHardware(ScanBoardRegionInfo scanBoard, Point screenOrigin, IDictionary<string, FlashTopologyAndMeaasge> topology, IList<FlashCheckResultInfo> results);
    }

    /// <summary>同步执行一次 Flash 校验。</summary>
    public interface IFlashCheckSyncService
    {
        FlashCheckReport Check(FlashCheckRequest request);

        FlashExtendedCheckReport CheckWithCoefValidityRegion(FlashCheckRequest request);

        FlashExtendedCheckReport CheckFlashCoefCorrectness(FlashCheckRequest request);
    }

    /// <summary>页面使用的异步 Flash 校验入口。</summary>
    public interface IFlashCheckSyncFacade
    {
        Task<FlashCheckReport> CheckAsync(FlashCheckRequest request, CancellationToken cancellationToken);

        Task<FlashExtendedCheckReport> CheckWithCoefValidityRegionAsync(FlashCheckRequest request, CancellationToken cancellationToken);

        Task<FlashExtendedCheckReport> CheckFlashCoefCorrectnessAsync(FlashCheckRequest request, CancellationToken cancellationToken);
    }
}
