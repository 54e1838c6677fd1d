using System;
using System.Reflection;
using System.Runtime.InteropServices;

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
            Column column = value as Column;
            if (column != null)
                return column.ComObject;
            Catalog catalog = value as Catalog;
            if (catalog != null)
                return catalog.ComObject;
            return value;
        }
    }

    public enum DataTypeEnum
    {
        adSmallInt = 2,
        adInteger = 3,
        adUnsignedSmallInt = 18,
        adLongVarChar = 201,
        adVarWChar = 202,
        adLongVarWChar = 203
    }

    public enum KeyTypeEnum
    {
        adKeyPrimary = 1,
        adKeyForeign = 2,
        adKeyUnique = 3
    }

    // ComImport with CoClass lets callers write "new Catalog()" as with the interop assembly;
    // the GUIDs only name these stand-in interfaces.
    [ComImport, Guid("6E1A7F40-3C55-4E8B-9A61-2B7D0C1E3401"), CoClass(typeof(CatalogClass))]
    public interface Catalog
    {
        object Create(string ConnectString);

        object ActiveConnection { get; set; }

        Tables Tables { get; }

        /// <summary>The underlying COM object, as ParentCatalog takes it.</summary>
        object ComObject { get; }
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

        public object ComObject
        {
            get { return _catalog; }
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

    [ComImport, Guid("6E1A7F40-3C55-4E8B-9A61-2B7D0C1E3402"), CoClass(typeof(TableClass))]
    public interface Table
    {
        string Name { get; set; }

        Columns Columns { get; }

        Keys Keys { get; }

        Catalog ParentCatalog { get; set; }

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

        public Keys Keys
        {
            get { return new Keys(Com.Get(_table, "Keys")); }
        }

        public Catalog ParentCatalog
        {
            get { return _parentCatalog; }
            set
            {
                Com.Set(_table, "ParentCatalog", Com.Unwrap(value));
                _parentCatalog = value;
            }
        }

        private Catalog _parentCatalog;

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
            Com.Call(_columns, "Append", Com.Unwrap(Item), (int)Type, DefinedSize);
        }
    }

    public class Keys
    {
        private readonly object _keys;

        internal Keys(object keys)
        {
            _keys = keys;
        }

        public void Append(object Item, KeyTypeEnum Type, object Column, string RelatedTable, string RelatedColumn)
        {
            Com.Call(_keys, "Append", Com.Unwrap(Item), (int)Type, Com.Unwrap(Column), RelatedTable, RelatedColumn);
        }
    }

    [ComImport, Guid("6E1A7F40-3C55-4E8B-9A61-2B7D0C1E3403"), CoClass(typeof(ColumnClass))]
    public interface Column
    {
        string Name { get; set; }

        DataTypeEnum Type { get; set; }

        int DefinedSize { get; set; }

        byte Precision { get; set; }

        Catalog ParentCatalog { get; set; }

        Properties Properties { get; }

        /// <summary>The underlying COM object, as Columns.Append takes it.</summary>
        object ComObject { get; }
    }

    public class ColumnClass : Column
    {
        private readonly object _column = Com.Create("ADOX.Column");
        private Catalog _parentCatalog;

        public string Name
        {
            get { return (string)Com.Get(_column, "Name"); }
            set { Com.Set(_column, "Name", value); }
        }

        public DataTypeEnum Type
        {
            get { return (DataTypeEnum)Convert.ToInt32(Com.Get(_column, "Type")); }
            set { Com.Set(_column, "Type", (int)value); }
        }

        public int DefinedSize
        {
            get { return Convert.ToInt32(Com.Get(_column, "DefinedSize")); }
            set { Com.Set(_column, "DefinedSize", value); }
        }

        public byte Precision
        {
            get { return Convert.ToByte(Com.Get(_column, "Precision")); }
            set { Com.Set(_column, "Precision", (int)value); }
        }

        public Catalog ParentCatalog
        {
            get { return _parentCatalog; }
            set
            {
                Com.Set(_column, "ParentCatalog", Com.Unwrap(value));
                _parentCatalog = value;
            }
        }

        public Properties Properties
        {
            get { return new Properties(Com.Get(_column, "Properties")); }
        }

        public object ComObject
        {
            get { return _column; }
        }
    }

    public class Properties
    {
        private readonly object _properties;

        internal Properties(object properties)
        {
            _properties = properties;
        }

        public Property this[object Item]
        {
            get { return new Property(_properties.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, _properties, new[] { Item })); }
        }
    }

    public class Property
    {
        private readonly object _property;

        internal Property(object property)
        {
            _property = property;
        }

        public object Value
        {
            get { return Com.Get(_property, "Value"); }
            set { Com.Set(_property, "Value", value); }
        }
    }
}
