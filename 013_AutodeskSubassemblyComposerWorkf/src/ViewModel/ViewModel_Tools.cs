/*
 * Checks a proposed name for an enum (IEnum) or a parameter (IParameter). An enum name must not
 * match, ignoring case, any parameter in the shared _paramList or another member of group. A
 * parameter name must not match an enum group or enum item in EnumContainer or another member of
 * group. A name that passes these checks must then satisfy NamingRules.VerifyParamName. A null
 * item or group, or any other T, gives false.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal static class ViewModel_Tools
    {
        public static bool VerifyParamterAndEnumName<T>(T item, T[] group)
        {
            if (item == null || group is null)
            {
                return false;
            }

            string name = string.Empty;
            // typeof(T) is the type argument, not the runtime type, so a call whose T is a
            // concrete class rather than IEnum or IParameter returns false.
            if (typeof(T) == typeof(IEnum))
            {
                name = (item as IEnum).Name;

                foreach (IParameterForC3D k in ParamViewModelBase._paramList)
                {
                    if (string.Compare(name, k.Name, true) == 0)
                        return false;
                }

                foreach (var k in group)
                {
                    IEnum tempK = k as IEnum;
                    // Reference comparison, so the item is not compared with itself when it is
                    // already in group.
                    if (item as IEnum != tempK)
                    {
                        if (string.Compare(name, tempK.Name, true) == 0)
                            return false;
                    }
                }
            }
            else if (typeof(T) == typeof(IParameter))
            {
                name = (item as IParameterForC3D).Name;

                if (EnumContainer.Instance.FindEnumGroup(name) != null || EnumContainer.Instance.FindEnumItem(name) != null)
                    return false;
                foreach (var k in group)
                {
                    IParameter tempK = k as IParameter;
                    if (item as IParameter != tempK)
                    {
                        if (string.Compare(name, (tempK as IParameterForC3D).Name, true) == 0)
                            return false;
                    }
                }
            }
            else
            {
                return false;
            }
            if (!NamingRules.VerifyParamName(name))
                return false;
            return true;
        }
    }
}
