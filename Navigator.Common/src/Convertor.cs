/*
 * Builds a text message from one row of positional values by walking the tag definitions
 * registered for the message type and appending each tag's qualifier and value. The header depends
 * on whether the type is MT103, on generateMessageType, and for an MT103 that is not generated, on
 * the configured receiver type; other types take their header from columns 21 and 20. Each tag's
 * TagType decides how its columns are read: content, mandatory and static tags are formatted
 * through Tag.GetValue, while depending-on-other and value-based tags pick ValueTag entries by
 * matching a parent column's value. A flag set while content tags are emitted later decides
 * whether nested static entries draw on column 0 or column 11. An empty string is returned when
 * the key column is empty or the receiver type is not recognised.
 */
using DataTypes;
using Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// The row's elements are cast to String at several points, so a non-string element at a
        /// read position throws InvalidCastException. isPartialMsg matters only for MT103, where it
        /// drops the tags at positions 40 to 42 of the tag list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String invalidMsg(Object message, Object messageType, bool generateMessageType, bool isPartialMsg)
        {
            // Throws InvalidCastException unless message is an object array; messageType must also
            // be a string for the casts below.
            Object[] SwiftMsg = (Object[])message;
            StringBuilder outputXml = new StringBuilder();
            List<Tag> MessageTags;

            if (messageType.Equals(MessageType.MT103.ToString()))
            {
                if (generateMessageType)
                {
                    // In generate mode, column 0 is only checked for emptiness and no header is
                    // written.
                    if (String.IsNullOrEmpty((String)SwiftMsg[0]))
                        return "";
                }
                else
                {
                    if (String.IsNullOrEmpty((String)SwiftMsg[0]))
                        return "";

                    // The receiver type picks the second header column: 15 for SWIFT, 1 for HOST.
                    if (Configuration.Instance.RecieverType == RECIEVERTYPE.SWIFT)
                    {
                        outputXml.Append("" + (String)messageType + "" + SwiftMsg[0].ToString() +
                            "" + SwiftMsg[15].ToString() + "");
                    }
                    else if (Configuration.Instance.RecieverType == RECIEVERTYPE.HOST)
                    {
                        outputXml.Append("" + (String)messageType + "" + SwiftMsg[0].ToString() +
                            "" + SwiftMsg[1].ToString() + "");
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            else
            {
                // Every type other than MT103 is keyed on column 21 instead of column 0.
                if (String.IsNullOrEmpty((String)SwiftMsg[21]))
                    return "";

                outputXml.Append("" + (String)messageType + "" + SwiftMsg[21].ToString() +
                    "" + SwiftMsg[20].ToString() + "");
            }

            // The customer number is appended again at the end regardless, so outside generate
            // mode it appears twice.
            if (!generateMessageType)
                outputXml.Append("" + GenerateSwiftMsgCustomerno());

            MessageTags = new List<Tag>();
            // TryGetValue replaces the new list, and for an unregistered type it sets MessageTags
            // to null, so the Count access below throws NullReferenceException.
            Helper.Instance.MessageTypes.TryGetValue((String)messageType, out MessageTags);

            int startIndex = 0;
            // startIndex ends at the last matching index, not the first. For example, with
            // other-party qualifiers at indexes 3 and 9 it becomes 9; with none it stays 0.
            if (generateMessageType)
            {
                // Start from the last other party tag
                for (int index = 0; index < MessageTags.Count; index++)
                {
                    if (MessageTags[index].Qualifier.Equals(STPConstants.STR_OTHRPRTY))
                        startIndex = index;
                }
            }

            // Set when an emitted content value passes its check, and read only by the nested
            // static branch of value-based tags, so tag order matters.
            bool contentMatched = false;
            for (int tagIndex = startIndex; tagIndex < MessageTags.Count; tagIndex++)
            {
                // These are positions in the tag list, not column indexes.
                if ((tagIndex == 40 || tagIndex == 41 || tagIndex == 42) &&
                    messageType.Equals(MessageType.MT103.ToString()) && isPartialMsg)
                    continue;

                Tag TagCheck = MessageTags[tagIndex];

                // A parent tag is skipped when none of its child tags has a value
                bool allChildsEmpty = true;
                // Each child is looked up by qualifier in the full list, starting from index 0
                // rather than startIndex.
                for (int childIndex = 0; childIndex < TagCheck.ChildQ.Count; childIndex++)
                {
                    Tag ChildTag = null;
                    // The loop stops only on a match; a child qualifier missing from the list runs
                    // j past the end and throws, outside the try below.
                    for (int j = 0; ChildTag == null; j++)
                    {
                        if (MessageTags[j].Qualifier.Equals(TagCheck.ChildQ[childIndex]))
                            ChildTag = MessageTags[j];
                    }

                    for (int k = 0; k < ChildTag.CSVColumnIndex.Count; k++)
                    {
                        // Swallowing the exception makes a column beyond the row count as empty.
                        // With 30 values, column 30 is skipped by the length check and column 35
                        // throws here and is ignored.
                        try
                        {
                            if (SwiftMsg.Length != ChildTag.CSVColumnIndex[k])
                            {
                                // A null element is not equal to String.Empty, so it counts as a
                                // value.
                                if ((String)SwiftMsg[ChildTag.CSVColumnIndex[k]] != String.Empty)
                                    allChildsEmpty = false;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Tags without children are never skipped by the child test.
                if (TagCheck.ChildQ.Count == 0)
                    allChildsEmpty = false;
                if (allChildsEmpty)
                    continue;

                if (TagCheck.TagType == TagType.ContentOptional || TagCheck.TagType == TagType.Content ||
                    TagCheck.TagType == TagType.Mandatory || TagCheck.TagType == TagType.Static)
                {
                    String value = TagCheck.Qualifier;

                    bool isEmpty = true;
                    // ContentOptional counts as filled once any of its column indexes lies inside
                    // the row, whatever that column holds. The other types need a non-empty string
                    // there, and an index past the row throws here because no try surrounds it.
                    for (int col = 0; col < TagCheck.CSVColumnIndex.Count; col++)
                    {
                        if (TagCheck.TagType == TagType.ContentOptional)
                        {
                            if (SwiftMsg.Length > TagCheck.CSVColumnIndex[col])
                            {
                                isEmpty = false;
                                break;
                            }
                        }
                        else if ((String)SwiftMsg[TagCheck.CSVColumnIndex[col]] != String.Empty)
                        {
                            isEmpty = false;
                            break;
                        }
                    }

                    if (isEmpty && TagCheck.TagType == TagType.ContentOptional)
                        continue;

                    // GetValue receives the whole row as strings; Convert.ToString turns null
                    // elements into String.Empty.
                    value = value + TagCheck.GetValue(Array.ConvertAll(SwiftMsg, Convert.ToString));

                    if (value.Contains("") && !value.EndsWith("") && !value.EndsWith(""))
                        value = "";

                    // Content kinds are appended only when the value minus the qualifier has
                    // non-whitespace text, or when the last branch's suffix checks allow it.
                    // Mandatory and static tags are always appended.
                    bool isContent = TagCheck.TagType == TagType.Content || TagCheck.TagType == TagType.ContentOptional;
                    if (isContent &&
                        value.Replace(TagCheck.Qualifier, String.Empty).Trim() != String.Empty &&
                        value.Replace(TagCheck.Qualifier, String.Empty).Trim() != "")
                    {
                        if (value.Contains(""))
                            contentMatched = true;
                        outputXml.Append(value);
                    }
                    else if (!isContent)
                    {
                        outputXml.Append(value);
                    }
                    else if (!value.EndsWith("") && !value.EndsWith("") &&
                        !value.EndsWith("") && !value.EndsWith(""))
                    {
                        outputXml.Append(value);
                    }
                    // A line break follows every tag of these kinds, even when nothing was
                    // appended for it.
                    outputXml.AppendLine(String.Empty);
                }
                else if (TagCheck.TagType == TagType.OptionalDependingOnOther)
                {
                    // Every non-nested entry whose ParentValue equals this column contributes, so
                    // several matches are all appended in list order.
                    String dependValue = SwiftMsg[TagCheck.ParentCSVColumn].ToString();
                    foreach (ValueTag VTag in TagCheck.ValueTag)
                    {
                        if (VTag.IsNested)
                            continue;

                        if (VTag.ParentValue == dependValue && VTag.TagType != TagType.Static)
                        {
                            // Non-static entries add their qualifier only when their first column
                            // has text.
                            if (SwiftMsg[VTag.CSVColumnIndex[0]].ToString().Replace("", "") != String.Empty)
                                outputXml.Append(VTag.Qualifier + SwiftMsg[VTag.CSVColumnIndex[0]].ToString().Replace("", ""));
                        }
                        else if (VTag.ParentValue == dependValue && VTag.TagType == TagType.Static)
                        {
                            outputXml.Append(VTag.Qualifier);
                        }
                    }
                    outputXml.AppendLine(String.Empty);
                }
                else if (TagCheck.TagType == TagType.ValueBased)
                {
                    // For non-nested entries, a match appends its qualifier and possibly a column
                    // value. Unless compareValue passes the check below, a fixed text is then
                    // appended and the loop ends at that first non-nested entry.
                    String tagValue = SwiftMsg[TagCheck.ParentCSVColumn].ToString();
                    foreach (ValueTag VTag in TagCheck.ValueTag)
                    {
                        if (!VTag.IsNested)
                        {
                            String compareValue = tagValue;
                            if (VTag.ValueType != String.Empty && VTag.ValueType == "")
                            {
                                // Only the check after the match uses this normalised form; for
                                // example "007" becomes "7". ParentValue is still matched against
                                // tagValue exactly as read.
                                int parsedValue = -1;
                                if (int.TryParse(tagValue, out parsedValue))
                                    compareValue = parsedValue.ToString();
                            }

                            if (VTag.ParentValue == tagValue && VTag.TagType != TagType.Static)
                                outputXml.Append(VTag.Qualifier + SwiftMsg[VTag.CSVColumnIndex[0]].ToString().Replace("", ""));
                            else if (VTag.ParentValue == tagValue && VTag.TagType == TagType.Static)
                                outputXml.Append(VTag.Qualifier);

                            if (compareValue == "" || compareValue == "")
                                continue;

                            outputXml.Append("");
                            break;
                        }

                        // A nested entry whose parent value matches expands its NestedTag,
                        // comparing each of that tag's entries against the nested tag's own parent
                        // column.
                        if (VTag.ParentValue == tagValue)
                        {
                            Tag DependentTag = VTag.NestedTag;
                            foreach (ValueTag DepVTag in DependentTag.ValueTag)
                            {
                                String depValue = DepVTag.ParentValue;
                                String msgValue = SwiftMsg[DependentTag.ParentCSVColumn].ToString();
                                // Both sides are normalised through int parsing, so "01" and "1"
                                // both become "1" and match.
                                if (DepVTag.ValueType != String.Empty && DepVTag.ValueType == "")
                                {
                                    int parsedDepValue = -1;
                                    int parsedMsgValue = -1;
                                    if (int.TryParse(DepVTag.ParentValue, out parsedDepValue))
                                        depValue = parsedDepValue.ToString();
                                    if (int.TryParse(SwiftMsg[DependentTag.ParentCSVColumn].ToString(), out parsedMsgValue))
                                        msgValue = parsedMsgValue.ToString();
                                }

                                if (depValue == msgValue && DepVTag.TagType != TagType.Static)
                                {
                                    // The value comes from the nested tag's first entry's first
                                    // column when one exists; otherwise it comes from the parent
                                    // column itself.
                                    if (DependentTag.ValueTag.Count > 0 && DependentTag.ValueTag[0].CSVColumnIndex.Count > 0)
                                        outputXml.Append(DepVTag.Qualifier + SwiftMsg[DependentTag.ValueTag[0].CSVColumnIndex[0]].ToString().Replace("", ""));
                                    else
                                        outputXml.Append(DepVTag.Qualifier + SwiftMsg[DependentTag.ParentCSVColumn].ToString().Replace("", ""));
                                }
                                else if (DepVTag.TagType == TagType.Static)
                                {
                                    // For static entries, contentMatched alone picks the column: 0
                                    // if a content tag was emitted, otherwise 11. The match result
                                    // only selects which pair of checks runs, and any hit ends the
                                    // nested loop.
                                    bool isMatch = depValue == msgValue;
                                    if (isMatch && contentMatched)
                                    {
                                        if (DepVTag.Qualifier.Contains(""))
                                        {
                                            outputXml.Append("" + SwiftMsg[0].ToString());
                                            break;
                                        }
                                        if (DepVTag.Qualifier.Contains(""))
                                        {
                                            outputXml.Append("" + SwiftMsg[0].ToString());
                                            break;
                                        }
                                    }
                                    else if (isMatch)
                                    {
                                        if (DepVTag.Qualifier.Contains(""))
                                        {
                                            outputXml.Append("" + SwiftMsg[11].ToString());
                                            break;
                                        }
                                        if (DepVTag.Qualifier.Contains(""))
                                        {
                                            outputXml.Append("" + SwiftMsg[11].ToString());
                                            break;
                                        }
                                    }
                                    else if (contentMatched)
                                    {
                                        if (DepVTag.Qualifier.Contains(""))
                                        {
                                            outputXml.Append("" + SwiftMsg[0].ToString());
                                            break;
                                        }
                                        if (DepVTag.Qualifier.Contains(""))
                                        {
                                            outputXml.Append("" + SwiftMsg[0].ToString());
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (DepVTag.Qualifier.Contains(""))
                                        {
                                            outputXml.Append("" + SwiftMsg[11].ToString());
                                            break;
                                        }
                                        if (DepVTag.Qualifier.Contains(""))
                                        {
                                            outputXml.Append("" + SwiftMsg[11].ToString());
                                            break;
                                        }
                                    }
                                }
                            }
                            // After expanding a nested entry, move on to the next entry without
                            // reaching the fallback below.
                            continue;
                        }

                        // Reached by nested entries whose parent value did not match; unless
                        // tagValue passes this check, a fixed text is appended and the entry loop
                        // stops.
                        if (tagValue != "" && tagValue != "")
                        {
                            outputXml.Append("");
                            break;
                        }
                    }
                    outputXml.AppendLine(String.Empty);
                }
            }

            // The customer number always closes the output, in both modes.
            outputXml.Append("" + GenerateSwiftMsgCustomerno());
            return outputXml.ToString();
        }
    }
}
