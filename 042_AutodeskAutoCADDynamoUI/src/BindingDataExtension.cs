/*
 * Adds a binding data storage submenu to the first top-level Dynamo menu and keeps its four check
 * items in step with the static TraceData flags. Loaded builds the items, wires each Click to a
 * handler, inserts the submenu, then lets TraceData react to the load before copying its current
 * flags into the check marks. Each handler reads the item's new check state, writes it to the
 * matching TraceData flag and posts an on/off notification to the home workspace. The "no binding
 * data retained" item also clears and disables the other three while it is checked.
 */
using System.Windows;
using System.Windows.Controls;

using Dynamo.Wpf.Extensions;
using Dynamo.Wpf.ViewModels.Core;

using Autodesk.AutoCAD.DynamoApp;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoUI.Resources;

namespace Autodesk.AutoCAD.DynamoUI
{
    public class BindingDataExtension : ViewExtensionBase
    {
        /// <summary>
        /// Parent submenu that holds the four checkable options; it is created fresh on every
        /// Loaded call.
        /// </summary>
        protected MenuItem menuItemBindingDataStorage;

        /// <summary>
        /// The option items are kept as fields so one click handler can change the check and
        /// enabled state of the others.
        /// </summary>
        protected MenuItem subMenuItemNoBindingDataRetained;
        protected MenuItem subMenuItemBindingDataInGraphForDynamo;
        protected MenuItem subMenuItemBindingDataInDrawingForDynamo;
        protected MenuItem subMenuItemBindingDataInDrawingForPlayer;

        public override void Loaded(ViewLoadedParams viewLoadedParams)
        {
            menuItemBindingDataStorage = new MenuItem() { Header = Resources.Resources.MENU_TEXT_BINDING_DATA_STORAGE };

            subMenuItemNoBindingDataRetained = new MenuItem() { Header = Resources.Resources.MENU_TEXT_NO_BINDING_DATA_RETAINED, IsCheckable = true };
            subMenuItemNoBindingDataRetained.Click += new RoutedEventHandler(SubMenuItemNoBindingDataRetained_Click);
            menuItemBindingDataStorage.Items.Add(subMenuItemNoBindingDataRetained);

            // The separator sets the exclusive "none retained" option apart from the three storage
            // targets below it.
            Separator separator1 = new Separator();
            menuItemBindingDataStorage.Items.Add(separator1);

            subMenuItemBindingDataInGraphForDynamo = new MenuItem() { Header = Resources.Resources.MENU_TEXT_BINDING_DATA_IN_DYN_FOR_DYNAMO, IsCheckable = true };
            subMenuItemBindingDataInGraphForDynamo.Click += new RoutedEventHandler(SubMenuItemBindingDataInGraphForDynamo_Click);
            menuItemBindingDataStorage.Items.Add(subMenuItemBindingDataInGraphForDynamo);

            subMenuItemBindingDataInDrawingForDynamo = new MenuItem() { Header = Resources.Resources.MENU_TEXT_BINDING_DATA_IN_DWG_FOR_DYNAMO, IsCheckable = true };
            subMenuItemBindingDataInDrawingForDynamo.Click += new RoutedEventHandler(SubMenuItemBindingDataInDrawingForDynamo_Click);
            menuItemBindingDataStorage.Items.Add(subMenuItemBindingDataInDrawingForDynamo);

            subMenuItemBindingDataInDrawingForPlayer = new MenuItem() { Header = Resources.Resources.MENU_TEXT_BINDING_DATA_IN_DWG_FOR_PLAYER, IsCheckable = true };
            subMenuItemBindingDataInDrawingForPlayer.Click += new RoutedEventHandler(SubMenuItemBindingDataInDrawingForPlayer_Click);
            menuItemBindingDataStorage.Items.Add(subMenuItemBindingDataInDrawingForPlayer);

            // The first top-level menu is taken as the File menu; if it is not a MenuItem, the
            // cast gives null and the submenu is never shown.
            MenuItem menuItemfile = viewLoadedParams.dynamoMenu.Items.GetItemAt(0) as MenuItem;
            if (menuItemfile != null)
            {
                // The submenu goes at index 4, after the first four entries of that menu, with a
                // separator right after it at index 5.
                menuItemfile.Items.Insert(4, menuItemBindingDataStorage);    
                menuItemfile.Items.Insert(5, new Separator());
            }

            // TraceData is told the extension has loaded before its flags are read, so the check
            // marks reflect the state it holds after that call.
            TraceData.OnExtensionLoaded();

            subMenuItemNoBindingDataRetained.IsChecked = TraceData.NoBindingData;
            subMenuItemBindingDataInGraphForDynamo.IsChecked = TraceData.SaveToDynForDynamo;
            subMenuItemBindingDataInDrawingForDynamo.IsChecked = TraceData.SaveToDwgForDynamo;
            subMenuItemBindingDataInDrawingForPlayer.IsChecked = TraceData.SaveToDwgForPlayer;
        }

        /// <summary>
        /// Turning on "none retained" forces every storage target off; turning it off only
        /// re-enables the other items and leaves them unchecked.
        /// </summary>
        private void SubMenuItemNoBindingDataRetained_Click(object sender, RoutedEventArgs e)
        {
            bool bIsChecked = GetMenuItemCheckState(sender);

            TraceData.NoBindingData = bIsChecked;

            // The storage targets can't be chosen while "none retained" is checked.
            subMenuItemBindingDataInGraphForDynamo.IsEnabled = !bIsChecked;
            subMenuItemBindingDataInDrawingForDynamo.IsEnabled = !bIsChecked;
            subMenuItemBindingDataInDrawingForPlayer.IsEnabled = !bIsChecked;

            // Example: if graph and drawing storage are both on and the user checks "none", all
            // three TraceData flags and check marks become false.
            if (bIsChecked == true)
            {
                TraceData.SaveToDynForDynamo = false;
                subMenuItemBindingDataInGraphForDynamo.IsChecked = false;

                TraceData.SaveToDwgForDynamo = false;
                subMenuItemBindingDataInDrawingForDynamo.IsChecked = false;

                TraceData.SaveToDwgForPlayer = false;
                subMenuItemBindingDataInDrawingForPlayer.IsChecked = false;
            }

            ShowNotificationMessage(Resources.Resources.NO_BINDING_DATA_RETAINED, bIsChecked);
        }

        /// <summary>
        /// This handler and the next two map one-to-one from an item to its TraceData flag, with no
        /// effect on the other options.
        /// </summary>
        private void SubMenuItemBindingDataInGraphForDynamo_Click(object sender, RoutedEventArgs e)
        {
            bool bCheckState = GetMenuItemCheckState(sender);

            TraceData.SaveToDynForDynamo = bCheckState;

            ShowNotificationMessage(Resources.Resources.BINDING_DATA_IN_DYN_FOR_DYNAMO, bCheckState);
        }

        private void SubMenuItemBindingDataInDrawingForDynamo_Click(object sender, RoutedEventArgs e)
        {
            bool bIsChecked = GetMenuItemCheckState(sender);

            TraceData.SaveToDwgForDynamo = bIsChecked;

            ShowNotificationMessage(Resources.Resources.BINDING_DATA_IN_DWG_FOR_DYNAMO, bIsChecked);
        }

        private void SubMenuItemBindingDataInDrawingForPlayer_Click(object sender, RoutedEventArgs e)
        {
            bool bIsChecked = GetMenuItemCheckState(sender);

            TraceData.SaveToDwgForPlayer = bIsChecked;

            ShowNotificationMessage(Resources.Resources.BINDING_DATA_IN_DWG_FOR_PLAYER, bIsChecked);
        }

        /// <summary>
        /// Picks the on or off template from resources and formats the binding data type name into
        /// it, then posts it at Moderate level.
        /// </summary>
        private void ShowNotificationMessage(string strBindingDataType, bool bIsOn)
        {
            string message = string.Format(bIsOn ? Resources.Resources.BINDING_DATA_IS_ON : Resources.Resources.BINDING_DATA_IS_OFF, strBindingDataType);

            ShowNotificationMessage(message, NotificationLevel.Moderate);
        }

        /// <summary>
        /// The message appears only when the current home space view model is a
        /// HomeWorkspaceViewModel; otherwise nothing is shown.
        /// </summary>
        private void ShowNotificationMessage(string message, NotificationLevel notificationlevel)
        {
            var notificationView = AcDynamoRuntime.ViewModel.HomeSpaceViewModel as HomeWorkspaceViewModel;
            if (null != notificationView)
            {
                notificationView.CurrentNotificationLevel = notificationlevel;
                notificationView.CurrentNotificationMessage = message;
            }
        }

        /// <summary>
        /// IsCheckable items have already toggled IsChecked by the time Click fires, so this
        /// returns the new state, not the old one.
        /// </summary>
        private bool GetMenuItemCheckState(object sender)
        {
            MenuItem menuItem = sender as MenuItem;
            return menuItem.IsChecked;
        }

        public override string Name
        {
            get { return "Binding Data Extension"; }
        }

        public override string UniqueId
        {
            get { return "822D7BBD-75DE-45C3-ABC0-57EA912ADF9"; }
        }

        /// <summary>
        /// Startup, Shutdown, Closed and Dispose do no work; all setup happens in Loaded.
        /// </summary>
        public override void Startup(
            ViewStartupParams viewStartupParams) {
        }

        public override void Shutdown() {
        }

        public override void Closed()
        {
        }

        public override void Dispose()
        {
        }
    }
}
