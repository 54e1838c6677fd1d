/*
 * Defines the data passed into and out of the flash check service. A request names the port, the
 * selected scan boards, the screen origin and the check mode. Reports hold one trace entry per
 * scan board, per-cell coefficient states, and a final result that can be paired with per-board
 * validity and correctness appendices. The service adds one card report per board and appends
 * errors to FlashCheckReport, whose constructor creates both lists so the service can add to them
 * without null checks.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions
{
    /// <summary>
    /// Flash 数据校验服务的输入参数。
    /// 页面负责组织当前网口、选中扫描板和必要的帧缓冲数据。
    /// </summary>
    public sealed class FlashCheckRequest
    {
        public string PortName { get; set; }
        public IList<ScanBoardRegionInfo> ScanBoards { get; set; }
        /// <summary>
        /// Subtracted from each board's X and Y when errors are built, so error start positions are
        /// relative to this point.
        /// </summary>
        public Point ScreenOrigin { get; set; }
        public FlashCheckMode Mode { get; set; }
        public Rectangle SourceRect { get; set; }
        public ushort[] DataSource { get; set; }
        public bool SupportNewHwCoefs { get; set; }
        public bool SupportCompressCoefs { get; set; }
        public IList<CoefValidityCardAppendix> PriorValidityAppendicesForTopologyReuse { get; set; }
    }

    /// <summary>
    /// 单块扫描板的执行追踪结果。
    /// </summary>
    public sealed class FlashCheckCardReport
    {
        public ScanBoardRegionInfo ScanBoard { get; set; }
        /// <summary>
        /// The service sets these flags in pipeline order. When a step fails, the board is skipped,
        /// so every later flag keeps its default of false.
        /// </summary>
        public bool StartCommandSucceeded { get; set; }
        public bool TopologyReadSucceeded { get; set; }
        public bool TopologyParsedSucceeded { get; set; }
        public bool ResultReadSucceeded { get; set; }
        public bool ResultParsedSucceeded { get; set; }
        public bool EvaluationSucceeded { get; set; }
        /// <summary>
        /// Holds the message of the failing step; a later failure can replace an earlier one,
        /// except during the topology read, where the first message is kept.
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// 系数有无校正结果中单个格子的原始状态，四个通道分别对应亮度、高灰1、低灰、高灰2。
    /// </summary>
    public sealed class FlashCoefValidityCell
    {
        public int FlashRow { get; set; }
        public int FlashCol { get; set; }
        public FlashCoefValidityValue Luminance { get; set; }
        public FlashCoefValidityValue FullGrayscale { get; set; }
        public FlashCoefValidityValue LowGray { get; set; }
        public FlashCoefValidityValue FullGrayscale2 { get; set; }
        public bool IsBitLayoutFrom06000 { get; set; }

        /// <summary>各通道共用的原始参考字节。</summary>
        public byte RawCommonCoefByte { get; set; }
        /// <summary>高灰1 原始字节。</summary>
        public byte RawFullGrayscaleByte { get; set; }
        /// <summary>低灰原始字节。</summary>
        public byte RawLowGrayByte { get; set; }
        /// <summary>高灰2 原始字节。</summary>
        public byte RawFullGrayscale2Byte { get; set; }

        public FlashCoefValidityCell()
        {
        }
    }

    public sealed class FlashExtendedCheckReport
    {
        public FlashCheckReport FlashCheck { get; set; }
        public IList<CoefValidityCardAppendix> CoefValidityByCard { get; set; }
        public IList<CoefValidityCardAppendix> CoefCorrectnessByCard { get; set; }
    }

    public sealed class CoefValidityCardAppendix
    {
        public ScanBoardRegionInfo ScanBoard { get; set; }
        /// <summary>
        /// Taken directly from the topology parse of the same board, so the keys follow whatever
        /// the parser produced.
        /// </summary>
        public IDictionary<string, FlashTopologyAndMeaasge> FlashTopology { get; set; }
        public int TopologyRows { get; set; }
        public int TopologyCols { get; set; }
        /// <summary>
        /// When the read fails, ParseSucceeded stays false and Cells stays null; when parsing
        /// fails, Cells still holds whatever the parser returned.
        /// </summary>
        public bool ReadSucceeded { get; set; }
        public bool ParseSucceeded { get; set; }
        public IList<FlashCoefValidityCell> Cells { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// 一次 Flash 同步校验的最终结果。
    /// </summary>
    public sealed class FlashCheckReport
    {
        public FlashCheckReport()
        {
            // Created here so the pipeline can append errors and card reports immediately, even
            // when validation fails before any board is contacted.
            Errors = new List<ErrorFlashCoefScannerInfo>();
            CardReports = new List<FlashCheckCardReport>();
        }

        public bool Executed { get; set; }
        /// <summary>
        /// Set to Errors.Count == 0 only after the pipeline finishes; a rejected request leaves
        /// both this and Executed false.
        /// </summary>
        public bool IsNoError { get; set; }
        public string ErrorMessage { get; set; }
        public IList<ErrorFlashCoefScannerInfo> Errors { get; set; }
        public IList<FlashCheckCardReport> CardReports { get; set; }
    }
}
