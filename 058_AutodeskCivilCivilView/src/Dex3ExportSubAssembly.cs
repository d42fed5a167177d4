/*
 * Describes one Civil 3D subassembly for export: its styles, the .NET class or macro that defines
 * it, its layout-mode loop settings, and its roadway points, links and shapes. Write and Read
 * exchange the record through BinaryWriter and BinaryReader in one fixed field order, and AsString
 * gives a readable report. Two name properties choose between the .NET class name and the macro
 * name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportSubAssembly : Dex3ExportElement
    {
        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DSubAssembly;

        public string CodeSetStyleName { get; set; }

        public bool DefaultLoopInLayoutMode { get; set; }

        public double DefaultLoopOffsetInLayoutMode { get; set; }

        public string DotNetAssemblyName { get; set; }

        public string DotNetClassName { get; set; }

        public string GeometryGenerateMode { get; set; }

        public string MacroName { get; set; }

        public string MacroProject { get; set; }

        public string StyleName { get; set; }

        public bool UseEmbeddedProject { get; set; }

        /// <summary>
        /// The three roadway lists are created once and never replaced; Read appends to them.
        /// </summary>
        readonly List<Dex3ExportRoadwayPoint> roadwayPoints = new List<Dex3ExportRoadwayPoint>();

        readonly List<Dex3ExportRoadwayLink> roadwayLinks = new List<Dex3ExportRoadwayLink>();

        readonly List<Dex3ExportRoadwayShape> roadwayShapes = new List<Dex3ExportRoadwayShape>();

        public List<Dex3ExportRoadwayPoint> RoadwayPoints => roadwayPoints;

        public List<Dex3ExportRoadwayLink> RoadwayLinks => roadwayLinks;

        public List<Dex3ExportRoadwayShape> RoadwayShapes => roadwayShapes;

        /// <summary>
        /// Prefers DotNetClassName, falls back to MacroName, and returns an empty string when both
        /// are null or empty.
        /// </summary>
        public string EitherClassOrMacroName
        {
            get
            {
                if (!string.IsNullOrEmpty(DotNetClassName))
                {
                    return DotNetClassName;
                }

                if (!string.IsNullOrEmpty(MacroName))
                {
                    return MacroName;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Chooses a name the same way as EitherClassOrMacroName, then keeps only the part after
        /// the last dot. "Ns.Sub.Lane" gives "Lane", and a name with no dot is returned whole.
        /// </summary>
        public string EitherBareClassOrMacroName
        {
            get
            {
                string text = string.Empty;
                if (!string.IsNullOrEmpty(DotNetClassName))
                {
                    text = DotNetClassName;
                }
                else if (!string.IsNullOrEmpty(MacroName))
                {
                    text = MacroName;
                }
                else
                {
                    return text;
                }

                string[] array = text.Split(['.']);
                if (array.Length == 0)
                {
                    return text;
                }

                return array[array.Length - 1];
            }
        }

        /// <summary>
        /// The record starts with the element type's name, then the common element fields, the
        /// seven strings, two flags and the loop offset, and finally the links, points and shapes,
        /// each list prefixed by its count.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            WriteBinString(bw, ElementType.ToString());
            WriteElementData(bw);
            WriteBinString(bw, CodeSetStyleName);
            WriteBinString(bw, DotNetAssemblyName);
            WriteBinString(bw, DotNetClassName);
            WriteBinString(bw, GeometryGenerateMode);
            WriteBinString(bw, MacroName);
            WriteBinString(bw, MacroProject);
            WriteBinString(bw, StyleName);
            bw.Write(UseEmbeddedProject);
            bw.Write(DefaultLoopInLayoutMode);
            bw.Write(DefaultLoopOffsetInLayoutMode);
            // Lists are written links first, then points, then shapes; Read expects that same
            // order.
            bw.Write(roadwayLinks.Count);
            for (int i = 0; i < roadwayLinks.Count; i++)
            {
                roadwayLinks[i].Write(bw);
            }
            bw.Write(roadwayPoints.Count);
            for (int j = 0; j < roadwayPoints.Count; j++)
            {
                roadwayPoints[j].Write(bw);
            }
            bw.Write(roadwayShapes.Count);
            for (int k = 0; k < roadwayShapes.Count; k++)
            {
                roadwayShapes[k].Write(bw);
            }
        }

        /// <summary>
        /// Reads fields in exactly the order Write produced them; changing one side without the
        /// other misaligns every later field.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            // Consumes and discards the element type name that Write puts first, so the reads that
            // follow line up.
            ReadBinString(br);
            ReadElementData(br);
            CodeSetStyleName = ReadBinString(br);
            DotNetAssemblyName = ReadBinString(br);
            DotNetClassName = ReadBinString(br);
            GeometryGenerateMode = ReadBinString(br);
            MacroName = ReadBinString(br);
            MacroProject = ReadBinString(br);
            StyleName = ReadBinString(br);
            UseEmbeddedProject = br.ReadBoolean();
            DefaultLoopInLayoutMode = br.ReadBoolean();
            DefaultLoopOffsetInLayoutMode = br.ReadDouble();
            // Each count is read as an Int32, and that many items are built, each reading its own
            // record from the stream.
            int linkCount = br.ReadInt32();
            for (int i = 0; i < linkCount; i++)
            {
                Dex3ExportRoadwayLink link = new Dex3ExportRoadwayLink();
                link.Read(br);
                // Items are appended, so calling Read on an element that already holds items keeps
                // the old ones in front.
                roadwayLinks.Add(link);
            }
            int pointCount = br.ReadInt32();
            for (int j = 0; j < pointCount; j++)
            {
                Dex3ExportRoadwayPoint point = new Dex3ExportRoadwayPoint();
                point.Read(br);
                roadwayPoints.Add(point);
            }
            int shapeCount = br.ReadInt32();
            for (int k = 0; k < shapeCount; k++)
            {
                Dex3ExportRoadwayShape shape = new Dex3ExportRoadwayShape();
                shape.Read(br);
                roadwayShapes.Add(shape);
            }
        }

        /// <summary>
        /// Extends the base report with the subassembly fields and counts. Of the three roadway
        /// lists, only the points are listed item by item.
        /// </summary>
        public override string AsString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(base.AsString());
            // This line and the Style Name line print fixed text rather than field values.
            stringBuilder.Append("Assembly                           : (present in IAecc but not Export)\n");
            stringBuilder.AppendFormat("Name                               : {0}\n", Name);
            stringBuilder.AppendFormat("Code Set Style Name                : {0}\n", CodeSetStyleName);
            stringBuilder.Append("Style Name                         : (currently not being extracted because of exception issues)\n");
            stringBuilder.AppendFormat("Default Loop In Layout Mode        : {0}\n", DefaultLoopInLayoutMode);
            stringBuilder.AppendFormat("Default Loop Offset In Layout Mode : {0}\n", DefaultLoopOffsetInLayoutMode);
            stringBuilder.AppendFormat("Use Embedded Project               : {0}\n", UseEmbeddedProject);
            stringBuilder.AppendFormat("Geometry Generate Mode             : {0}\n", GeometryGenerateMode);
            stringBuilder.AppendFormat("Dot Net Assembly Name              : {0}\n", DotNetAssemblyName);
            stringBuilder.AppendFormat("Dot Net Class Name                 : {0}\n", DotNetClassName);
            stringBuilder.AppendFormat("Macro Name                         : {0}\n", MacroName);
            stringBuilder.AppendFormat("Macro Project                      : {0}\n", MacroProject);
            stringBuilder.AppendFormat("Roadway Points Count               : {0}\n", roadwayPoints.Count);
            stringBuilder.AppendFormat("Roadway Links Count                : {0}\n", roadwayLinks.Count);
            stringBuilder.AppendFormat("Roadway Shapes Count               : {0}\n", roadwayShapes.Count);
            stringBuilder.Append("\n--- Roadway Points ---\n");
            for (int i = 0; i < roadwayPoints.Count; i++)
            {
                stringBuilder.AppendFormat("[{0}]\n", i);
                stringBuilder.Append(roadwayPoints[i].AsString());
            }
            return stringBuilder.ToString();
        }
    }
}
