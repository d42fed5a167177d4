/*
 * Holds a set of applied assemblies with an optional array of stations, writes them to a binary
 * stream and reads them back, and collects calculated links across every assembly. Write emits the
 * type tag, the shared element data, a presence flag with the stations, then the assembly count
 * and each assembly in list order. Read consumes the same sequence in the same order and discards
 * the tag.
 */
using System.IO;
using System.Collections.Generic;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportAppliedAssemblies : Dex3ExportElement
    {
        readonly List<Dex3ExportAppliedAssembly> appliedAssemblies = [];
        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DAppliedAssemblies;

        public double[] Stations { get; set; }

        public List<Dex3ExportAppliedAssembly> AppliedAssemblies => appliedAssemblies;
        /// <summary>
        /// Concatenates the links each assembly returns for the given code and shape flag, in
        /// assembly order; with no assemblies or no matches the result is an empty list.
        /// </summary>
        public IList<Dex3ExportCalculatedLink> GetCalculatedLinks(string code, bool fromShapes)
        {
            List<Dex3ExportCalculatedLink> calculatedLinks = [];

            for (int i = 0; i < appliedAssemblies.Count; i++)
            {
                IList<Dex3ExportCalculatedLink> links = appliedAssemblies[i].GetCalculatedLinks(code, fromShapes);
                if (links.Count > 0)
                {
                    calculatedLinks.AddRange(links);
                }
            }

            return calculatedLinks;
        }

        public override void Write(BinaryWriter bw)
        {
            WriteBinString(bw, ElementType.ToString());
            WriteElementData(bw);

            // The leading flag tells Read whether a station block follows. An empty array is
            // written as true then 0, and Read leaves Stations null in that case, so empty and
            // null come back the same.
            if (Stations == null)
            {
                bw.Write(false);
            }
            else
            {
                bw.Write(true);
                bw.Write(Stations.Length);
                for (int i = 0; i < Stations.Length; i++)
                {
                    bw.Write(Stations[i]);
                }
            }
            bw.Write(appliedAssemblies.Count);
            for (int i = 0; i < appliedAssemblies.Count; i++)
            {
                appliedAssemblies[i].Write(bw);
            }
        }

        public override void Read(BinaryReader br)
        {
            // Consumes the type tag that Write puts first; its value is not checked.
            ReadBinString(br);
            ReadElementData(br);

            if (br.ReadBoolean())
            {
                int station_count = br.ReadInt32();
                if (station_count > 0)
                {
                    Stations = new double[station_count];
                    for (int i = 0; i < station_count; i++)
                    {
                        Stations[i] = br.ReadDouble();
                    }
                }
            }

            // Assemblies are appended to whatever the list already holds, so reading into an
            // instance that already has assemblies adds to them.
            int appliedAssemblyCount = br.ReadInt32();
            for (int i = 0; i < appliedAssemblyCount; i++)
            {
                Dex3ExportAppliedAssembly appliedAssembly = new Dex3ExportAppliedAssembly();
                appliedAssembly.Read(br);
                appliedAssemblies.Add(appliedAssembly);
            }
        }


        /// <summary>
        /// Reports the assembly count and each station with its index; the contents of the
        /// assemblies are not printed.
        /// </summary>
        public override string AsString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(base.AsString());

            sb.AppendFormat("Applied Assemblies Count          : {0}\n", appliedAssemblies.Count);

            if (Stations == null)
            {
                sb.Append("Applied Assemblies Stations Count : NULL\n");
            }
            else
            {
                sb.AppendFormat("Applied Assemblies Stations Count : {0}\n", Stations.Length);
                sb.AppendFormat("\n--- Applied Assemblies Stations ---\n");
                for (int i = 0; i < Stations.Length; i++)
                {
                    sb.AppendFormat("[{0}] : {1}\n", i, Stations[i]);
                }
            }

            return sb.ToString();
        }
    }
}
