using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Common
{
    public static class DataTableManupilator
    {
        /// <summary>Adds to the table one column for each property of the type marked with
        /// PropertyUsageAttribute and not ignored, in Position order, named by its DisplayText and
        /// typed as the property.</summary>
        public static void InitializeDataColumns(DataTable table, Type rowType)
        {
            List<KeyValuePair<PropertyUsageAttribute, Type>> columns = new List<KeyValuePair<PropertyUsageAttribute, Type>>();
            foreach (PropertyInfo property in rowType.GetProperties())
            {
                PropertyUsageAttribute usage = (PropertyUsageAttribute)Attribute.GetCustomAttribute(property, typeof(PropertyUsageAttribute));
                if (usage != null && !usage.IgnoreStatus)
                    columns.Add(new KeyValuePair<PropertyUsageAttribute, Type>(usage, property.PropertyType));
            }
            columns.Sort((a, b) => a.Key.Position.CompareTo(b.Key.Position));
            foreach (KeyValuePair<PropertyUsageAttribute, Type> column in columns)
                table.Columns.Add(new DataColumn(column.Key.DisplayText, column.Value));
        }
    }
}
