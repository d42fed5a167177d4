/*
 * Holds a channel's ObjectId and name, plus the ObjectIds at its start and end; an id that is not
 * set stays ObjectId.Null.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

public class ChannelConnection
{
    public ObjectId ChannelId { get; set; } = ObjectId.Null;
    public string ChannelName { get; set; } = string.Empty;
    public ObjectId StartConnectionId { get; set; } = ObjectId.Null;
    public ObjectId EndConnectionId { get; set; } = ObjectId.Null;
}
