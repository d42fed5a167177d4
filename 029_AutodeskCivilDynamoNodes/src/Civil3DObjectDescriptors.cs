/*
 * Connects Civil 3D database types to the Dynamo-side wrapper classes by filling the static
 * ObjectDescriptors registry. Each registration gives three things: a display name from a resource
 * key, a Civil database type, and a delegate that builds a wrapper from an entity and an ownership
 * flag. Every delegate passes that flag on unchanged, and every delegate narrows the entity with
 * an as-cast to the registered database type. Most entries are marked drawable. The entries for
 * the general Civil object, pressure part, site and base label leave isDrawable at the method's
 * default. The class keeps no state of its own, so all of its effect happens inside the single
 * registration method.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// The attribute keeps this class out of the Dynamo node library. The class implements the
    /// descriptor-registration interface and is not offered as a node.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public class Civil3DObjectDescriptors : IObjectDescriptorsRegister
    {
        /// <summary>
        /// Each call registers the whole list again, and nothing in this class stops repeated
        /// calls. The attribute also hides this method from the node library.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public void RegisterDescriptors()
        {
            // This is the catch-all entry for the Civil entity base type. Instead of a constructor
            // it calls CivilObject.InternalMakeCivilObject, passing the entity as-cast to the
            // Civil base type and the ownership flag. If the entity is not a Civil entity, that
            // cast gives null. No isDrawable argument is passed, so this entry takes the default.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_CIVIL_3D_OBJECT, typeof(Civil.DatabaseServices.Entity),
                delegate(Entity ent, bool owned) { return CivilObject.InternalMakeCivilObject(ent as Civil.DatabaseServices.Entity, owned); });

            // From here on each entry follows one pattern: a resource key, the database type, and
            // a delegate that as-casts to that same type and calls the matching wrapper
            // constructor. If the entity is of another type, the as-cast gives null and the
            // constructor receives null. When adding a type, keep the typeof, the cast and the
            // wrapper in step.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_ALIGNMENT, typeof(Autodesk.Civil.DatabaseServices.Alignment),
                delegate(Entity ent, bool owned) { return new Alignment(ent as Civil.DatabaseServices.Alignment, owned); }, isDrawable: true);

            // Profile follows the same pattern as Alignment and is also marked drawable.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_PROFILE, typeof(Autodesk.Civil.DatabaseServices.Profile),
                delegate(Entity ent, bool owned) { return new Profile(ent as Civil.DatabaseServices.Profile, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_CORRIDOR, typeof(Autodesk.Civil.DatabaseServices.Corridor),
                delegate(Entity ent, bool owned) { return new Corridor(ent as Civil.DatabaseServices.Corridor, owned); }, isDrawable: true);

            // Unlike most entries, the TIN and grid surface delegates check the entity with is
            // first and return null on a mismatch, so no wrapper is built around a null cast. For
            // example, a grid surface given to this delegate yields null, not a TinSurface
            // wrapper.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_TINSURFACE, typeof(Autodesk.Civil.DatabaseServices.TinSurface),
                delegate(Entity ent, bool owned) { return ent is Autodesk.Civil.DatabaseServices.TinSurface ? new TinSurface(ent as Civil.DatabaseServices.TinSurface, owned) : null; }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_GRIDSURFACE, typeof(Autodesk.Civil.DatabaseServices.GridSurface),
                delegate(Entity ent, bool owned) { return ent is Autodesk.Civil.DatabaseServices.GridSurface ? new GridSurface(ent as Civil.DatabaseServices.GridSurface, owned) : null; }, isDrawable: true);

            // This base Surface entry is listed after the TIN and grid subtypes and has no
            // is-check. An entity that fails the as-cast reaches the Surface constructor as null.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SURFACE, typeof(Autodesk.Civil.DatabaseServices.Surface),
                delegate(Entity ent, bool owned) { return new Surface(ent as Civil.DatabaseServices.Surface, owned); }, isDrawable: true);

            // CogoPoint and FeatureLine below each wrap a single database type one-to-one and are
            // drawable.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_COGOPOINT, typeof(Autodesk.Civil.DatabaseServices.CogoPoint),
                delegate(Entity ent, bool owned) { return new CogoPoint(ent as Civil.DatabaseServices.CogoPoint, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_FEATURELINE, typeof(Autodesk.Civil.DatabaseServices.FeatureLine),
                delegate(Entity ent, bool owned) { return new FeatureLine(ent as Civil.DatabaseServices.FeatureLine, owned); }, isDrawable: true);

            // The bridge entries from here through the pier each register a separate component
            // type with its own wrapper class, and all of them are drawable.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_BRIDGE, typeof(Autodesk.Civil.DatabaseServices.Bridge),
                delegate(Entity ent, bool owned) { return new Bridge(ent as Civil.DatabaseServices.Bridge, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_BRIDGEDECK, typeof(Autodesk.Civil.DatabaseServices.BridgeDeck),
                delegate(Entity ent, bool owned) { return new BridgeDeck(ent as Civil.DatabaseServices.BridgeDeck, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_BRIDGEABUTMENT, typeof(Autodesk.Civil.DatabaseServices.BridgeAbutment),
                delegate(Entity ent, bool owned) { return new BridgeAbutment(ent as Civil.DatabaseServices.BridgeAbutment, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_BRIDGEFOUNDATION, typeof(Autodesk.Civil.DatabaseServices.BridgeFoundation),
                delegate(Entity ent, bool owned) { return new BridgeFoundation(ent as Civil.DatabaseServices.BridgeFoundation, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_BRIDGEGENERICOBJECT, typeof(Autodesk.Civil.DatabaseServices.BridgeGenericObject),
                delegate(Entity ent, bool owned) { return new BridgeGenericObject(ent as Civil.DatabaseServices.BridgeGenericObject, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_BRIDGEGIRDER, typeof(Autodesk.Civil.DatabaseServices.BridgeGirder),
                delegate(Entity ent, bool owned) { return new BridgeGirder(ent as Civil.DatabaseServices.BridgeGirder, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_BRIDGEGIRDERGROUP, typeof(Autodesk.Civil.DatabaseServices.BridgeGirderGroup),
                delegate(Entity ent, bool owned) { return new BridgeGirderGroup(ent as Civil.DatabaseServices.BridgeGirderGroup, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJEECT_TYPE_BRIDGEPIER, typeof(Autodesk.Civil.DatabaseServices.BridgePier),
                delegate(Entity ent, bool owned) { return new BridgePier(ent as Civil.DatabaseServices.BridgePier, owned); }, isDrawable: true);

            // Gravity network parts, pipe and structure, are registered separately from the
            // pressure network types that follow.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_PIPE, typeof(Autodesk.Civil.DatabaseServices.Pipe),
                delegate(Entity ent, bool owned) { return new Pipe(ent as Civil.DatabaseServices.Pipe, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_STRUCTURE, typeof(Autodesk.Civil.DatabaseServices.Structure),
                delegate(Entity ent, bool owned) { return new Structure(ent as Civil.DatabaseServices.Structure, owned); }, isDrawable: true);

            // Pressure part is registered without isDrawable, so it takes the default, while the
            // pressure appurtenance, fitting and pipe entries after it are marked drawable.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_PRESSUREPART, typeof(Autodesk.Civil.DatabaseServices.PressurePart),
                delegate(Entity ent, bool owned) { return new PressurePart(ent as Civil.DatabaseServices.PressurePart, owned); });

            // Here the wrapper name drops the Pressure prefix: a PressureAppurtenance entity
            // becomes an Appurtenance wrapper. The next entry does the same, turning
            // PressureFitting into Fitting, so searching for wrappers by database type name will
            // not find these two.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_PRESSURE_APPURTENANCE, typeof(Autodesk.Civil.DatabaseServices.PressureAppurtenance),
                delegate(Entity ent, bool owned) { return new Appurtenance(ent as Civil.DatabaseServices.PressureAppurtenance, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_PRESSURE_FITTING, typeof(Autodesk.Civil.DatabaseServices.PressureFitting),
                delegate(Entity ent, bool owned) { return new Fitting(ent as Civil.DatabaseServices.PressureFitting, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_PRESSURE_PIPE, typeof(Autodesk.Civil.DatabaseServices.PressurePipe),
                delegate(Entity ent, bool owned) { return new PressurePipe(ent as Civil.DatabaseServices.PressurePipe, owned); }, isDrawable: true);

            // Database types are written with their full namespace throughout. As a result,
            // unqualified constructor names such as Assembly and Subassembly refer to the wrapper
            // classes in this namespace.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_ASSEMBLY, typeof(Autodesk.Civil.DatabaseServices.Assembly),
                delegate(Entity ent, bool owned) { return new Assembly(ent as Civil.DatabaseServices.Assembly, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SUBASSEMBLY, typeof(Autodesk.Civil.DatabaseServices.Subassembly),
                delegate(Entity ent, bool owned) { return new Subassembly(ent as Civil.DatabaseServices.Subassembly, owned); }, isDrawable: true);

            // Profile and section views are drawable wrappers, each built directly from its own
            // view type.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_PROFILE_VIEW, typeof(Autodesk.Civil.DatabaseServices.ProfileView),
                delegate(Entity ent, bool owned) { return new ProfileView(ent as Civil.DatabaseServices.ProfileView, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SECTION_VIEW, typeof(Autodesk.Civil.DatabaseServices.SectionView),
                delegate(Entity ent, bool owned) { return new SectionView(ent as Civil.DatabaseServices.SectionView, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SAMPLE_LINE, typeof(Autodesk.Civil.DatabaseServices.SampleLine),
                delegate(Entity ent, bool owned) { return new SampleLine(ent as Civil.DatabaseServices.SampleLine, owned); }, isDrawable: true);

            // Section is the unqualified wrapper name here; its database counterpart is the fully
            // qualified Section type in the typeof.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SECTION, typeof(Autodesk.Civil.DatabaseServices.Section),
                delegate(Entity ent, bool owned) { return new Section(ent as Civil.DatabaseServices.Section, owned); }, isDrawable: true);

            // Like the specific surfaces, Site returns null through an is-check when the entity is
            // of another type. This entry also omits isDrawable, so it takes the default.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SITE, typeof(Autodesk.Civil.DatabaseServices.Site),
                delegate(Entity ent, bool owned) { return ent is Autodesk.Civil.DatabaseServices.Site ? new Site(ent as Civil.DatabaseServices.Site, owned) : null; });

            // Parcel uses the same is-check guard as Site but, unlike Site, is marked drawable.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_PARCEL, typeof(Autodesk.Civil.DatabaseServices.Parcel),
                delegate(Entity ent, bool owned) { return ent is Autodesk.Civil.DatabaseServices.Parcel ? new Parcel(ent as Civil.DatabaseServices.Parcel, owned) : null; }, isDrawable: true);

            // Labels
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_LABEL, typeof(Autodesk.Civil.DatabaseServices.Label),
                delegate(Entity ent, bool owned) { return new Label(ent as Civil.DatabaseServices.Label, owned); });

            // Label wrappers are not always named after their database types. NoteLabel becomes
            // GeneralNoteLabel here, and the base Label entry above is the only label registration
            // left at the isDrawable default.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_NOTELABEL, typeof(Autodesk.Civil.DatabaseServices.NoteLabel),
                delegate(Entity ent, bool owned) { return new GeneralNoteLabel(ent as Civil.DatabaseServices.NoteLabel, owned); }, isDrawable: true);

            // GeneralSegmentLabel keeps the same name on both sides.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_GENERALSEGMENTLABEL, typeof(Autodesk.Civil.DatabaseServices.GeneralSegmentLabel),
                delegate(Entity ent, bool owned) { return new GeneralSegmentLabel(ent as Civil.DatabaseServices.GeneralSegmentLabel, owned); }, isDrawable: true);

            // A StationElevationLabel entity is wrapped as ProfileViewStationElevationLabel, while
            // the cast still targets the database type StationElevationLabel.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_STATIONELEVATIONLABEL, typeof(Autodesk.Civil.DatabaseServices.StationElevationLabel),
                delegate(Entity ent, bool owned) { return new ProfileViewStationElevationLabel(ent as Civil.DatabaseServices.StationElevationLabel, owned); }, isDrawable: true);

            // The profile view depth label keeps its database name for the wrapper.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_PROFILEVIEWDEPTHLABEL, typeof(Autodesk.Civil.DatabaseServices.ProfileViewDepthLabel),
                delegate(Entity ent, bool owned) { return new ProfileViewDepthLabel(ent as Civil.DatabaseServices.ProfileViewDepthLabel, owned); }, isDrawable: true);

            // A StationOffsetLabel entity is wrapped as AlignmentStationOffsetLabel.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_STATIONOFFSETLABEL, typeof(Autodesk.Civil.DatabaseServices.StationOffsetLabel),
                delegate(Entity ent, bool owned) { return new AlignmentStationOffsetLabel(ent as Civil.DatabaseServices.StationOffsetLabel, owned); }, isDrawable: true);

            // SurfaceSlopeLabel keeps the same name on both sides.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SURFACESLOPELABEL, typeof(Autodesk.Civil.DatabaseServices.SurfaceSlopeLabel),
                delegate(Entity ent, bool owned) { return new SurfaceSlopeLabel(ent as Civil.DatabaseServices.SurfaceSlopeLabel, owned); }, isDrawable: true);

            // The resource key and wrapper say spot elevation, while the database type is
            // SurfaceElevationLabel. All three must stay paired within this one call.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SURFACESPOTELEVATIONLABEL, typeof(Autodesk.Civil.DatabaseServices.SurfaceElevationLabel),
                delegate(Entity ent, bool owned) { return new SurfaceSpotElevationLabel(ent as Civil.DatabaseServices.SurfaceElevationLabel, owned); }, isDrawable: true);

            // The section view depth and offset-elevation labels keep their database names for the
            // wrappers.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SECTIONVIEWDEPTHLABEL, typeof(Autodesk.Civil.DatabaseServices.SectionViewDepthLabel),
                delegate(Entity ent, bool owned) { return new SectionViewDepthLabel(ent as Civil.DatabaseServices.SectionViewDepthLabel, owned); }, isDrawable: true);

            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_SECTIONVIEWOFFSETELEVATIONLABEL, typeof(Autodesk.Civil.DatabaseServices.SectionViewOffsetElevationLabel),
                delegate(Entity ent, bool owned) { return new SectionViewOffsetElevationLabel(ent as Civil.DatabaseServices.SectionViewOffsetElevationLabel, owned); }, isDrawable: true);

            // Catchment is the last entry and is drawable. It has no is-check, so an entity of
            // another type reaches the constructor as null.
            ObjectDescriptors.RegisterObjectDescriptor(Resources.Resources.OBJECT_TYPE_CATCHMENT, typeof(Autodesk.Civil.DatabaseServices.Catchment),
                delegate(Entity ent, bool owned) { return new Catchment(ent as Civil.DatabaseServices.Catchment, owned); }, isDrawable: true);

        }
    }
}
