/*
 * Holds a named set of styles, with one code-to-style dictionary per StyleType, each created empty
 * in the constructor. GetStyle returns the style for a code, creating and storing it on first use
 * so each code keeps one style. Write nests Schema, type and Code elements. Read handles one node
 * at a time, and its caller carries the current type and style item between calls through the ref
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Style
{
    class StyleSchema
    {
        public StyleSchema(string name)
        {
            Name = name;
            Data = new Dictionary<StyleType, Code2StyleDictionary>();
            foreach(StyleType type in Enum.GetValues(typeof(StyleType)))
            {
                Data.Add(type, new Code2StyleDictionary());
            }
        }

        public string Name
        {
            get;
            set;
        }

        public bool IsCurrent
        {
            get;
            set;
        }

        public Dictionary<StyleType, Code2StyleDictionary> Data
        {
            get;
            private set;
        }

        public StyleItem GetStyle(StyleType type, string[] codes)
        {
            StyleItem item = null;
            // Only the first code is used. Null or empty codes, or a type with no dictionary, give
            // a new default style that is not stored.
            if(codes != null && codes.Length > 0)
            {
                string code = codes[0];
                if (Data.ContainsKey(type))
                {
                    Code2StyleDictionary dic = Data[type];
                    if (dic.ContainsKey(code))
                        item = dic[code];
                    else
                    {
                        // The new item sees the existing entries so it can pick an unused color.
                        // Example: for Shape, the first code gets LightCoral and the second
                        // LightBlue.
                        item = StyleItem.CreateInstance(type, dic);
                        dic.Add(code, item);
                    }
                }
            }
            if(item == null)
                item = StyleItem.CreateInstance(type, null);
            return item;
        }

        public void Clear()
        {
            foreach(var item in Data)
            {
                item.Value.Clear();
            }
        }

        public void Write(XmlTextWriter writer)
        {
            writer.WriteStartElement("Schema");
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("IsCurrent", IsCurrent.ToString());

            foreach (var item in Data)
            {
                writer.WriteStartElement(item.Key.ToString());
                item.Value.Write(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        public void Read(XmlTextReader reader, ref StyleType styleType, ref StyleItem styleItem)
        {
            // Type elements only switch styleType; Code elements and the style content under them
            // go to that type's dictionary.
            if(reader.NodeType == XmlNodeType.Element && reader.LocalName == "Point")
            {
                styleType = StyleType.Point;
                return;
            }
            else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Line")
            {
                styleType = StyleType.Line;
                return;
            }
            else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Shape")
            {
                styleType = StyleType.Shape;
                return;
            }
            else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Offset")
            {
                styleType = StyleType.Offset;
                return;
            }

            Data[styleType].Read(reader, styleType, ref styleItem);
        }
    }

    class Code2StyleDictionary : Dictionary<string, StyleItem>
    {
        public void Write(XmlTextWriter writer)
        {
            foreach (var item in this)
            {
                writer.WriteStartElement("Code");
                writer.WriteAttributeString("Name", item.Key);
                item.Value.Write(writer);
                writer.WriteEndElement();
            }
        }

        public void Read(XmlTextReader reader, StyleType styleType, ref StyleItem styleItem)
        {
            // A Code element starts a new style item, and later nodes are passed to that item
            // until the next Code element replaces it.
            if( reader.NodeType == XmlNodeType.Element && reader.LocalName == "Code")
            {
                string codeName = "";
                // The name comes from the first attribute, which Write emits as Name;
                // MoveToElement then returns the reader to the element.
                if (reader.MoveToFirstAttribute())
                {
                    codeName = reader.Value;
                }

                reader.MoveToElement();
                styleItem = StyleItem.CreateInstance(styleType, null);

                // A Code without a name gets an item that is filled in but not stored; a repeated
                // name makes Dictionary.Add throw.
                if (!string.IsNullOrEmpty(codeName))
                    this.Add(codeName, styleItem);
            }
            else
            {
                if (styleItem != null)
                    styleItem.Read(reader);
            }
        }
    }
}
