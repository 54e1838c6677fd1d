/*
 * Runs flash verification over a set of scan boards through an injected transport, protocol and
 * parser. Three public entry points each pick a tier and decide which appendix lists to collect,
 * then share one pipeline. The pipeline validates the request, writes the start command to every
 * board, and waits once on the last board. Then, for each board that accepted the command, it
 * reads and parses the topology and the check results, optionally reads the validity and
 * correctness regions, and evaluates hardware errors. Step failures become card flags and error
 * entries instead of exceptions; exceptions that do escape are logged and rethrown.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using LCT.DataManager;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions;
using System.Linq;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.UI.Services.FlashCheck.Application
{
    /// <summary>
    /// Flash 数据校验同步服务的第一版实现。
    /// 当前阶段只迁移命令编排、读写、解析和评估逻辑，不直接落到视图。
    /// </summary>
    public sealed class FlashCheckSyncService : IFlashCheckSyncService
    {
        /// <summary>
        /// Reads and writes device memory and polls for idle; every device call in this class goes
        /// through it.
        /// </summary>
        private readonly IFlashCommandTransport _transport;
        /// <summary>
        /// Provides the command value, addresses and data lengths used to talk to the board.
        /// </summary>
        private readonly IFlashCheckProtocol _protocol;
        /// <summary>
        /// Turns raw bytes into topology, check results and coefficient cells, and turns check
        /// results into hardware errors.
        /// </summary>
        private readonly IFlashCheckParser _parser;

        public FlashCheckSyncService(
            IFlashCommandTransport transport,
            IFlashCheckProtocol protocol,
            IFlashCheckParser parser)
        {
            _transport = transport;
            _protocol = protocol;
            _parser = parser;
        }

        /// <summary>
        /// 只跑「硬件自检 tier」；附录为 null。有效性/正确性模式请使用
        /// <see cref="CheckWithCoefValidityRegion"/> 或 <see cref="CheckFlashCoefCorrectness"/>。
        /// </summary>
        public FlashCheckReport Check(FlashCheckRequest request)
        {
            // Logs the full exception, then uses a bare throw so the caller still gets the
            // original stack trace.
            try
            {
                FlashCheckReport report = new FlashCheckReport();
                // Both appendix lists are null, so the pipeline skips the validity and correctness
                // reads entirely.
                this.ExecuteLightPlankVerifyPipeline(
                    request,
                    report,
                    LightPlankFlashVerifyTier.FlashHardwareOnly,
                    null,
                    null);

                // Only logs; the report is returned to the caller whether or not errors were
                // found.
                if (!report.Executed || !report.IsNoError)
                {
                    SystemLogCtrl.Error(string.Format(
                        "FlashCheckSyncService.Check 执行完成但存在错误。tier={0}, executed={1}, isNoError={2}, errorCount={3}, msg={4}",
                        LightPlankFlashVerifyTier.FlashHardwareOnly,
                        report.Executed,
                        report.IsNoError,
                        report.Errors != null ? report.Errors.Count : 0,
                        report.ErrorMessage));
                }

                return report;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format(
                    "FlashCheckSyncService.Check 抛出异常。ex={0}",
                    ex));
                throw;
            }
        }

        /// <summary>
        /// Flash 硬件自检 + 覆盖区域系数有效性。
        /// 若同时需要系数正确性，请使用 <see cref="CheckFlashCoefCorrectness"/>。
        /// </summary>
        public FlashExtendedCheckReport CheckWithCoefValidityRegion(FlashCheckRequest request)
        {
            try
            {
                FlashCheckReport flashCheck = new FlashCheckReport();
                List<CoefValidityCardAppendix> validity = new List<CoefValidityCardAppendix>();
                // A non-null validity list turns on the validity region read for each board. The
                // null correctness list keeps the longer wait and the correctness read off.
                ExecuteLightPlankVerifyPipeline(
                    request,
                    flashCheck,
                    LightPlankFlashVerifyTier.FlashAndCoefValidity,
                    validity,
                    null);

                if (!flashCheck.Executed || !flashCheck.IsNoError)
                {
                    SystemLogCtrl.Error(string.Format(
                        "FlashCheckSyncService.CheckWithCoefValidityRegion 执行完成但存在错误。tier={0}, executed={1}, isNoError={2}, errorCount={3}, appendices={4}, msg={5}",
                        LightPlankFlashVerifyTier.FlashAndCoefValidity,
                        flashCheck.Executed,
                        flashCheck.IsNoError,
                        flashCheck.Errors != null ? flashCheck.Errors.Count : 0,
                        validity.Count,
                        flashCheck.ErrorMessage));
                }

                // CoefCorrectnessByCard is left null here, which tells callers that correctness
                // was not collected.
                return new FlashExtendedCheckReport
                {
                    FlashCheck = flashCheck,
                    CoefValidityByCard = validity
                };
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format(
                    "FlashCheckSyncService.CheckWithCoefValidityRegion 抛出异常。ex={0}",
                    ex));
                throw;
            }
        }

        /// <summary>
        /// Flash 硬件自检 + 系数有效性 + 系数正确性，分别读取并解析有效区与修正区。
        /// </summary>
        public FlashExtendedCheckReport CheckFlashCoefCorrectness(FlashCheckRequest request)
        {
            try
            {
                FlashCheckReport flashCheck = new FlashCheckReport();
                List<CoefValidityCardAppendix> validity = new List<CoefValidityCardAppendix>();
                List<CoefValidityCardAppendix> correctness = new List<CoefValidityCardAppendix>();
                // Passing both lists enables both region reads. It also switches the idle wait to
                // the 180-second budget.
                ExecuteLightPlankVerifyPipeline(
                    request,
                    flashCheck,
                    LightPlankFlashVerifyTier.FlashCoefValidityAndCorrectness,
                    validity,
                    correctness);

                if (!flashCheck.Executed || !flashCheck.IsNoError)
                {
                    SystemLogCtrl.Error(string.Format(
                        "FlashCheckSyncService.CheckFlashCoefCorrectness 执行完成但存在错误。tier={0}, executed={1}, isNoError={2}, errorCount={3}, validityAppendices={4}, correctnessAppendices={5}, msg={6}",
                        LightPlankFlashVerifyTier.FlashCoefValidityAndCorrectness,
                        flashCheck.Executed,
                        flashCheck.IsNoError,
                        flashCheck.Errors != null ? flashCheck.Errors.Count : 0,
                        validity.Count,
                        correctness.Count,
                        flashCheck.ErrorMessage));
                }

                return new FlashExtendedCheckReport
                {
                    FlashCheck = flashCheck,
                    CoefValidityByCard = validity,
                    CoefCorrectnessByCard = correctness
                };
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format(
                    "FlashCheckSyncService.CheckFlashCoefCorrectness 抛出异常。ex={0}",
                    ex));
                throw;
            }
        }

        private void ExecuteLightPlankVerifyPipeline(
            FlashCheckRequest request,
            FlashCheckReport report,
            LightPlankFlashVerifyTier tier,
            IList<CoefValidityCardAppendix> coefValidityAppendices,
            IList<CoefValidityCardAppendix> coefCorrectnessAppendices)
        {
            // Whether a region is read depends only on whether its list is null, not on the tier
            // value.
            bool collectValidity = coefValidityAppendices != null;
            bool collectCorrectness = coefCorrectnessAppendices != null;

            // On rejection, ValidateRequest has already set ErrorMessage. No board is contacted
            // and CardReports stays empty.
            if (!ValidateRequest(request, report))
            {
                SystemLogCtrl.Error("ValidateRequest 校验错误！");
                report.Executed = false;
                report.IsNoError = false;
                return;
            }
            // Command writes use the simple-command timeout with the ten-times multiple; the reads
            // below use the file timeout with the default multiple.
            TransportOptions transportWriteOption = new TransportOptions
            {
                Timeout = Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                TimeoutMultiple = TGDataManager.SendTimeOutMulyiple.TIMEOUT_MULTIPLE_TEN
            };

            TransportOptions transportReadOption = new TransportOptions
            {
                Timeout = Common.CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                TimeoutMultiple = TGDataManager.SendTimeOutMulyiple.TIMEOUT_MULTIPLE
            };
            // Poll budget: 100 retries × 300 ms equals the 30000 ms timeout. The correctness
            // variant below keeps this ratio, with 600 × 300 = 180000 ms.
            WaitOptions waitOptions = new WaitOptions
            {
                Timeout = 30000,
                Interval = 300,
                RetryCount = 100
            };
            // The correctness tier gets a longer idle wait, both for the shared poll after the
            // writes and for the topology retry.
            if (collectCorrectness)
            {
                waitOptions = new WaitOptions
                {
                    Timeout = 180000,
                    Interval = 300,
                    RetryCount = 600
                };
            }
            IList<ScanBoardRegionInfo> scanBoards = request.ScanBoards;
            // The value depends on both tier and mode and is formatted as two uppercase hex digits
            // in the token, for example 10 becomes "FlashVerify.Write0A".
            int checkCommandValue = _protocol.LightPlankVerifyCommandValue(tier, request.Mode);
            string cmdToken = "FlashVerify.Write" + checkCommandValue.ToString("X2");

            //发送指令
            foreach (ScanBoardRegionInfo scanBoard in scanBoards)
            {
                // The card report is added before the write, so each requested board gets exactly
                // one report even if its command fails.
                FlashCheckCardReport cardReport = CreateCardReport(scanBoard);
                report.CardReports.Add(cardReport);

                global::LCT.Utils.Models.ScanBoardPositionNew pos = ToScanBoardPosition(request.PortName, scanBoard);
                // The cast keeps only the low 8 bits of the command value.
                byte[] data = new byte[] { (byte)checkCommandValue };
                TransportWriteResult writeResult = _transport.Write(
                    pos,
                    _protocol.StartCommandAddress,
                    data,
                    cmdToken,
                    transportWriteOption);

                cardReport.StartCommandSucceeded = writeResult.IsSuccess;
                if (!writeResult.IsSuccess)
                {
                    cardReport.ErrorMessage = writeResult.ErrorMessage;
                    // Whole-board errors use an empty rectangle, so the error marks the board
                    // position with zero width and height.
                    report.Errors.Add(CreateError(
                        scanBoard,
                        request.ScreenOrigin,
                         FlashCheckErrorType.CommunicationError,
                        true,
                        new System.Drawing.Rectangle(0, 0, 0, 0)));
                    SystemLogCtrl.Error("下发0x01000074指令失败！");
                }
            }
            // Pauses once after all boards have been commanded, before polling.
            CustomTransform.Delay(1000, 2);
            // ValidateRequest guarantees at least one board, so Count - 1 is a valid index. Only
            // the last commanded board is polled here.
            ScanBoardRegionInfo lastScanBoard = scanBoards[scanBoards.Count - 1];
            global::LCT.Utils.Models.ScanBoardPositionNew lastPos = ToScanBoardPosition(request.PortName, lastScanBoard);
            TransportWaitResult searchResult = _transport.WaitUntilIdle(lastPos, waitOptions);
            // A failed poll is only logged; the per-board loop still runs, and the topology read
            // has its own wait-and-retry.
            if (!searchResult.IsSuccess)
            {
                SystemLogCtrl.Error("第一次01000074 WaitUntilIdle 轮训失败！");
            }
            foreach (ScanBoardRegionInfo scanBoard in scanBoards)
            {
                FlashCheckCardReport cardReport = FindCardReport(report.CardReports, scanBoard);
                // Boards whose start command failed already have a CommunicationError recorded, so
                // they are skipped without adding a second error.
                if (cardReport == null || !cardReport.StartCommandSucceeded)
                {
                    continue;
                }

                global::LCT.Utils.Models.ScanBoardPositionNew pos = ToScanBoardPosition(request.PortName, scanBoard);

                TopologyReadContext topologyContext = new TopologyReadContext
                {
                    ScreenOrigin = request.ScreenOrigin,
                    CardReport = cardReport,
                    Report = report
                };
                TopologyParseResult topologyParse;
                // On failure, the helper has already set the card flags and message and added an
                // error, so the board is simply skipped.
                if (!this.TryReadAndParseFlashTopology(scanBoard, pos, transportReadOption, waitOptions, topologyContext, out topologyParse))
                {
                    continue;
                }

                //读取数据
                int resultLength = _protocol.CheckResultLength(
                    topologyParse.Rows,
                    topologyParse.Cols);
                TransportReadResult readResult = _transport.Read(
                    pos,
                    _protocol.CheckResultAddress,
                    resultLength,
                    "FlashVerify.ReadResult",
                    transportReadOption);

                cardReport.ResultReadSucceeded = readResult.IsSuccess;
                if (!readResult.IsSuccess)
                {
                    cardReport.ErrorMessage = readResult.ErrorMessage;
                    report.Errors.Add(CreateError(
                        scanBoard,
                        request.ScreenOrigin,
                        FlashCheckErrorType.CommunicationError,
                        true,
                        new System.Drawing.Rectangle(0, 0, 0, 0)));
                    SystemLogCtrl.Error("Flash数据校验错误！");
                    continue;
                }

                //数据解析
                CheckResultParseResult checkParse = _parser.ParseCheckResults(
                    readResult.Data,
                    topologyParse.Rows);
                cardReport.ResultParsedSucceeded = checkParse.IsSuccess;
                // An empty result list counts as a parse failure and is reported as
                // CorrectionCodeError, not CommunicationError.
                if (!checkParse.IsSuccess || checkParse.Results.Count == 0)
                {
                    cardReport.ErrorMessage = "Check result parse failed.";
                    report.Errors.Add(CreateError(
                        scanBoard,
                        request.ScreenOrigin,
                        FlashCheckErrorType.CorrectionCodeError,
                        true,
                        new System.Drawing.Rectangle(0, 0, 0, 0)));
                    SystemLogCtrl.Error("ParseCheckResults Flash校验结果数据解析异常！");
                    continue;
                }

                // Assigned only after the appendices are read, so the region reads happen before
                // hardware evaluation.
                IList<ErrorFlashCoefScannerInfo> hardwareErrors;
                if (collectValidity)
                {
                    // Shares the topology dictionary and size with the correctness appendix built
                    // below; the fill methods set the read and parse outcome.
                    CoefValidityCardAppendix validityAppendix = new CoefValidityCardAppendix
                    {
                        ScanBoard = scanBoard,
                        FlashTopology = topologyParse.Topology,
                        TopologyRows = topologyParse.Rows,
                        TopologyCols = topologyParse.Cols
                    };
                    // A validity read failure adds a CommunicationError, but a parse failure only
                    // sets the appendix message. Neither stops the hardware evaluation for this
                    // board.
                    this.FillCoefValidityAppendix(pos, validityAppendix, transportReadOption, report, request.ScreenOrigin);
                    coefValidityAppendices.Add(validityAppendix);
                }

                if (collectCorrectness)
                {
                    CoefValidityCardAppendix correctnessAppendix = new CoefValidityCardAppendix
                    {
                        ScanBoard = scanBoard,
                        FlashTopology = topologyParse.Topology,
                        TopologyRows = topologyParse.Rows,
                        TopologyCols = topologyParse.Cols
                    };
                    this.FillCoefCorrectnessAppendix(pos, correctnessAppendix, transportReadOption, report, request.ScreenOrigin);
                    coefCorrectnessAppendices.Add(correctnessAppendix);
                }

                // Only these hardware errors and the communication errors feed IsNoError.
                // Cell-level appendix results are left for the caller to inspect.
                hardwareErrors = _parser.EvaluateHardware(
                    scanBoard,
                    request.ScreenOrigin,
                    topologyParse.Topology,
                    checkParse.Results);
                // EvaluationSucceeded is true only when the evaluator reports no errors for this
                // board.
                cardReport.EvaluationSucceeded = hardwareErrors.Count == 0;
                foreach (ErrorFlashCoefScannerInfo error in hardwareErrors)
                {
                    report.Errors.Add(error);
                }
            }

            // Executed becomes true even if every board failed; IsNoError then reflects all
            // recorded errors, including communication errors.
            report.Executed = true;
            report.IsNoError = report.Errors.Count == 0;
        }

        /// <summary>读拓扑，失败时轮询后重试一次；成功则解析拓扑，任一步失败则 false。</summary>
        private bool TryReadAndParseFlashTopology(
            ScanBoardRegionInfo card,
            global::LCT.Utils.Models.ScanBoardPositionNew pos,
            TransportOptions readOptions,
            WaitOptions waitOptions,
            TopologyReadContext context,
            out TopologyParseResult topologyParse)
        {
            // Stays null whenever false is returned, so callers must check the return value before
            // using it.
            topologyParse = null;
            TransportReadResult topologyRead = _transport.Read(
                pos,
                _protocol.TopologyAddress,
                _protocol.TopologyLength,
                "FlashVerify.ReadTopology",
                readOptions);
            // One retry only: wait for idle with the tier's wait budget, then read again. If the
            // wait fails, no second read is made and the first failure stands.
            if (!topologyRead.IsSuccess)
            {
                SystemLogCtrl.Error("第一次读Flash拓扑失败，准备轮训再读一次！");
                TransportWaitResult waitResult = _transport.WaitUntilIdle(pos, waitOptions);
                if (waitResult.IsSuccess)
                {
                    SystemLogCtrl.Error("第一次读Flash拓扑失败，轮训成功！");
                    topologyRead = _transport.Read(
                   pos,
                   _protocol.TopologyAddress,
                   _protocol.TopologyLength,
                   "FlashVerify.ReadTopology.Retry",
                   readOptions);
                }
                else
                {
                    SystemLogCtrl.Error("第二次01000074 WaitUntilIdle 轮训失败！");
                    // Stored first so the fallback below does not overwrite it with the read
                    // error.
                    context.CardReport.ErrorMessage = waitResult.ErrorMessage;
                }
            }
            context.CardReport.TopologyReadSucceeded = topologyRead.IsSuccess;
            if (!topologyRead.IsSuccess)
            {
                SystemLogCtrl.Error("Flash拓扑获取失败！");
                // Keeps an earlier wait error message and falls back to the read error only when
                // none was stored.
                if (string.IsNullOrEmpty(context.CardReport.ErrorMessage))
                {
                    context.CardReport.ErrorMessage = topologyRead.ErrorMessage;
                }
                context.Report.Errors.Add(CreateError(
                    card,
                    context.ScreenOrigin,
                    FlashCheckErrorType.CommunicationError,
                    true,
                    new System.Drawing.Rectangle(0, 0, 0, 0)));

                return false;
            }
            topologyParse = _parser.ParseTopology(topologyRead.Data);
            context.CardReport.TopologyParsedSucceeded = topologyParse.IsSuccess;
            // A parse failure is reported as FlashTopologyError, which separates it from the
            // communication failure above.
            if (!topologyParse.IsSuccess)
            {
                SystemLogCtrl.Error("Flash解析失败！");
                context.CardReport.ErrorMessage = "Topology parse failed.";
                context.Report.Errors.Add(CreateError(
                    card,
                    context.ScreenOrigin,
                    FlashCheckErrorType.FlashTopologyError,
                    true,
                    new System.Drawing.Rectangle(0, 0, 0, 0)));

                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks only for a missing request, an empty port name and a missing or empty board list.
        /// ErrorMessage names the first failing check.
        /// </summary>
        private static bool ValidateRequest(FlashCheckRequest request, FlashCheckReport report)
        {
            if (request == null)
            {
                report.ErrorMessage = "Request is null.";
                return false;
            }
            if (string.IsNullOrEmpty(request.PortName))
            {
                report.ErrorMessage = "PortName is required.";
                return false;
            }
            if (request.ScanBoards == null || request.ScanBoards.Count == 0)
            {
                report.ErrorMessage = "ScanBoards is required.";
                return false;
            }

            return true;
        }

        /// <summary>仅用于命令路由与日志，保持与 SenderIndex/PortIndex/ConnectIndex 一致。</summary>
        private static global::LCT.Utils.Models.ScanBoardPositionNew ToScanBoardPosition(string portName, ScanBoardRegionInfo card)
        {
            // The board's ConnectIndex is mapped onto ScanBdIndex; all three indices stay
            // zero-based here.
            return new global::LCT.Utils.Models.ScanBoardPositionNew
            {
                SelectedPortName = portName,
                SenderIndex = card.SenderIndex,
                PortIndex = card.PortIndex,
                ScanBdIndex = card.ConnectIndex
            };
        }

        private static FlashCheckCardReport CreateCardReport(ScanBoardRegionInfo card)
        {
            return new FlashCheckCardReport
            {
                ScanBoard = card
            };
        }

        private void FillCoefValidityAppendix(
            global::LCT.Utils.Models.ScanBoardPositionNew pos,
            CoefValidityCardAppendix appendix,
            TransportOptions readOptions,
            FlashCheckReport report,
            Point screenOrigin)
        {
            // The length comes from the topology rows and columns that the pipeline stored on the
            // appendix.
            int validityLength = _protocol.CoefValidityDataLength(appendix.TopologyRows, appendix.TopologyCols);
            TransportReadResult readResult = _transport.Read(
                pos,
                _protocol.CoefValidityAddress,
                validityLength,
                "FlashCheck.ReadCoefValidity",
                readOptions);
            appendix.ReadSucceeded = readResult.IsSuccess;
            if (readResult.IsSuccess)
            {
                CoefValidityParseResult parsed = _parser.ParseCoefValidity(
                    readResult.Data,
                    appendix.TopologyRows,
                    appendix.TopologyCols);
                appendix.ParseSucceeded = parsed.IsSuccess;
                // Cells is assigned even when parsing failed, so it may hold partial or empty data
                // alongside ParseSucceeded = false.
                appendix.Cells = parsed.Cells;
                if (!parsed.IsSuccess)
                {
                    SystemLogCtrl.Error("系数有无解析数据失败！");
                    appendix.ErrorMessage = "Coef validity parse failed.";
                }
            }
            else
            {
                report.Errors.Add(CreateError(
                    appendix.ScanBoard,
                    screenOrigin,
                    FlashCheckErrorType.CommunicationError,
                    true,
                    new System.Drawing.Rectangle(0, 0, 0, 0)));
                SystemLogCtrl.Error("系数有无读数据失败！");
                appendix.ErrorMessage = readResult.ErrorMessage;
            }
        }

        /// <summary>
        /// 覆盖区域修正正确性：读取与有效性数据同尺寸的修正区缓冲并解析，结果写入附录。
        /// </summary>
        private void FillCoefCorrectnessAppendix(
            global::LCT.Utils.Models.ScanBoardPositionNew pos,
            CoefValidityCardAppendix appendix,
            TransportOptions readOptions,
            FlashCheckReport report,
            Point screenOrigin)
        {
            // Uses the same length formula as the validity read but a different address and the
            // 06000 parser variant.
            int length = _protocol.CoefValidityDataLength(appendix.TopologyRows, appendix.TopologyCols);
            TransportReadResult readResult = _transport.Read(
                pos,
                _protocol.CoefCorrectnessAddress,
                length,
                "FlashCoefCorrectness.Read06000",
                readOptions);
            appendix.ReadSucceeded = readResult.IsSuccess;
            if (readResult.IsSuccess)
            {
                CoefValidityParseResult parsed = _parser.ParseCoefValidity06000(
                            readResult.Data,
                            appendix.TopologyRows,
                            appendix.TopologyCols);
                appendix.ParseSucceeded = parsed.IsSuccess;
                appendix.Cells = parsed.Cells;
                if (!parsed.IsSuccess)
                {
                    SystemLogCtrl.Error("系数正确性解析数据失败！");
                    appendix.ErrorMessage = "Coef correctness parse failed.";
                }
            }
            else
            {
                report.Errors.Add(CreateError(
                    appendix.ScanBoard,
                    screenOrigin,
                    FlashCheckErrorType.CommunicationError,
                    true,
                    new System.Drawing.Rectangle(0, 0, 0, 0)));
                SystemLogCtrl.Error("系数正确性读数据失败！");
                appendix.ErrorMessage = readResult.ErrorMessage;
            }
        }

        private static FlashCheckCardReport FindCardReport(IList<FlashCheckCardReport> cardReports, ScanBoardRegionInfo card)
        {
            foreach (FlashCheckCardReport cardReport in cardReports)
            {
                // Boards are matched by sender, port and connect index. With duplicate boards the
                // first matching report is returned, which can differ from the one created for
                // that board.
                if (cardReport.ScanBoard != null &&
                    cardReport.ScanBoard.SenderIndex == card.SenderIndex &&
                    cardReport.ScanBoard.PortIndex == card.PortIndex &&
                    cardReport.ScanBoard.ConnectIndex == card.ConnectIndex)
                {
                    return cardReport;
                }
            }

            return null;
        }

        private static ErrorFlashCoefScannerInfo CreateError(
            ScanBoardRegionInfo scanBoard,
            Point screenOrigin,
            FlashCheckErrorType errorType,
            bool isScanErrorLevel,
            Rectangle rectangle)
        {
            // Indices become one-based in the error. Start position example: board X = 512, origin
            // X = 128, rectangle X = 0 gives StartX = 384.
            return new ErrorFlashCoefScannerInfo
            {
                SenderIndex = scanBoard.SenderIndex + 1,
                PortIndex = scanBoard.PortIndex + 1,
                ScannerIndex = scanBoard.ConnectIndex + 1,
                ErrorType = errorType,
                IsScanErrorLevel = isScanErrorLevel,
                StartX = scanBoard.X - screenOrigin.X + rectangle.X,
                StartY = scanBoard.Y - screenOrigin.Y + rectangle.Y,
                Width = rectangle.Width,
                Height = rectangle.Height
            };
        }

        /// <summary>
        /// Groups the values TryReadAndParseFlashTopology needs to record a failure on the card and
        /// the overall report.
        /// </summary>
        private sealed class TopologyReadContext
        {
            public Point ScreenOrigin { get; set; }
            public FlashCheckCardReport CardReport { get; set; }
            public FlashCheckReport Report { get; set; }
        }
    }
}
