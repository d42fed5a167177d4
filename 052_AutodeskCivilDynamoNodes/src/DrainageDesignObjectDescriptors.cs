/*
 * Registers the drainage-design object types with the shared descriptor registry. Each Civil
 * database type is paired with its display-name resource and a factory that wraps a drawing entity
 * in the matching Dynamo node class, and the registry runs those factories later, whenever it
 * wraps an entity.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Runtime;

namespace Autodesk.Civil.DynamoNodes
{
    [IsVisibleInDynamoLibrary(false)]
    public class DrainageDesignObjectDescriptors : IObjectDescriptorsRegister
    {
        [IsVisibleInDynamoLibrary(false)]
        public void RegisterDescriptors()
        {
            // The general stormwater-control type is registered with isSupported false, while
            // pond, underground storage and channel below pass true.
            ObjectDescriptors.RegisterObjectDescriptor(
                Resources.Resources.OBJECT_TYPE_STORMWATER_CONTROL,
                typeof(StormWaterControl),
                (ent, owned) => new StormwaterControl(ent as StormWaterControl, owned),
                isSupported: false
            );

            // Each factory casts with as, so an entity of another type reaches the wrapper
            // constructor as null; owned is passed through unchanged.
            ObjectDescriptors.RegisterObjectDescriptor(
                Resources.Resources.OBJECT_TYPE_POND,
                typeof(DatabaseServices.Pond),
                (ent, owned) => new Pond(ent as DatabaseServices.Pond, owned),
                isSupported: true
            );

            ObjectDescriptors.RegisterObjectDescriptor(
                Resources.Resources.OBJECT_TYPE_UNDERGROUND_STORAGE,
                typeof(DatabaseServices.UndergroundStorage),
                (ent, owned) => new UndergroundStorage(ent as DatabaseServices.UndergroundStorage, owned),
                isSupported: true
            );

            ObjectDescriptors.RegisterObjectDescriptor(
                Resources.Resources.OBJECT_TYPE_CHANNEL,
                typeof(DatabaseServices.Channel),
                (ent, owned) => new Channel(ent as DatabaseServices.Channel, owned),
                isSupported: true
            );
        }
    }
}
