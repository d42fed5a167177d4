using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.Services;
using System.Reflection;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    /// <summary>
    /// This class is a wrapper for Microsoft's ModelSearchService.
    /// Purpose is to use reflection to invoke NavigateTo method, because it is internal and not available.
    /// </summary>
    public static class ModelSearchSerivceWrapper
    {
        /// <summary>
        /// All three are resolved once, in the static constructor, at first use of this class.
        /// </summary>
        private static object ModelSearchServiceImpl;
        private static MethodInfo navigateTo;
        private static MethodInfo findModelItemToFocus;

        static ModelSearchSerivceWrapper()
        {
            // ActivityDesigntime.Instance.Context must exist by first use. An exception here
            // surfaces as TypeInitializationException on this and every later call.
            ModelSearchServiceImpl = ActivityDesigntime.Instance.Context.Services.GetService<ModelSearchService>();
            // The type is looked up by full name in the assembly that defines ModelSearchService.
            // The service instance must be of this type for Invoke to work.
            var type = typeof(ModelSearchService).Assembly.GetType("System.Activities.Presentation.Model.ModelSearchServiceImpl");
            // Public instance overload taking exactly one ModelItem.
            navigateTo = type.GetMethod("NavigateTo", new Type[] { typeof(ModelItem) });
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // Non-public instance lookup by name alone; more than one overload with this name
            // makes GetMethod throw AmbiguousMatchException.
            findModelItemToFocus = type.GetMethod("FindModelItemToFocus", flags);

        }

        /// <summary>
        /// Choose selected element in editor window and bring it into focus.
        /// </summary>
        public static bool NavigateTo(ModelItem item)
        {
            // Exceptions thrown inside the target arrive wrapped in TargetInvocationException.
            return (bool)navigateTo.Invoke(ModelSearchServiceImpl, new object[] { item });
        }

        // given either a ModelItem item or a ModelProperty prop, FindModelItemToFocus returns the closest 
        // ModelItem ancestor; this closest ancestor of a modelItem prop is this modelItem.Parent because 
        // .Parent of a ModelProperty may be null
        //
        // calling findModelItemToFocus(item) on "activity 1", ancestor activity
        //  `item as ModelItem` returns itself (the MI of activity 1)
        //  `item as ModelProperty` returns its .Parent
        //
        // calling findModelItemToFocus(prop) on "Expression" prop of "activity 2", child activity
        //  `prop as ModelProperty` returns its .Parent, the MI for "activity 2"
        public static ModelItem FindModelItemToFocus(ModelItem item)
        {
            return (ModelItem)findModelItemToFocus.Invoke(ModelSearchServiceImpl, new object[] { item });
        }
    }
}
