using System.IO;
using System.Collections.Generic;

namespace Autodesk.Civil.CivilView
{
    /// <summary>
    /// Holds the applied subassemblies of one assembly plus their object ids; a zero object writes
    /// only the element header and its flag.
    /// </summary>
    public class Dex3ExportAppliedSubAssemblies : Dex3ExportElement
    {
        readonly List<Dex3ExportAppliedSubAssembly> appliedSubAssemblies = [];
        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DAppliedSubAssemblies;

        // If Set to true all the Data below Will Be Zero or Empty.  This is meant to capture 
        // a state within Civil 3D where there is an Zero Object.  This is the case during the execution
        // of AeccXUiSample. Specifically in the features
        //   Edit Assembly XData
        //   Set Break Type on Shape Point
        // We assume it is the Zero Object based on the RTTI::Class Name being empty and the messages:
        //   AcRxObject::cast() --> m_pImp is not set
        //   AcDbObjectId::asOld... --> Uninitialized object id: class AcDbObjectId
        public bool IsZeroObject { get; set; }


        // Extracted via an internal API Member Function (Not fully Ignored API)
        public int[] ObjectIds { get; set; }

        public List<Dex3ExportAppliedSubAssembly> AppliedSubAssemblies => appliedSubAssemblies;
        public IList<Dex3ExportCalculatedLink> GetCalculatedLinks(string code, bool fromShapes)
        {
            List<Dex3ExportCalculatedLink> calculatedLinks = [];

            for (int i = 0; i < appliedSubAssemblies.Count; i++)
            {
                IList<Dex3ExportCalculatedLink> links = appliedSubAssemblies[i].GetCalculatedLinks(code, fromShapes);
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
            bw.Write(IsZeroObject);
            // Nothing follows the flag for a zero object, and Read stops at the same point, so
            // both sides must keep this early return in step.
            if (IsZeroObject)
            {
                return;
            }
            // A null id array is written as count 0, which Read turns back into null, so null and
            // empty are not told apart in the file.
            if (ObjectIds == null)
            {
                int count = 0;
                bw.Write(count);
            }
            else
            {
                bw.Write(ObjectIds.Length);
                for (int i = 0; i < ObjectIds.Length; i++)
                {
                    bw.Write(ObjectIds[i]);
                }
            }

            bw.Write(appliedSubAssemblies.Count);
            for (int i = 0; i < appliedSubAssemblies.Count; i++)
            {
                appliedSubAssemblies[i].Write(bw);
            }
        }

        public override void Read(BinaryReader br)
        {
            ReadBinString(br);
            ReadElementData(br);

            IsZeroObject = br.ReadBoolean();
            if (IsZeroObject)
            {
                return;
            }

            // Non-positive counts leave ObjectIds null and read no ids; the subassembly count
            // still follows directly.
            int idCount = br.ReadInt32();
            if (idCount > 0)
            {
                ObjectIds = new int[idCount];
                for (int i = 0; i < idCount; i++)
                {
                    ObjectIds[i] = br.ReadInt32();
                }
            }

            int appliedSubAssemblyCount = br.ReadInt32();
            for (int i = 0; i < appliedSubAssemblyCount; i++)
            {
                Dex3ExportAppliedSubAssembly appliedSubAssembly = new Dex3ExportAppliedSubAssembly();
                appliedSubAssembly.Read(br);
                appliedSubAssemblies.Add(appliedSubAssembly);
            }
        }

        public override string AsString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(base.AsString());

            if (IsZeroObject)
            {
                sb.Append("(!) ZERO OBJECT : CAPTURED BY EXCEPTION (C3D Uninitialized Variable)\n");
            }
            else
            {
                sb.AppendFormat("Applied Subassemblies Count            : {0}\n", appliedSubAssemblies.Count);

                if (ObjectIds == null)
                {
                    sb.Append("Applied Subassemblies ObjectID's Count : (Available through API, not extracted!)\n");
                }
                else
                {
                    sb.AppendFormat("Applied Subassemblies ObjectID's Count : {0}\n", ObjectIds.Length);
                    sb.AppendFormat("\n--- Object ID's ---\n");
                    for (int i = 0; i < ObjectIds.Length; i++)
                    {
                        sb.AppendFormat("[{0}] : {1}\n", i, ObjectIds[i]);
                    }
                }
            }

            return sb.ToString();
        }
    }
}
