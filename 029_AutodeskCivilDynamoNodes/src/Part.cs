/*
 * Wraps a Civil 3D part object for Dynamo, exposing read-only properties and setters that return
 * the same wrapper so calls can be chained. Each setter raises the underlying object to write
 * mode, changes it and lowers it back to read mode. Most getters that return related objects open
 * them by id inside a DocumentContext transaction on the part's own database and wrap them as not
 * Dynamo-owned. Failures are handled differently per method: rule application logs a message and
 * yields null, removal from a profile view returns the part even when it throws, and setting a
 * data value rethrows.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Civil.DynamoNodes
{
    public class Part : CivilObject
    {
        /// <summary>
        /// The as-cast yields null rather than throwing when AcObject holds some other type, so
        /// every member below then fails on first use.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.Part ThePart =>
            this.AcObject as Autodesk.Civil.DatabaseServices.Part;

        internal Part(Autodesk.Civil.DatabaseServices.Part part, bool isDynamoOwned)
          : base(part, isDynamoOwned)
        {
        }

        /// <summary>Adds the part to a profile view</summary>
        public Part AddToProfileView(ProfileView profileView)
        {
            // The object is held open for read, so it must be raised to write mode before the
            // change and lowered afterwards; the same three-step pattern is used by every setter
            // here.
            this.ThePart.UpgradeOpen();
            this.ThePart.AddToProfileView(profileView.InternalObjectId);
            this.ThePart.DowngradeOpen();
            return this;
        }

        public Part ApplyRules()
        {
            this.ThePart.UpgradeOpen();
            // The part is lowered back to read mode before the result is checked, so the failure
            // branch leaves it in read mode too.
            bool applied = this.ThePart.ApplyRules();
            this.ThePart.DowngradeOpen();
            if (applied)
                return this;
            // A failed rule application is reported to the Dynamo log and returns null instead of
            // the part, so any chained node downstream receives null.
            DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Autodesk.Civil.DynamoNodes.Resources.Resources.PART_APPLYRULES_FAILED_TO_APPLY_RULES_TO_PART);
            return null;
        }

        /// <summary>Get a dictionary of the data associated with this part</summary>
        public Dictionary<string, object> PartData
        {
            get
            {
                // A new dictionary is built on each read, so editing it does not change the part;
                // use SetPartDataValueByName for that.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // Dictionary.Add throws ArgumentException if two fields share a name.
                foreach (Autodesk.Civil.DatabaseServices.PartDataField allDataField in this.ThePart.PartData.GetAllDataFields())
                    dictionary.Add(allDataField.Name, allDataField.Value);
                return dictionary;
            }
        }

        /// <summary>
        /// Removes the part from a profile view
        /// </summary>
        public Part RemoveFromProfileView(ProfileView profileView)
        {
            // Any exception from these three calls is caught and the part is still returned, so
            // the caller cannot tell whether the removal took place.
            try
            {
                this.ThePart.UpgradeOpen();
                this.ThePart.RemoveFromProfileView(profileView.InternalObjectId);
                this.ThePart.DowngradeOpen();
            }
            catch
            {
                return this;
            }
            return this;
        }

        /// <summary>Sets a single part property by name</summary>
        /// <param name="name">Name of property to set</param>
        /// <param name="value">Value to set - must match type of data</param>
        /// <returns>This part</returns>
        public Part SetPartDataValueByName(string name, object value)
        {
            // The raise happens before the try so that the finally block lowers the part again
            // whenever the raise itself succeeded, including when the field lookup or assignment
            // throws.
            this.ThePart.UpgradeOpen();
            try
            {
                // The record is read, one field's value is changed, and the whole record is
                // assigned back through the PartData setter.
                Autodesk.Civil.DatabaseServices.PartDataRecord partData = this.ThePart.PartData;
                partData.GetDataFieldBy(name).Value = value;
                this.ThePart.PartData = partData;
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException under a new exception with the
                // same message.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                this.ThePart.DowngradeOpen();
            }
            return this;
        }

        public int ConnectedPartsCount => this.ThePart.ConnectedPartCount;

        public string Domain => this.ThePart.Domain.ToString();

        public string Material => this.ThePart.Material;

        public string PartDescription => this.ThePart.PartDescription;

        public string PartFamily => this.ThePart.PartFamilyName;

        /// <summary>
        /// An Assembly part reports its family name as its size; any other part type reports
        /// PartSizeName.
        /// </summary>
        public string PartSize => this.ThePart.PartType == Autodesk.Civil.DatabaseServices.PartType.Assembly ? this.ThePart.PartFamilyName : this.ThePart.PartSizeName;

        public string PartSubType => this.ThePart.PartSubType;

        public string PartType => this.ThePart.PartType.ToString();

        public PipeNetwork PipeNetwork
        {
            get
            {
                // The network is opened for read, wrapped without Dynamo ownership, and the
                // context is disposed once the wrapper is returned.
                using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext documentContext = new(this.ThePart.Database))
                    return new PipeNetwork(documentContext.Transaction.GetObject(this.ThePart.NetworkId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network, false);
            }
        }

        public IList<ProfileView> ProfileViewsDisplayedIn
        {
            get
            {
                using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext documentContext = new(this.ThePart.Database))
                {
                    List<ProfileView> profileViewList = [];
                    // One wrapper is made per id, in the order the ids are returned; with no
                    // displaying views the list is empty.
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId displayingMe in this.ThePart.GetProfileViewsDisplayingMe())
                        profileViewList.Add(new ProfileView(documentContext.Transaction.GetObject(displayingMe, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.ProfileView, false));
                    return profileViewList;
                }
            }
        }

        public Alignment ReferenceAlignment
        {
            get
            {
                // A null reference id returns null before any context is opened.
                if (this.ThePart.RefAlignmentId.IsNull)
                    return null;
                using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext documentContext = new(this.ThePart.Database))
                    return new Alignment(documentContext.Transaction.GetObject(this.ThePart.RefAlignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment, false);
            }
        }

        /// <summary>
        /// Resolved through Civil3DUtility rather than a DocumentContext; the as-cast yields null
        /// if the result is not a Surface.
        /// </summary>
        public Surface ReferenceSurface => Civil3DUtility.GetCivilObjectById(this.ThePart.RefSurfaceId) as Surface;

        public string RuleSet => this.ThePart.RuleSetStyleName;

        public IList<SectionView> SectionViewsDisplayedIn
        {
            get
            {
                using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext documentContext = new(this.ThePart.Database))
                {
                    List<SectionView> sectionViewList = [];
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId displayingMe in this.ThePart.GetSectionViewsDisplayingMe())
                        sectionViewList.Add(new SectionView(documentContext.Transaction.GetObject(displayingMe, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.SectionView, false));
                    return sectionViewList;
                }
            }
        }

        public Part SetReferenceAlignment(Alignment referenceAlignment)
        {
            this.ThePart.UpgradeOpen();
            // Passing null clears the reference by storing ObjectId.Null, which ReferenceAlignment
            // then reports as null.
            this.ThePart.RefAlignmentId = referenceAlignment?.InternalObjectId ?? Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
            this.ThePart.DowngradeOpen();
            return this;
        }

        public Part SetReferenceSurface(Surface referenceSurface)
        {
            this.ThePart.UpgradeOpen();
            // As with the alignment, a null surface stores ObjectId.Null.
            this.ThePart.RefSurfaceId = referenceSurface?.InternalObjectId ?? Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
            this.ThePart.DowngradeOpen();
            return this;
        }

        public Part SetRuleSet(string ruleSetName)
        {
            this.ThePart.UpgradeOpen();
            this.ThePart.RuleSetStyleName = ruleSetName;
            this.ThePart.DowngradeOpen();
            return this;
        }

        public override string ToString() => "Part(" + this.Name + ")";
    }
}
