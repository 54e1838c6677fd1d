/*
 * Publishes the DataService operations as a WCF service on a fixed loopback HTTP endpoint, with
 * metadata available over HTTP GET. DataEngine holds one static host: StartService creates and
 * opens it, and StopService tears it down, so it only works after StartService has assigned the
 * host. Each service operation forwards its input to AsyncTestScreen with an empty first argument
 * and the same completion callback, which writes the outcome to the debug log.
 */
using Nova.LCTTest.Common;
using SyveTra.GigabitSystem.Common;
using System;
using SyveTra.GigabitSystem.Log;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;


namespace Nova.LCTTest.Engine
{
    public static class DataEngine
    {
        /// <summary>
        /// Shared between StartService and StopService; a second StartService call replaces this
        /// reference with a new host.
        /// </summary>
        static ServiceHost host;

        public static void StartService()
        {
            try
            {
                host = new ServiceHost(typeof(DataService));
                host.AddServiceEndpoint(typeof(IDataService), new WSHttpBinding(), "http://127.0.0.1:8887/Dataservice");
                ServiceMetadataBehavior metadataBehavior = host.Description.Behaviors.Find<ServiceMetadataBehavior>();
                // A metadata behavior is added only when none is already configured, so an
                // existing one is kept with its own settings.
                if (metadataBehavior == null)
                {
                    metadataBehavior = new ServiceMetadataBehavior();
                    metadataBehavior.HttpGetEnabled = true;
                    metadataBehavior.HttpGetUrl = new Uri("http://127.0.0.1:8887/Dataservice/metadata");
                    host.Description.Behaviors.Add(metadataBehavior);
                }

                // An exception from setup or Open is logged and not rethrown, so the caller cannot
                // tell whether the service started.
                host.Open();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        public static void StopService()
        {
            try
            {
                // An already closed host is left alone; any exception here is caught and
                // discarded.
                if (host.State != CommunicationState.Closed)
                {
                    host.Abort();
                    host.Close();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }

    //外部使用时调用下面的进行联网
    public class DataService : IDataService
    {
        public void SetWindowInfo(TestWindowInfo winfo)
        {
            Action<TestScreenResult> callback = CompleteHitScreenStep;

            AsyncTestScreen.SetWindowInfo("", winfo, callback);
        }
        public void SetGradientColorInfo(TestGradientColorInfo ginfo)
        {
            Action<TestScreenResult> callback = CompleteHitScreenStep;

            AsyncTestScreen.SetGradientColorInfo("", ginfo, callback);
        }
        public void SetGridColorInfo(TestGridColorInfo ginfo)
        {
            Action<TestScreenResult> callback = CompleteHitScreenStep;

            AsyncTestScreen.SetGridColorInfo("", ginfo, callback);
        }
        public void SetLocationInfo(TestLocationInfo linfo)
        {
            Action<TestScreenResult> callback = CompleteHitScreenStep;

            AsyncTestScreen.SetLocationInfo("", linfo, callback);
        }
        public void SetSolidColorInfo(TestSolidColorInfo sinfo)
        {
            Action<TestScreenResult> callback = CompleteHitScreenStep;

            AsyncTestScreen.SetSolidColorInfo("", sinfo, callback);
        }
        public void BeginTestScreen()
        {
            Action<TestScreenResult> callback = CompleteHitScreenStep;

            AsyncTestScreen.BeginTestScreen("", callback);
        }
        public void EndTestScreen()
        {
            Action<TestScreenResult> callback = CompleteHitScreenStep;

            AsyncTestScreen.EndTestScreen("", callback);
        }

        /// <summary>
        /// Only ErrorCode 1 counts as failure and logs the description; any other code, such as 0
        /// or 2, is logged as success.
        /// </summary>
        public void CompleteHitScreenStep(TestScreenResult result)
        {
            if (result.ErrorCode == 1)
            {
                SystemLogCtrl.Debug("失败，" + result.Description);
            }
            else
            {
                SystemLogCtrl.Debug("成功");
            }
        }


    }
}
