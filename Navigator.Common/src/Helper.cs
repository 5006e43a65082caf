/*
 * Loads message-type definitions from an XML document into a dictionary that maps a key attribute
 * of each definition to its list of parsed Tag objects, held on one shared Helper instance.
 * ReadXML locates the definitions element and passes each child that is not whitespace or a
 * comment to ReadTags, which calls ReadTag for each such child in turn. ReadTag calls ReadValueTag
 * for value children, and ReadValueTag parses that same node again with ReadTag, so nested
 * definitions are handled by recursion. The finished dictionary replaces messageTypes only after
 * the whole document has parsed, so an exception part-way leaves the previous map in place.
 */
namespace Navigator.Common {
    using DataTypes;
    using Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Xml;

    public class Helper {
        /// <summary>
        /// The only instance: the static constructor creates it and the private constructor blocks
        /// any other.
        /// </summary>
        public static readonly Helper Instance;

        private IDatabaseAccessor dbAccessor;

        /// <summary>
        /// Null until ReadXML completes or the MessageTypes setter is used.
        /// </summary>
        private Dictionary<string, List<Tag>> messageTypes;

        public IDatabaseAccessor DbAccessor {
            get {
                return this.dbAccessor;
            }
        }

        static Helper() {
            Instance = new Helper();
        }

        private Helper() {
        }

        public void ReadXML(XmlDocument xDoc) {
            // Walks siblings first and descends into the first child only when no sibling is left.
            // If a node with neither sibling nor child is reached first, an XmlException is thrown.
            XmlNode current = xDoc.FirstChild;
            // For a document that starts with an XML declaration, the walk moves to the root
            // element as its sibling, then into the root's first child, and keeps going until a
            // node's name matches.
            while (current.Name != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35520)) {
                if (current.NextSibling != null) {
                    current = current.NextSibling;
                }
                else if (current.ChildNodes.Count > 0) {
                    current = current.ChildNodes[0];
                }
                else {
                    throw new XmlException("Message type definitions element not found.");
                }
            }

            // Filled in a local and assigned only at the end, so a failed load does not leave a
            // half-built map.
            var types = new Dictionary<string, List<Tag>>();
            foreach (XmlNode node in current.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Whitespace) {
                    if (node.NodeType != XmlNodeType.Comment) {
                        var tags = this.ReadTags(node);
                        // A missing key attribute gives a null from the indexer and a
                        // NullReferenceException here, and a repeated key makes Add throw.
                        types.Add(node.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35544)].Value, tags);
                    }
                }
            }

            this.messageTypes = types;
        }

        private List<Tag> ReadTags(XmlNode e) {
            // One Tag per child in document order, so an element with no usable children maps to
            // an empty list.
            var list = new List<Tag>();
            foreach(XmlNode node in e.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Whitespace) {
                    if (node.NodeType != XmlNodeType.Comment) {
                        var tag = this.ReadTag(node);
                        list.Add(tag);
                    }
                }
            }

            return list;
        }

        private Tag ReadTag(XmlNode e) {
            var tag = new Tag();
            // Enum.Parse is case-sensitive and throws on a name that TagType does not define.
            tag.TagType = (TagType)Enum.Parse(typeof(TagType), e.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35556)].Value);

            for (int i = 0; i < e.ChildNodes.Count; i++) {
                XmlNode node = e.ChildNodes[i];
                if (node.NodeType == XmlNodeType.Whitespace || node.NodeType == XmlNodeType.Comment) {
                    continue;
                }

                // These two checks read attributes of the tag element, not of the child, and only
                // look at the second attribute, so the setting is taken only when it is in that
                // position and the tag has at least one child.
                if (e.Attributes.Count > 1 && e.Attributes.Item(1).Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35574)) {
                    tag.Seperator = Convert.ToString(e.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35596)].Value);
                }

                if (e.Attributes.Count > 1 && e.Attributes.Item(1).Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35618)) {
                    tag.SplitIntoMultipleLines = Convert.ToInt32(e.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35632)].Value);
                }

                if (node.Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35646)) {
                    // Overwrites Qualifier, so a timestamp appended by an earlier child is lost if
                    // this child comes after it.
                    tag.Qualifier = node.FirstChild.Value;
                }
                else if (node.Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35668)) {
                    if (tag.TagType == TagType.Content || tag.TagType == TagType.ContentOptional) {
                        // For Content types, each column child adds one column, in document order.
                        var column = (CSVColumn)int.Parse(node.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35690)].Value);

                        // The flag goes on the tag rather than the column, so one matching column
                        // marks the whole tag.
                        if (node.Attributes.Count > 1
                            && node.Attributes.Item(1).Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35704)
                            && Convert.ToString(node.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35726)].Value) == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35748)) {
                            tag.IsNewLine = true;
                        }

                        if (node.Attributes.Count > 2
                            && node.Attributes.Item(2).Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35760)
                            && Convert.ToString(node.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35780)].Value) == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35800)) {
                            column.IsAmount = true;
                        }

                        tag.AddCSVColumn(column);
                    }
                    else if (tag.TagType == TagType.ValueBased) {
                        // When there are several column children, the last one sets
                        // ParentCSVColumn; other tag types ignore column children.
                        tag.ParentCSVColumn = int.Parse(node.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35812)].Value);
                    }
                    else if (tag.TagType == TagType.OptionalDependingOnOther) {
                        tag.ParentCSVColumn = int.Parse(node.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35826)].Value);
                    }
                }
                else if (node.Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35840)) {
                    tag.ValueTag.Add(this.ReadValueTag(node));
                }
                else if (node.Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35860)) {
                    tag.ValueTag.Add(this.ReadValueTag(node));
                }
                else if (node.Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35882)) {
                    if (node.FirstChild.Value == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35896)) {
                        // The timestamp is the local time at load, not when a message is built.
                        tag.Qualifier = tag.Qualifier + DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35908));
                    }
                }
                else if (node.Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35928)) {
                    tag.Format = node.FirstChild.Value;
                }
                else if (node.Name == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35944)) {
                    tag.ChildQ.Add(node.FirstChild.Value);
                }
            }

            // Called after every child is read so that it sees the final values.
            tag.BuildTag();
            return tag;
        }

        private ValueTag ReadValueTag(XmlNode e) {
            var valueTag = new ValueTag();
            valueTag.IsNested = bool.Parse(e.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35960)].Value);
            valueTag.ParentValue = e.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35980)].Value;

            if (e.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(35994)] != null) {
                valueTag.ValueType = e.Attributes[ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(36016)].Value;
            }

            if (valueTag.IsNested) {
                // The same element is parsed as a full Tag, so it also needs the tag-type
                // attribute.
                valueTag.NestedTag = this.ReadTag(e);
            }
            else {
                // For a flat value tag only the qualifier, the type and the column indexes are
                // kept, and the rest of the parsed tag is discarded.
                Tag tag = this.ReadTag(e);
                valueTag.Qualifier = tag.Qualifier;
                valueTag.TagType = tag.TagType;
                for (int i = 0; i < tag.CSVColumnIndex.Count; i++) {
                    valueTag.AddCSVColumn((int)tag.CSVColumnIndex[i]);
                }
            }

            return valueTag;
        }

        /// <summary>
        /// The getter returns the live dictionary, so any change a caller makes to it changes the
        /// shared map.
        /// </summary>
        public Dictionary<string, List<Tag>> MessageTypes {
            get {
                return this.messageTypes;
            }
            set {
                this.messageTypes = value;
            }
        }

        /// <summary>The text of the first element of that name (GenericFunctions.GetElementValueByNode).</summary>
        public string getElementValueByNode(string node, XmlDocument xmlDoc) {
            return GenericFunctions.GetElementValueByNode(node, xmlDoc);
        }
    }
}
