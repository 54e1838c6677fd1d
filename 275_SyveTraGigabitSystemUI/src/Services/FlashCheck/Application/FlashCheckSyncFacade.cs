/*
 * Wraps a blocking Flash-check service in task-returning methods so callers can await a check
 * without tying up their own thread. All three public methods follow the same path. Each queues a
 * delegate on the thread pool and checks the cancellation token once. It then calls the matching
 * synchronous service method, and on any failure logs a one-line request summary before
 * rethrowing. The only shared state is the injected service, which is read-only after
 * construction, so concurrent calls reach the service in parallel; whether that is supported
 * depends on the service.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions;

namespace SyveTra.GigabitSystem.UI.Services.FlashCheck.Application
{
    /// <summary>
    /// Flash检查同步门面实现
    /// 将现有的同步请求处理器包装为异步接口
    /// </summary>
    public sealed class FlashCheckSyncFacade : IFlashCheckSyncFacade
    {
        /// <summary>
        /// Set once in the constructor and used by every async method. A null service is not
        /// rejected here; it would surface as a NullReferenceException inside the task, which the
        /// general catch logs.
        /// </summary>
        private readonly IFlashCheckSyncService _service;

        /// <summary>
        /// 创建Flash检查同步门面实例
        /// </summary>
        /// <param name="service">同步请求处理器</param>
        public FlashCheckSyncFacade(IFlashCheckSyncService service)
        {
            //同步处理器
            _service = service;
        }

        /// <summary>
        /// 异步执行Flash检查
        /// </summary>
        /// <param name="request">Flash检查请求对象</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns>Flash检查报告</returns>
        public Task<FlashCheckReport> CheckAsync(FlashCheckRequest request, CancellationToken cancellationToken)
        {
            // Because the token is also passed to StartNew, a token already cancelled before the
            // delegate starts leaves the task Canceled without running it, and that case produces
            // no log entry. Naming TaskScheduler.Default avoids inheriting TaskScheduler.Current,
            // so the blocking call runs on the thread pool.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    // Cancellation is checked only here, before the blocking call. Once the
                    // service call has started, cancelling the token does not interrupt it.
                    cancellationToken.ThrowIfCancellationRequested();
                    return _service.Check(request);
                }
                catch (OperationCanceledException)
                {
                    SystemLogCtrl.Error(string.Format("FlashCheckSyncFacade.CheckAsync 已取消。{0}", BuildRequestSummary(request)));
                    // An OperationCanceledException whose token matches the one given to StartNew
                    // moves the task to Canceled rather than Faulted. One thrown by the service
                    // with a different token leaves the task Faulted instead.
                    throw;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(string.Format("FlashCheckSyncFacade.CheckAsync 执行失败。{0} ex={1}", BuildRequestSummary(request), ex));
                    // A bare throw keeps the original stack trace, and the task ends Faulted with
                    // the service's exception.
                    throw;
                }
            }, cancellationToken, TaskCreationOptions.None, TaskScheduler.Default);
        }
        /// <summary>
        /// 异步执行带系数有效性区域的 Flash 检查。
        /// </summary>
        /// <param name="request">Flash 检查请求对象。</param>
        /// <param name="cancellationToken">取消令牌。</param>
        /// <returns>带系数有效性区域的 Flash 检查报告。</returns>
        public Task<FlashExtendedCheckReport> CheckWithCoefValidityRegionAsync(FlashCheckRequest request, CancellationToken cancellationToken)
        {
            // Same pattern as CheckAsync, but it delegates to the service's coefficient-validity
            // check and logs under its own method name.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    return _service.CheckWithCoefValidityRegion(request);
                }
                catch (OperationCanceledException)
                {
                    SystemLogCtrl.Error(string.Format("FlashCheckSyncFacade.CheckWithCoefValidityRegionAsync 已取消。{0}", BuildRequestSummary(request)));
                    throw;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(string.Format("FlashCheckSyncFacade.CheckWithCoefValidityRegionAsync 执行失败。{0} ex={1}", BuildRequestSummary(request), ex));
                    throw;
                }
            }, cancellationToken, TaskCreationOptions.None, TaskScheduler.Default);
        }
        /// <summary>
        /// 异步执行 Flash 硬件检查加 Flash 系数正确性检查。
        /// </summary>
        /// <param name="request">Flash 检查请求对象。</param>
        /// <param name="cancellationToken">取消令牌。</param>
        /// <returns>Flash 系数正确性检查报告。</returns>
        public Task<FlashExtendedCheckReport> CheckFlashCoefCorrectnessAsync(FlashCheckRequest request, CancellationToken cancellationToken)
        {
            // Same pattern again, delegating to the hardware-plus-coefficient-correctness check on
            // the service.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    return _service.CheckFlashCoefCorrectness(request);
                }
                catch (OperationCanceledException)
                {
                    SystemLogCtrl.Error(string.Format("FlashCheckSyncFacade.CheckFlashCoefCorrectnessAsync 已取消。{0}", BuildRequestSummary(request)));
                    throw;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(string.Format("FlashCheckSyncFacade.CheckFlashCoefCorrectnessAsync 执行失败。{0} ex={1}", BuildRequestSummary(request), ex));
                    throw;
                }
            }, cancellationToken, TaskCreationOptions.None, TaskScheduler.Default);
        }

        /// <summary>
        /// 构造Flash请求摘要
        /// </summary>
        /// <param name="request">Flash检查请求</param>
        /// <returns>请求摘要字符串</returns>
        private static string BuildRequestSummary(FlashCheckRequest request)
        {
            // Runs inside the catch blocks, so it must not throw itself. That is why a null
            // request, or a null board list, is reported rather than dereferenced.
            if (request == null)
            {
                return "request=null";
            }

            // For example, a request whose ScanBoards is null is summarised with boards=0.
            // PortName and Mode are formatted with their string values.
            int boardCount = request.ScanBoards != null ? request.ScanBoards.Count : 0;
            return string.Format("port={0}, mode={1}, boards={2}",
                request.PortName,
                request.Mode,
                boardCount);
        }
    }
}
