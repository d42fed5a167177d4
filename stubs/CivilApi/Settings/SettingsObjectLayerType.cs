// Stand-in for the civil layer: the object kinds that have a default layer in the drawing settings.

namespace Autodesk.Civil.Settings
{
    public enum SettingsObjectLayerType
    {
        Alignment,
        Assembly,
        Catchment,
        CorridorModel,
        FeatureLine,
        Label,
        Pipe,
        Profile,
        ProfileView,
        SampleLine,
        SectionView,
        SectionViewLabel,
        ProfileViewLabel,
        Structure,
        sobjLayerAlignmentStationOffsetLabel,
        sobjLayerGeneralNoteLabel,
        sobjLayerGeneralSegmentLabel,
    }
}
