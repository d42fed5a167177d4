/*
 * Defines the style records stored per code in a style schema, with a factory that builds one by
 * StyleType. Shape and offset styles hold a translucent brush, line styles hold a color, and point
 * styles hold nothing. When given the dictionary of styles already made for the same type, the
 * Shape, Offset and Line constructors pick the first predefined color that no existing entry uses.
 * New codes therefore get distinct colors until the list runs out. Write and Read carry one style
 * to and from XML, and Code2StyleDictionary feeds the reader side one node at a time.
 */
using System;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Style
{
    abstract class StyleItem
    {
        public static StyleItem CreateInstance(StyleType type, Code2StyleDictionary dictionary = null)
        {
            StyleItem item = null;
            // An unknown type leaves item null. PointStyle ignores the dictionary.
            switch (type)
            {
                case StyleType.Point:
                    item = new PointStyle();
                    break;
                case StyleType.Line:
                    item = new LineStyle(dictionary);
                    break;
                case StyleType.Shape:
                    item = new ShapeStyle(dictionary);
                    break;
                case StyleType.Offset:
                    item = new OffsetStyle(dictionary);
                    break;
                default:
                    break;
            }
            return item;
        }

        /// <summary>
        /// The default writes and reads nothing; point and line styles keep that behaviour, so
        /// their Code elements hold no content.
        /// </summary>
        public virtual void Write(XmlTextWriter writer)
        {
        }

        public virtual void Read(XmlTextReader reader)
        {
        }
    }

    class ShapeStyle : StyleItem
    {
        public static SolidColorBrush[] PredefinedBrushes =
        {
            Brushes.LightCoral,
            Brushes.LightBlue,
            Brushes.LightPink,
            Brushes.LightGreen,
            Brushes.LightSteelBlue,
            Brushes.LightSkyBlue
        };

        public ShapeStyle()
        {
            // LightCyan is the fallback when no dictionary is given or every predefined brush is
            // taken.
            Brush = new SolidColorBrush(Brushes.LightCyan.Color);
            Brush.Opacity = Preview.Shape2D.ShapeOpacity;
        }
        public ShapeStyle(Code2StyleDictionary dictionary):this()
        {
            if (dictionary != null)
            {
                Collection<string> brusheString = new Collection<string>();
                // Existing brushes are compared as strings, so a predefined brush is skipped
                // whenever its text matches one already in use. Example: with LightCoral and
                // LightBlue used, the new style gets LightPink.
                foreach (var item in dictionary)
                {
                    ShapeStyle styleItem = item.Value as ShapeStyle;
                    brusheString.Add(styleItem.Brush.ToString());
                }

                foreach(var item in PredefinedBrushes)
                {
                    if(!brusheString.Contains(item.ToString()))
                    {
                        SolidColorBrush b = new SolidColorBrush(item.Color);
                        b.Opacity = Preview.Shape2D.ShapeOpacity;
                        Brush = b;
                        break;
                    }
                }
            }
        }

        public SolidColorBrush Brush
        {
            get;
            set;
        }

        public override void Write(XmlTextWriter writer)
        {
            // Produces <Style><Brush>text</Brush></Style>; Read parses that same text back.
            writer.WriteStartElement("Style");
            writer.WriteStartElement("Brush");
            writer.WriteString(Brush.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public override void Read(XmlTextReader reader)
        {
            // Read is called once per XML node and acts only on a Brush element, ignoring every
            // other node. ReadString takes the element's text, and ColorConverter throws if the
            // text isn't a color.
            if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Brush")
            {
                Color color = (Color)ColorConverter.ConvertFromString(reader.ReadString());
                Brush = new SolidColorBrush(color);
            }
        }
    }

    class OffsetStyle : StyleItem
    {
        public static SolidColorBrush[] PredefinedBrushes =
        {
            Brushes.LightCoral,
            Brushes.LightBlue,
            Brushes.LightPink,
            Brushes.LightGreen,
            Brushes.LightSteelBlue,
            Brushes.LightSkyBlue
        };

        /// <summary>
        /// Same scheme as ShapeStyle, with Offset2D.OffsetOpacity in place of the shape opacity.
        /// </summary>
        public OffsetStyle()
        {
            Brush = new SolidColorBrush(Brushes.LightCyan.Color);
            Brush.Opacity = Preview.Offset2D.OffsetOpacity;
        }

        public OffsetStyle(Code2StyleDictionary dictionary) : this()
        {
            if (dictionary != null)
            {
                Collection<string> brusheString = new Collection<string>();
                foreach (var item in dictionary)
                {
                    OffsetStyle styleItem = item.Value as OffsetStyle;
                    brusheString.Add(styleItem.Brush.ToString());
                }

                foreach (var item in PredefinedBrushes)
                {
                    if (!brusheString.Contains(item.ToString()))
                    {
                        SolidColorBrush b = new SolidColorBrush(item.Color);
                        b.Opacity = Preview.Offset2D.OffsetOpacity;
                        Brush = b;
                        break;
                    }
                }
            }
        }

        public SolidColorBrush Brush
        {
            get;
            set;
        }

        public override void Write(XmlTextWriter writer)
        {
            writer.WriteStartElement("Style");
            writer.WriteStartElement("Brush");
            writer.WriteString(Brush.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public override void Read(XmlTextReader reader)
        {
            if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Brush")
            {
                Color color = (Color)ColorConverter.ConvertFromString(reader.ReadString());
                Brush = new SolidColorBrush(color);
            }
        }
    }


    class LineStyle:StyleItem
    {
        private static Color[] PredefinedColors = new Color[]
       {
            Colors.RoyalBlue,
            Colors.Red,
            Colors.Black,
            Colors.Brown,
            Colors.DarkBlue,
            Colors.DarkGreen
       };
        public LineStyle()
        {
            // Blue is the fallback when no dictionary is given or all six predefined colors are
            // already used.
            linkColor = Colors.Blue;
        }

        /// <summary>
        /// 从预定义的几种颜色中，选取第一个尚未被 <paramref name="dictionary"/> 中的样式使用的颜色
        /// </summary>
        /// <param name="dictionary"></param>
        public LineStyle(Code2StyleDictionary dictionary) : this()
        {
            if (dictionary != null)
            {
                Collection<string> linkColorString = new Collection<string>();
                foreach (var item in dictionary)
                {
                    LineStyle styleItem = item.Value as LineStyle;
                    linkColorString.Add(styleItem.linkColor.ToString());
                }

                foreach (var item in PredefinedColors)
                {
                    if (!linkColorString.Contains(item.ToString()))
                    {
                        linkColor = item;
                        break;
                    }
                }
            }
        }
        public Color linkColor
        {
            get;
            set;
        }
        /// <summary>
        /// Writes nothing, so a line style's color is not stored in the schema XML.
        /// </summary>
        public override void Write(XmlTextWriter writer)
        {
        }

        public override void Read(XmlTextReader reader)
        {
        }
    }

    class PointStyle : StyleItem
    {
        public PointStyle()
        {
        }
    }
}
