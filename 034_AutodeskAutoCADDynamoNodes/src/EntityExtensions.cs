/*
 * Unwraps a Dynamo AutoCAD Object to its underlying database Entity, throwing
 * InvalidOperationException when the wrapped DBObject is not an Entity.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.DesignScript.Runtime;
using DynamoServices;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [IsVisibleInDynamoLibrary(false)]
    [SupressImportIntoVM]
    public static class EntityExtensions
    {
        public static Entity ToAc(this Object obj)
        {
            if (obj.InternalDBObject is Entity entity)
            {
                return entity;
            }
            else
            {
                throw new InvalidOperationException("Object is not an Entity.");
            }
        }
    }
}
