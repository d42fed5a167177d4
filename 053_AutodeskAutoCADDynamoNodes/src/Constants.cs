/*
 * Holds compile-time string constants, each naming a category as one shared dotted prefix followed
 * by a single group name such as Layer or Table.
 */
namespace Autodesk.AutoCAD.DynamoNodes;

/// <summary>
/// Being static, the class cannot be instantiated, and being internal, its constants are reachable
/// only inside this assembly; as const values they are copied into each use at compile time.
/// </summary>
internal static class Constants
{
    /// <summary>
    /// Every value repeats the same prefix literally rather than building on a shared constant, so
    /// changing the prefix means editing each line.
    /// </summary>
    public const string CATEGORY_AUTOCAD_ANNOTATION = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Annotation";
    public const string CATEGORY_AUTOCAD_BLOCK = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Block";
    public const string CATEGORY_AUTOCAD_HATCH = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Hatch";
    public const string CATEGORY_AUTOCAD_LAYER = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Layer";
    public const string CATEGORY_AUTOCAD_LAYOUT = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Layout";
    public const string CATEGORY_AUTOCAD_LIST_DEFINITION = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.ListDefinition";
    public const string CATEGORY_AUTOCAD_MTEXT = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.MText";
    public const string CATEGORY_AUTOCAD_MULTILEADER = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Multileader";
    /// <summary>
    /// This value and the next differ only by the trailing s, so they are two distinct categories.
    /// </summary>
    public const string CATEGORY_AUTOCAD_OBJECT = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Object";
    public const string CATEGORY_AUTOCAD_OBJECTS = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Objects";
    public const string CATEGORY_AUTOCAD_OBJECTBINDING = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.ObjectBinding";
    public const string CATEGORY_AUTOCAD_PROPERTYSETDEFINITION = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.PropertySetDefinition";
    public const string CATEGORY_AUTOCAD_SCRIPTBINDING = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.ScriptBinding";
    public const string CATEGORY_AUTOCAD_SELECTION = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Selection";
    public const string CATEGORY_AUTOCAD_TABLE = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Table";
    public const string CATEGORY_AUTOCAD_TEXT = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Text";
    public const string CATEGORY_AUTOCAD_VIEWPORT = "AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Viewport";
}
