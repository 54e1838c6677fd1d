/*
 * Posts screen topology, combined-screen data and module data to three REST endpoints through the
 * shared RestFulClient instance. Each method turns the client's callback into a blocking
 * true/false result. It creates an unstarted empty Task, posts the request, then waits on that
 * task. The callback sets the flag and starts the task, which releases the wait.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using Nova.Monitoring.Common;
using RestSharp;

namespace Nova.Care.Service
{
    public class NovaICareV2Com:INovaICareV2
    {
        public bool UpDataScreenInfo(ScreenInfoUpLoadRequest request)
        {
            // Wait returns only after the callback starts this task, so the method blocks until
            // the callback runs.
            Task retask = new Task(() => { });
            bool reflag = false;
            RestFulClient.Instance.Post("api/index/topologyData", request, (response =>
            {
                // A null response, or any status other than Completed, leaves the flag false.
                // Completed means the request finished at the transport level; it does not check
                // the HTTP status code.
                if (response != null &&response.ResponseStatus == ResponseStatus.Completed)
                {
                    reflag = true;
                }
                retask.Start();
            }));
            retask.Wait();
            return reflag;
        }

        public bool UploadCombinScreen(NovaCareCombinScreenRequest request) {
            Task retask = new Task(() => { });
            bool reflag = false;

            RestFulClient.Instance.Post("api/index/combinScreen", request, (response =>
            {
                if (response != null && response.ResponseStatus == ResponseStatus.Completed)
                {
                    reflag = true;
                }
                retask.Start();
            }));
            retask.Wait();
            return reflag;
        }

        public bool UploadModule(ModuleUploadRequest request) {
            Task retask = new Task(() => { });
            bool reflag = false;

            RestFulClient.Instance.Post("api/index/modulesData", request, (response =>
            {
                if (response != null && response.ResponseStatus == ResponseStatus.Completed)
                {
                    reflag = true;
                }
                retask.Start();
            }));
            retask.Wait();
            return reflag;
        }
    }
}
