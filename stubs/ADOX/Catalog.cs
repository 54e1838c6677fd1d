using System;
using System.Reflection;

namespace ADOX
{
    /// <summary>
    /// Replacement for the ADOX COM interop assembly (Microsoft ADO Ext. for DDL and Security), which
    /// NuGet does not serve: the catalog, table and column objects reached by late binding through the
    /// ProgIDs "ADOX.Catalog" and "ADOX.Table". On Windows with ADO installed they drive the real COM
    /// objects; where ADO is missing (Mono, Linux) creating them throws COMException. Only the members
    /// the program calls.
    /// </summary>
    internal static class Com
    {
        internal static object Create(string progId)
        {
            Type type = Type.GetTypeFromProgID(progId);
            if (type == null)
                throw new System.Runtime.InteropServices.COMException(progId + " is not registered on this machine.");
            return Activator.CreateInstance(type);
        }

        internal static object Call(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, args);
        }

        internal static object Get(object target, string name)
        {
            return target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, null);
        }

        internal static void Set(object target, string name, object value)
        {
            target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target, new[] { value });
        }

        /// <summary>Hands the wrapped COM object to COM, not its wrapper.</summary>
        internal static object Unwrap(object value)
        {
            ADODB.Connection connection = value as ADODB.Connection;
            if (connection != null)
                return connection.ComObject;
            Table table = value as Table;
            if (table != null)
                return table.ComObject;
            return value;
        }
    }

    public enum DataTypeEnum
    {
        adUnsignedSmallInt = 18,
        adLongVarChar = 201
    }

    public interface Catalog
    {
        object Create(string ConnectString);

        object ActiveConnection { get; set; }

        Tables Tables { get; }
    }

    public class CatalogClass : Catalog
    {
        private readonly object _catalog = Com.Create("ADOX.Catalog");

        public object Create(string ConnectString)
        {
            return Com.Call(_catalog, "Create", ConnectString);
        }

        public object ActiveConnection
        {
            get { return Com.Get(_catalog, "ActiveConnection"); }
            set { Com.Set(_catalog, "ActiveConnection", Com.Unwrap(value)); }
        }

        public Tables Tables
        {
            get { return new Tables(Com.Get(_catalog, "Tables")); }
        }
    }

    public class Tables
    {
        private readonly object _tables;

        internal Tables(object tables)
        {
            _tables = tables;
        }

        public void Append(object Item)
        {
            Com.Call(_tables, "Append", Com.Unwrap(Item));
        }
    }

    public interface Table
    {
        string Name { get; set; }

        Columns Columns { get; }

        /// <summary>The underlying COM object, as Tables.Append takes it.</summary>
        object ComObject { get; }
    }

    public class TableClass : Table
    {
        private readonly object _table = Com.Create("ADOX.Table");

        public string Name
        {
            get { return (string)Com.Get(_table, "Name"); }
            set { Com.Set(_table, "Name", value); }
        }

        public Columns Columns
        {
            get { return new Columns(Com.Get(_table, "Columns")); }
        }

        public object ComObject
        {
            get { return _table; }
        }
    }

    public class Columns
    {
        private readonly object _columns;

        internal Columns(object columns)
        {
            _columns = columns;
        }

        public void Append(object Item, DataTypeEnum Type, int DefinedSize)
        {
            Com.Call(_columns, "Append", Item, (int)Type, DefinedSize);
        }
    }
}
