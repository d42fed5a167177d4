using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Represents parameters that are used for calculation...
    /// </summary>
    public enum ParameterDirection
    {
        Input = 0,
        Output = 1,
        InAndOut = 2,
    }

    /// <summary>
    /// The beta set lacks InAndOut. Its values 0 and 1 match ParameterDirection.
    /// </summary>
    public enum ParameterDirectionForBeta
    {
        Input = 0,
        Output = 1,
    }

    /// <summary>
    /// Interface that provides additional properties to the Parameter
    /// Also the interface doesn't extend TypeInfo, because passing interfaces
    /// doesn't work with WFish
    /// </summary>
    public interface IParameterForC3D
    {
        string Name { get; set; }

        Type Datatype { get; set; }

        ParameterDirection Direction { get; set; }

        /// <summary>
        /// Value is read-only through this interface, unlike the other members.
        /// </summary>
        object Value { get; }

        string Description { get; set; }

        string DisplayName { get; set; }
    }
}
