using System;
using Autodesk.SubassemblyComposer;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    /// <summary>
    /// This interface represents a migration mechanism that uses an xml file to represent one or more assemblies
    /// </summary>
    /// <remarks>  // We use XAML generally, but that could change to be more generic.</remarks>
    internal interface IAtcMigrator : IMigrator
    {
        /// <summary>
        /// The interface used to upgrade a XAML file
        /// </summary>
        /// <param name="atcContent">
        /// The data in the XAML file to migrate
        /// </param>
        /// <returns>
        /// The updated contents of the XAML file.
        /// </returns>
        /// <example>
        /// This example shows the most basic use case
        /// <code>
        /// private string UpgradeXaml(string xamlContent)
        /// {
        ///     return xamlContent.Replace("Autodesk.SubassemblyComposer.WorkflowEngining",
        ///                          "Autodesk.SubassemblyComposer.WorkflowEngine");
        /// }
        /// </code>
        /// </example>
        string UpgradeAtc(string atcContent);

        /// <summary>
        /// Used to downgrade the XAML file
        /// </summary>
        /// <param name="atcContent">The contents of the XAML file to migrate</param>
        /// <returns>The updated XAML contents</returns>
        string DowngradeAtc(string atcContent);
    }
}
