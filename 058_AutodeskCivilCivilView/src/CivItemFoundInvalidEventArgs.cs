/*
 * Event data holding an item type, a reason and an optional message, each set only by the
 * constructors.
 */
using System;

using Autodesk.CVE.Data.Civil;

namespace Autodesk.Civil.CivilView;

public sealed class CivItemFoundInvalidEventArgs : EventArgs
{
    public CivItemFoundInvalidEventArgs(CivItemType itemType, InvalidItemReason reason, string message)
    {
        ItemType = itemType;
        Reason = reason;
        Message = message;
    }

    /// <summary>
    /// This overload leaves Message null, so handlers reading it must allow for null.
    /// </summary>
    public CivItemFoundInvalidEventArgs(CivItemType itemType, InvalidItemReason reason)
    {
        ItemType = itemType;
        Reason = reason;
    }

    public String Message { get; private set; }

    public CivItemType ItemType { get; private set; }

    public InvalidItemReason Reason { get; private set; }
}
