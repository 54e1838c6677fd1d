/*
 * Defines the duplex, session-based contract the client proxies use: Login or Hello opens a
 * session, Logout ends it, and all other operations are one-way, so senders get no reply or fault
 * back from them.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// SessionMode.Required needs a session-capable binding, and callbacks come back through
    /// IDataClient. RTClientNew matches the contract Name in discovery announcements, and the known
    /// types let SendData's object parameter carry these types.
    /// </summary>
    [ServiceContract(Name = "NewDataService", Namespace = "http://service.monitoring.com/data", SessionMode = SessionMode.Required, CallbackContract = typeof(IDataClient))]
    [ServiceKnownType(typeof(int[]))]
    [ServiceKnownType(typeof(string[]))]
    [ServiceKnownType(typeof(double[]))]
    [ServiceKnownType(typeof(DataPoint))]
    [ServiceKnownType(typeof(List<DataPoint>))]
    public interface IDataServiceNew
    {
        [OperationContract(IsOneWay = true, IsInitiating = false, IsTerminating = false)]
        void Register(string[] keys);

        [OperationContract(IsOneWay = true, IsInitiating = true, IsTerminating = false)]
        void Login(string name);

        [OperationContract(IsOneWay = true, IsInitiating = false, IsTerminating = true)]
        void Logout();

        [OperationContract(IsOneWay = true, IsInitiating = false, IsTerminating = false)]
        void SendCommand(Command command);

        [OperationContract(IsOneWay = true, IsInitiating = false, IsTerminating = false)]
        void SendData(string key, object data);

        [OperationContract(IsOneWay = true, IsInitiating = false, IsTerminating = false)]
        void SendCompositeData(DataPoint dp);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        bool Hello();

        #region 测试使用object序列化方式传输大数据效能问题(已证实存在问题)
        /// <summary>
        /// These variants carry payloads the sender has already serialized to bytes, which
        /// RTClientNew turns back into objects with BinaryHelper.
        /// </summary>
        [OperationContract(IsOneWay = true, IsInitiating = false, IsTerminating = false)]
        void SendCommandNew(byte[] command);
        [OperationContract(IsOneWay = true, IsInitiating = false, IsTerminating = false)]
        void SendDataNew(string key, byte[] data);
        [OperationContract(IsOneWay = true, IsInitiating = false, IsTerminating = false)]
        void SendCompositeDataNew(byte[] dp);
        #endregion
    }
}
