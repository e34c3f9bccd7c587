using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace TelvoLio.Classes
{
    /// <summary>Turns a list of model objects into a DataTable for grids: one column per public property, one row per item.</summary>
    public static class ListToDataTable
    {
        public static DataTable ToDataTable<T>(IEnumerable<T> items)
        {
            var table = new DataTable(typeof(T).Name);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            foreach (PropertyDescriptor property in properties)
            {
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                table.Columns.Add(property.Name, type);
            }
            if (items == null) return table;
            foreach (T item in items)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor property in properties)
                    row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
