using System;
using System.ComponentModel;
using System.Windows.Markup;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// This interface serves to describe a parameter of a workflow.
    /// </summary>
    public interface IParameter : IParameterForC3D, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the name of parameter that's displayed in the UI.
        /// </summary>
        string DisplayTypeName { get; set; }

        /// <summary>
        /// Gets or sets the value of the parameter.
        /// </summary>
        string ParamValue { get; set; }

        /// <summary>
        /// Gets the type of the value of the argument.
        /// </summary>
        Type ArgumentType { get; }

        /// <summary>
        /// Gets or sets the actual value of the argument that's serialized to XAML
        /// </summary>
        System.Activities.Argument ArgumentValue { get; set; }

        /// <summary>
        /// Gets the type of the parameter value. The value displayed in the property browser is of this type.
        /// </summary>
        Type ParamType { get; }

        /// <summary>
        /// Gets or sets whether this parameter is enabled for user input
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// Compares whether this parameter acquires value from same provider as another.
        /// </summary>
        bool AreEquals(IParameter another);

        /// <summary>
        /// Creates a clone of the instance of IParameter
        /// </summary>
        IParameter Clone();

        /// <summary>
        /// Copy the value from <paramref name="sourceParam"/> to the current instance.
        /// </summary>
        void CopyFrom(IParameter sourceParam);

        /// <summary>
        /// Returns a value indicating whether the input string can be parsed into a workflow parameter of the type matching to <see cref="ParamType"/>
        /// </summary>
        bool IsValid(string paramValue);

        /// <summary>
        /// Format this parameter into a string that's displayed in UI.
        /// </summary>
        string FormatDisplayValue();

        /// <summary>
        /// Parse a string <paramref name="paramValue"/> and set <see cref="ParamValue"/> accordingly.
        /// </summary>
        void ParseValue(string paramValue);

        /// <summary>
        /// Set <see cref="ParamValue"/> to its default.
        /// </summary>
        void SetDefaultValue();

    }
}
