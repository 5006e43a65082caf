/*
 * Base class that builds a tag's value from a CSV row. For each column index the parent tag lists,
 * Getvalue pre-formats the cell, then transforms it with the virtual GetTagValue. It joins the
 * results with the tag's separator. Subclasses override the two virtual steps.
 */
namespace Navigator.Common
{
    using System;
    using System.Runtime.CompilerServices;

    public abstract class ColumnToTag
    {
        private readonly Tag m_ParentTag;
        /// <summary>
        /// Holds the column being processed during Getvalue so that overrides can inspect it, and
        /// is null outside that call.
        /// </summary>
        protected CSVColumn m_ActiveColumn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnToTag(Tag tag)
        {
            this.m_ParentTag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Getvalue(string[] csvString)
        {
            string str = string.Empty;
            // Columns are processed in list order. For example, cells "a" and "b" with separator
            // ";" give "a;b" in the base class.
            for (int i = 0; i < this.ParentTag.CSVColumnIndex.Count; i++)
            {
                this.m_ActiveColumn = this.ParentTag.CSVColumnIndex[i];
                string str2 = this.PreFormatCSV(csvString[(int) this.ParentTag.CSVColumnIndex[i]]);
                str2 = this.GetTagValue(str2);
                str = str + str2;
                // The separator goes only between entries, never after the last one.
                if (i + 1 < this.ParentTag.CSVColumnIndex.Count)
                {
                    str = str + this.ParentTag.Seperator;
                }
            }
            // Cleared so that a stale column is not seen by later direct calls.
            this.m_ActiveColumn = null;
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetTagValue(string csvString)
        {
            return csvString;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string PreFormatCSV(string csvString)
        {
            return csvString;
        }

        public Tag ParentTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ParentTag;
            }
        }
    }
}
