/*
 * Builds the inline editor for a reference point property: a combo box inside a stack panel, with
 * its selected item bound two-way to the property value through RefPointArgumentConverter. The
 * item list is copied once, in the constructor, from the current designer selection's valid point
 * names. None goes first and Origin is dropped, so both leave the property unset. Point names
 * added after the editor is built are not in the copied list.
 */
using System;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{

   /// <summary>
   /// Implements a property editor for the ReferencePoint property.
   /// With a combo box
   /// </summary>
   internal class RefPointComboBox : PropertyValueEditor
   {
      public RefPointComboBox()
      {
         InlineEditorTemplate = new DataTemplate();

         var stackpanelFactory = new FrameworkElementFactory(typeof(StackPanel));

         var comboboxFactory = new FrameworkElementFactory(typeof(ComboBox));

         // The converter turns the InArgument into its expression text for display and turns the
         // chosen name back into a new argument.
         var binding = new Binding("Value")
         {
            Mode = BindingMode.TwoWay,
            Converter = new RefPointArgumentConverter()
         };

         //need to insert None to head for point
         var itemsSource = new List<object>();
         itemsSource.Add(GlobleString.String_None);

         // When the selection has no point name view, the list holds only None.
         var listView = ActivityDesigntime.Instance.Selection.ValidPointNamesView;

         if (listView != null)
         {
            for (int i = 0; i < listView.Count; i++)
            {
               var obj = listView.GetItemAt(i);
               // The comparison is case-sensitive, so only the exact Origin text is skipped.
               if (string.Compare(obj.ToString(), GlobleString.String_Origin) != 0)
               {
                  itemsSource.Add(obj);
               }
            }
         }

         // For a plain List, GetDefaultView returns a ListCollectionView, which this cast depends
         // on.
         var mySourceView = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(itemsSource);

         comboboxFactory.SetValue(ComboBox.ItemsSourceProperty, mySourceView);
         // Binding SelectedItem means the converted text must equal an item in the list for that
         // item to show as selected.
         comboboxFactory.SetValue(ComboBox.SelectedItemProperty, binding);

         stackpanelFactory.AppendChild(comboboxFactory);

         InlineEditorTemplate.VisualTree = stackpanelFactory;

      }

   }

}
