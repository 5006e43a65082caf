/*
 * Holds the configuration for turning one row of split CSV values into output text, where each
 * value is an array of column strings. A Tag carries its column indexes, its flags and its format.
 * BuildTag must run before GetValue, because it picks a ColumnToTag strategy from those settings
 * and GetValue hands the row to that strategy. GetFileValue instead uses the row's ParentCSVColumn
 * value to choose a ValueTag. The ValueTag either appends its columns to its qualifier or, when
 * nested, runs the same lookup through another Tag.
 */
using System;
using System.Collections.Generic;

namespace Navigator.Common
{
    /// <summary>
    /// Wraps a CSV column index together with an amount flag; the implicit conversions let a plain
    /// int be stored or read wherever a CSVColumn is expected.
    /// </summary>
    public class CSVColumn
    {
        /// <summary>
        /// -1 is the value before any index is given, though the only constructor always overwrites
        /// it.
        /// </summary>
        private int csvIndex = -1;
        private bool isAmount = false;

        public CSVColumn(int index)
        {
            csvIndex = index;
        }

        public int CSVIndex
        {
            get { return this.csvIndex; }
            set { this.csvIndex = value; }
        }
        public bool IsAmount
        {
            get { return this.isAmount; }
            set { this.isAmount = value; }
        }

        public static implicit operator CSVColumn(int nAlertParameters)
        {
            return new CSVColumn(nAlertParameters);
        }

        /// <summary>
        /// Returns only the index, so IsAmount is lost; converting a null CSVColumn throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator int(CSVColumn stOMSAlertParameters)
        {
            return stOMSAlertParameters.csvIndex;
        }
    }

    public class Tag
    {
        private string qualifier;
        public List<string> ChildQ;
        private TagType tagType;
        private List<CSVColumn> csvColumnIndex;
        private bool isNewLine = false;
        private bool isAmount = false;
        private string seperator;
        /// <summary>
        /// -1 means no parent column; GetFileValue(string[]) indexes the row with it, so it must be
        /// set to a valid column before that call.
        /// </summary>
        private Int32 parentCSVColumn;
        /// <summary>
        /// -1 means no splitting; BuildTag treats any value of 0 or more as a request for the split
        /// strategy.
        /// </summary>
        private int splitIntoMultipleLines;
        private string parentValue;
        private string format;
        private List<ValueTag> valueTags;
        /// <summary>
        /// Stays null until BuildTag assigns it.
        /// </summary>
        private ColumnToTag columnToTag;


        public string Qualifier
        {
            get { return qualifier; }
            set { qualifier = value; }
        }
        public TagType TagType
        {
            get { return tagType; }
            set { tagType = value; }
        }
        public List<CSVColumn> CSVColumnIndex
        {
            get { return this.csvColumnIndex; }
            set { this.csvColumnIndex = value; }
        }
        public void AddCSVColumn(CSVColumn index)
        {
            csvColumnIndex.Add(index);
        }
        public bool IsNewLine
        {
            get { return this.isNewLine; }
            set { this.isNewLine = value; }
        }
        public bool IsAmount
        {
            get { return this.isAmount; }
            set { this.isAmount = value; }
        }
        public string Seperator
        {
            get { return this.seperator; }
            set { this.seperator = value; }
        }
        public Int32 ParentCSVColumn
        {
            get { return this.parentCSVColumn; }
            set { this.parentCSVColumn = value; }
        }
        public int SplitIntoMultipleLines
        {
            get { return this.splitIntoMultipleLines; }
            set { this.splitIntoMultipleLines = value; }
        }
        public string ParentValue
        {
            get { return this.parentValue; }
            set { this.parentValue = value; }
        }
        public string Format
        {
            get { return this.format; }
            set { this.format = value; }
        }
        public List<ValueTag> ValueTag
        {
            get { return this.valueTags; }
            set { this.valueTags = value; }
        }
        public string GetFileValue()
        {
            return qualifier;
        }
        /// <summary>
        /// Returns the result of the first ValueTag whose ParentValue equals the row's value in the
        /// parent column; when several ValueTags share a ParentValue, the later ones are never
        /// reached.
        /// </summary>
        public string GetFileValue(string[] csvValues)
        {
            String key = csvValues[parentCSVColumn];
            ValueTag matched = null;
            for (Int32 i = 0; i < valueTags.Count; i++)
            {
                if (valueTags[i].ParentValue == key)
                {
                    matched = valueTags[i];
                    break;
                }
            }
            // When no ValueTag matches the key, an empty string is returned.
            if (matched == null)
            {
                return String.Empty;
            }
            return matched.GetFileValue(csvValues);
        }
        /// <summary>
        /// For Amount, "12.5" becomes "12,5" and "12" becomes "12,00"; the decimal part is not
        /// padded, so one decimal digit stays one digit.
        /// </summary>
        public string FormatValue(string strCSVValue, string strFormat)
        {
            DateTime date;
            if (strFormat == "Amount")
            {
                if (strCSVValue.Contains("."))
                {
                    return strCSVValue.Replace('.', ',');
                }

                return strCSVValue + ",00";
            }

            if (strFormat == "YYYY-MM-DD")
            {
                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it cannot read.
                date = Convert.ToDateTime(strCSVValue);
                return date.ToString("yyyy-MM-dd");
            }

            if (strFormat == "DD-MM-YYYY")
            {
                // Only strips every hyphen and does not reorder the parts, so a ten-character
                // value in DD-MM-YYYY form comes out as eight digits.
                return strCSVValue.Replace("-", "");
            }

            // Any unrecognised format, including an empty one, yields an empty string rather than
            // the input.
            return "";
        }
        public string GetValue(string[] csvValue)
        {
            // Throws NullReferenceException if BuildTag has not run or matched no case, because
            // columnToTag is still null.
            return columnToTag.Getvalue(csvValue);
        }
        /// <summary>
        /// Call this after every property is set, since the strategy is chosen from their current
        /// values. The checks run in order, so for Content a split setting outranks IsNewLine, and
        /// IsNewLine outranks Format. An IsNewLine tag that is also an amount falls through to the
        /// Format check. A TagType with no case leaves the previous strategy in place.
        /// </summary>
        public void BuildTag()
        {
            switch (TagType)
            {
                case TagType.HeaderFooter:
                case TagType.Static:
                    columnToTag = new ColumnToStaticTag(this);
                    break;
                case TagType.Content:
                    if (SplitIntoMultipleLines > -1)
                    {
                        columnToTag = new ColumnToContentSplitTag(this);
                    }
                    else if (IsNewLine && !IsAmount)
                    {
                        columnToTag = new ColumnToContentNewLineTag(this);
                    }
                    else if (Format != null && Format != String.Empty)
                    {
                        columnToTag = new ColumnToContentFormatTag(this);
                    }
                    else
                    {
                        columnToTag = new ColumnToContentTag(this);
                    }
                    break;
                // Optional content ignores IsNewLine and Format and only chooses between split and
                // plain.
                case TagType.ContentOptional:
                    if (SplitIntoMultipleLines > -1)
                    {
                        columnToTag = new ColumnToContentSplitTag(this);
                    }
                    else
                    {
                        columnToTag = new ColumnToContentTag(this);
                    }
                    break;
            }
        }
        public Tag()
        {
            qualifier = String.Empty;
            ChildQ = new List<string>();
            valueTags = new List<ValueTag>();
            format = String.Empty;
            csvColumnIndex = new List<CSVColumn>();
            parentCSVColumn = -1;
            seperator = String.Empty;
            splitIntoMultipleLines = -1;
            parentValue = String.Empty;
        }
    }

    /// <summary>
    /// Holds one possible output for a Tag, selected when the parent column's value equals
    /// ParentValue.
    /// </summary>
    public class ValueTag
    {
        private bool isNested = false;
        private string qualifier;
        private string valueType;
        private TagType tagType;
        private List<int> csvColumnIndex;
        private Tag nestedTag;
        private string parentValue;

        public ValueTag()
        {
            qualifier = String.Empty;
            valueType = String.Empty;
            csvColumnIndex = new List<int>();
            parentValue = String.Empty;
        }

        public bool IsNested
        {
            get { return this.isNested; }
            set { this.isNested = value; }
        }
        public string Qualifier
        {
            get { return qualifier; }
            set { qualifier = value; }
        }
        public string ValueType
        {
            get { return valueType; }
            set { valueType = value; }
        }
        public TagType TagType
        {
            get { return tagType; }
            set { tagType = value; }
        }
        public List<int> CSVColumnIndex
        {
            get { return csvColumnIndex; }
            set { this.csvColumnIndex = value; }
        }
        public void AddCSVColumn(int index)
        {
            csvColumnIndex.Add(index);
        }
        public Tag NestedTag
        {
            get { return nestedTag; }
            set { nestedTag = value; }
        }
        public string ParentValue
        {
            get { return parentValue; }
            set { parentValue = value; }
        }
        /// <summary>
        /// A nested ValueTag passes the whole row to NestedTag's lookup, so NestedTag must be
        /// non-null. Otherwise it appends the listed columns after the qualifier in list order. For
        /// example, qualifier "X", columns [2, 0] and row ["a","b","c"] give "Xca".
        /// </summary>
        public string GetFileValue(string[] csvValues)
        {
            int i;
            String value = String.Empty;
            if (isNested)
            {
                value = nestedTag.GetFileValue(csvValues);
            }
            else
            {
                value = qualifier;

                for (i = 0; i < csvColumnIndex.Count; i++)
                {
                    value = value + csvValues[csvColumnIndex[i]];
                }
            }

            return value;
        }
    }
}
