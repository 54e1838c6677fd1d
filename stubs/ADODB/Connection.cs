using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// Replacement for the ADODB COM interop assembly (Microsoft ActiveX Data Objects), which NuGet
    /// does not serve: an ADO connection reached by late binding through its ProgID "ADODB.Connection".
    /// On Windows with ADO installed it drives the real COM object; where ADO is missing (Mono, Linux)
    /// creating the connection throws COMException. Only the members the program calls.
    /// </summary>
    // ComImport with CoClass lets callers write "new Connection()" as with the interop assembly;
    // the GUID only names this stand-in interface.
    [ComImport, Guid("6E1A7F40-3C55-4E8B-9A61-2B7D0C1E3400"), CoClass(typeof(ConnectionClass))]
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
