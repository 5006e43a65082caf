using System;

namespace ControlLibrary
{
    /// <summary>
    /// One "filter by selection" step of a GridControl: the clause added to the row filter and
    /// the kind of filter it was.
    /// </summary>
    public class FilterByItem
    {
        private string m_FilterString;
        private string m_FilterTypeString;

        public FilterByItem(string filterString, string filterTypeString)
        {
            m_FilterString = filterString;
            m_FilterTypeString = filterTypeString;
        }

        public string FilterString
        {
            get { return m_FilterString; }
        }

        public string FilterTypeString
        {
            get { return m_FilterTypeString; }
        }
    }

    /// <summary>
    /// Builds row-filter clauses for a column: a composite format whose {0} is the operator
    /// (" = ", " <> ") and {1} the cell's text, quoted as the column's type needs.
    /// </summary>
    public static class FilterHelper
    {
        public static string GetFilterString(string columnName, Type dataType)
        {
            string column = "[" + columnName.Replace("]", "\\]").Replace("{", "{{").Replace("}", "}}") + "]";
            if (dataType == typeof(DateTime))
                return column + "{0}#{1}#";
            if (dataType != null && !dataType.IsEnum && Type.GetTypeCode(dataType) >= TypeCode.SByte && Type.GetTypeCode(dataType) <= TypeCode.Decimal)
                return column + "{0}{1}";
            return column + "{0}'{1}'";
        }
    }

    /// <summary>
    /// Settings shared by every GridControl: rows per page of its CustomDataView and the display
    /// formats it applies after each refresh.
    /// </summary>
    public static class GridControlConfiguration
    {
        /// <summary>
        /// Rows per page. The grid hides its page navigator at load, so by default a whole table
        /// is one page.
        /// </summary>
        public static int RecordsPerPage = int.MaxValue;
        public static ValueProfile ValueProfile;
        public static ValueFormat ValueFormat;
        public static DateFormat TimeFormat = DateFormat.TWENTY_FOUR;
    }
}
