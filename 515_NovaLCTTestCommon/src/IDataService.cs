using System.ServiceModel;
using SyveTra.GigabitSystem.Common;

namespace Nova.LCTTest.Common
{
    /// <summary>
    /// 测屏数据服务契约：外部程序通过它设置测屏画面并开始/结束测屏
    /// </summary>
    [ServiceContract]
    public interface IDataService
    {
        [OperationContract]
        void SetWindowInfo(TestWindowInfo winfo);

        [OperationContract]
        void SetGradientColorInfo(TestGradientColorInfo ginfo);

        [OperationContract]
        void SetGridColorInfo(TestGridColorInfo ginfo);

        [OperationContract]
        void SetLocationInfo(TestLocationInfo linfo);

        [OperationContract]
        void SetSolidColorInfo(TestSolidColorInfo sinfo);

        [OperationContract]
        void BeginTestScreen();

        [OperationContract]
        void EndTestScreen();
    }
}
