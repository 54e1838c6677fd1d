using System;
using System.Reflection;

namespace ADODB
{
    /// <summary>
    /// Replacement for the ADODB COM interop assembly (Microsoft ActiveX Data Objects), which NuGet
    /// does not serve: an ADO connection reached by late binding through its ProgID "ADODB.Connection".
    /// On Windows with ADO installed it drives the real COM object; where ADO is missing (Mono, Linux)
    /// creating the connection throws COMException. Only the members the program calls.
    /// </summary>
    public interface Connection
    {
        void Open(string ConnectionString, string UserID, string Password, int Options);

        void Close();

        /// <summary>The underlying COM object, as ADOX's ActiveConnection takes it.</summary>
        object ComObject { get; }
    }

    public class ConnectionClass : Connection
    {
        private readonly object _connection;

        public ConnectionClass()
        {
            Type type = Type.GetTypeFromProgID("ADODB.Connection");
            if (type == null)
                throw new System.Runtime.InteropServices.COMException("ADODB.Connection is not registered on this machine.");
            _connection = Activator.CreateInstance(type);
        }

        public object ComObject
        {
            get { return _connection; }
        }

        public void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            _connection.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, _connection,
                new object[] { ConnectionString, UserID ?? string.Empty, Password ?? string.Empty, Options });
        }

        public void Close()
        {
            _connection.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, _connection, null);
        }
    }
}
