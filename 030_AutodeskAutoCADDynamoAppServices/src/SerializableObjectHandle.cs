using System;
using System.Runtime.Serialization;

namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>The trace value an object binding keeps: the handle of the drawing object a node call made.</summary>
    [Serializable]
    public class SerializableObjectHandle : ISerializable
    {
        public SerializableObjectHandle(string handle)
        {
            Handle = handle;
        }

        protected SerializableObjectHandle(SerializationInfo info, StreamingContext context)
        {
            Handle = info.GetString("Handle");
        }

        public string Handle { get; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Handle", Handle);
        }

        public override string ToString() => Handle;
    }
}
