using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>How a kind of drawing object shows in the node host: its name, class and the wrapper a node library makes for it.</summary>
    public sealed class ObjectDescriptor
    {
        public ObjectDescriptor(string displayName, Type objectType, Func<Entity, bool, object> dynamoCreator, bool showInDropDown)
        {
            DisplayName = displayName;
            ObjectType = objectType;
            RXClass = RXClass.GetClass(objectType);
            DynamoCreator = dynamoCreator;
            ShowInDropDown = showInDropDown;
        }

        public string DisplayName { get; }

        public Type ObjectType { get; }

        public RXClass RXClass { get; }

        /// <summary>Makes the wrapper for an entity; the bool says whether the wrapper owns (made) the entity.</summary>
        public Func<Entity, bool, object> DynamoCreator { get; }

        /// <summary>Whether the kind is offered in the node host's object-type lists (concrete kinds are, base kinds are not).</summary>
        public bool ShowInDropDown { get; }
    }
}
