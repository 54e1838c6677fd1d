using System.ServiceModel;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// Callback contract of the data service: what the service sends to each logged-in client.
    /// </summary>
    public interface IDataClient
    {
        [OperationContract(IsOneWay = true)]
        void ReceiveData(string identity, object data);

        [OperationContract(IsOneWay = true)]
        void ReceiveCompositeData(DataPoint data);

        [OperationContract(IsOneWay = true)]
        void ReceiveCommand(Command command);

        [OperationContract(IsOneWay = true)]
        void ReceiveDataNew(string identity, byte[] data);

        [OperationContract(IsOneWay = true)]
        void ReceiveCompositeDataNew(byte[] data);

        [OperationContract(IsOneWay = true)]
        void ReceiveCommandNew(byte[] command);
    }
}
