/*
 * Builds a WPF window's content from an XML definition file: a top tray of menu bars and toolbars,
 * and a grid row that holds a caller-supplied view. The constructor does all the building at once.
 * It first reads the command definitions (caption, tooltip, icon, checkbox flag) into a dictionary
 * keyed by command name. It then builds menus and toolbar buttons that look up those definitions
 * and get their ICommand objects from the supplied IWinFormCommand. Afterwards callers swap the
 * main view, show or hide bars, and find menu items through the name prefixes given to the
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    public class WinFormCreator
    {
        #region Constructor
        /// <summary>
        /// The fields are stored before CreateMainWin runs because building the menus calls
        /// _command.GetCommand and checkbox items bind to the validation view model. The owner
        /// window's Content is replaced, and its InputBindings receive any hot keys.
        /// </summary>
        public WinFormCreator(System.Windows.Window ownerWindow, IWinFormCommand command, string winDefFile,
            AppConfigDataValidationViewModel dataValidationViewModel)
        {
            _dataValidationViewModel = dataValidationViewModel;
            _command = command;
            _ownerWindow = ownerWindow;
            CreateMainWin(winDefFile);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Set MainView.
        /// </summary>
        public void SetMainview(UserControl mainview)
        {
            // Clearing first keeps at most one view in the content row; passing null just empties
            // it.
            _customerView.Children.Clear();
            if (mainview != null)
                _customerView.Children.Add(mainview);
        }
        /// <summary>
        /// Menus are built as ToolBars inside the tray, so hiding a menu bar means hiding the
        /// toolbar with that name.
        /// </summary>
        public void SetMenuBarVisibled(bool isVisible, string menuBarName = "MainMenuBar")
        {
            SetToolBarVisibled(isVisible, menuBarName);
        }
        public void SetToolBarVisibled(bool isVisible, string toolBarName = "MainToolBar")
        {
            // Nothing happens when no ToolBar with that name is returned. Collapsed, rather than
            // hidden, gives the bar's space back to the tray.
            if (Common.EditorHelper.GetChildObject<ToolBar>(_toolBarTray, toolBarName) is ToolBar toolbar)
            {
                if (isVisible)
                    toolbar.Visibility = Visibility.Visible;
                else
                    toolbar.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Get MenuItem by MenuItem Name.
        /// </summary>
        public MenuItem GetMenuItem(string menuItemName, string menuBarName = "MainMenuBar")
        {
            // Only the first item of the named bar is searched, and CreateToolBarTray always puts
            // a Menu there.
            if (Common.EditorHelper.GetChildObject<ToolBar>(_toolBarTray, menuBarName) is ToolBar toolbar &&
                toolbar.Items.Count > 0 && toolbar.Items[0] is Menu topMenuItem)
            {
                // Two levels are searched: top-level items and their direct children, and only the
                // children are matched. Names are compared with the menu_ prefix, so for example
                // "Save" matches an item named menu_Save.
                for (int i = 0; i < topMenuItem.Items.Count; i++)
                {
                    //first level menu 
                    if (!(topMenuItem.Items[i] is MenuItem mainMenuItem))
                        continue;
                    for (int j = 0; j < mainMenuItem.Items.Count; j++)
                    {
                        //second level menu 
                        if (!(mainMenuItem.Items[j] is MenuItem childMenu))
                            continue;
                        if (String.Equals(childMenu.Name, PRE_MENU_NAME + menuItemName))
                            return childMenu;
                    }
                }
            }

            // Returned when the bar, its Menu or the item is not found.
            return null;
        }
        /// <summary>
        /// Create Main Window.
        /// </summary>
        private void CreateMainWin(string winDefFile)
        {
            // There are three rows: an auto-sized toolbar area, a star-sized content row that
            // takes the remaining height, and a one-pixel bottom row.
            RowDefinition rowMenubar = new RowDefinition();
            rowMenubar.Height = GridLength.Auto;
            Grid mainGrid = new Grid();
            mainGrid.RowDefinitions.Add(rowMenubar);
            RowDefinition rowContainer = new RowDefinition();
            mainGrid.RowDefinitions.Add(rowContainer);
            RowDefinition rowStatusBar = new RowDefinition();
            rowStatusBar.Height = new GridLength(1);
            mainGrid.RowDefinitions.Add(rowStatusBar);

            Border border = new Border { BorderBrush = Brushes.Silver, BorderThickness = new Thickness(1) };

            _toolBarTray = CreateToolBarTray(winDefFile);
            // If the definition yields no tray, the window gets no toolbar area, but the content
            // row is still added.
            if (_toolBarTray != null)
            {
                _toolBarTray.Background = Brushes.DarkGray;
                // The row is set on the tray, but the border around it is what goes into the grid,
                // so the border sits in row 0 because that is the default row.
                _toolBarTray.SetValue(Grid.RowProperty, 0);
                _toolBarTray.VerticalAlignment = VerticalAlignment.Top;
                _toolBarTray.Visibility = Visibility.Visible;
                border.Child = _toolBarTray;
                mainGrid.Children.Add(border);
            }

            _customerView.SetValue(Grid.RowProperty, 1);
            _customerView.Visibility = Visibility.Visible;
            mainGrid.Children.Add(_customerView);
            // Replaces whatever content the owner window had before.
            _ownerWindow.Content = mainGrid;
        }
        /// <summary>
        /// Create ToolBarTray.
        /// </summary>
        private ToolBarTray CreateToolBarTray(string winDefFile)
        {
            // Any exception while loading or building is logged and yields null, so a bad
            // definition file leaves the window without bars instead of failing construction.
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver set, external resources that the file references are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(winDefFile);
                //create command
                XmlNodeList cmdNodes = doc.SelectNodes(NODE_MENUANDTOOLBAR + "/" + NODE_COMMAND + "/" + NODE_COMMANDITEMS);
                if (cmdNodes.Count == 0)
                    return null;

                ToolBarTray trayItem = new ToolBarTray { IsLocked = true };
                var cmdNameNodes = new Dictionary<string, CmdDefinition>();
                foreach (XmlNode nodeCmd in cmdNodes)
                {
                    CmdDefinition cmdDefinition = new CmdDefinition();
                    // Entries with an empty Name are skipped.
                    cmdDefinition.Name = nodeCmd.Attributes[ATTR_NAME].Value;
                    if (string.IsNullOrEmpty(cmdDefinition.Name))
                        continue;
                    if (nodeCmd.Attributes[ATTR_ICON] != null)
                    {
                        cmdDefinition.Icon = nodeCmd.Attributes[ATTR_ICON].Value;
                    }
                    if (nodeCmd.Attributes[ATTR_C_TYPE] != null)
                    {
                        // Only the exact, case-sensitive value CheckBox makes the command
                        // checkable in menus.
                        cmdDefinition.IsCheckBox = String.Equals(nodeCmd.Attributes[ATTR_C_TYPE].Value, "CheckBox",
                            StringComparison.Ordinal);
                    }

                    if (nodeCmd.Attributes[ATTR_ASSEMBLY] != null)
                    {
                        cmdDefinition.Assembly = nodeCmd.Attributes[ATTR_ASSEMBLY].Value;
                    }

                    if (nodeCmd.Attributes[ATTR_CLASS] != null)
                    {
                        cmdDefinition.Class = nodeCmd.Attributes[ATTR_CLASS].Value;
                    }
                    else
                    {
                        // Without a Class attribute, caption and tooltip keys are looked up in the
                        // editor's own Resources class.
                        cmdDefinition.Class = INTERNAL_RESOURCES;
                    }

                    if (nodeCmd.Attributes[ATTR_CAPTION] != null)
                    {
                        // Caption and ToolTip hold resource keys, resolved through the command's
                        // Assembly and Class; Assembly stays null when it is not given.
                        cmdDefinition.Caption = EditorHelper.GetStringFromAssembly(cmdDefinition.Assembly,
                            cmdDefinition.Class, nodeCmd.Attributes[ATTR_CAPTION].Value);
                    }
                    if (nodeCmd.Attributes[ATTR_TOOLTIP] != null)
                    {
                        cmdDefinition.ToolTip = EditorHelper.GetStringFromAssembly(cmdDefinition.Assembly,
                            cmdDefinition.Class, nodeCmd.Attributes[ATTR_TOOLTIP].Value);
                    }

                    // A duplicate command name makes Dictionary.Add throw, and the outer catch
                    // turns that into a null tray.
                    cmdNameNodes.Add(cmdDefinition.Name, cmdDefinition);
                }
                //create menu 
                XmlNodeList nodeMenus = doc.SelectNodes(NODE_MENUANDTOOLBAR + "/" + NODE_MENU);
                foreach (XmlNode nodeMenu in nodeMenus)
                {
                    string menuName = nodeMenu.Attributes[ATTR_NAME].Value;
                    XmlNodeList subNodes = nodeMenu.ChildNodes;

                    if (subNodes.Count == 0)
                        continue;

                    ToolBar mainToolBar = new ToolBar();
                    mainToolBar.Name = menuName;
                    mainToolBar.Band = 0;
                    mainToolBar.Visibility = Visibility.Visible;
                    mainToolBar.Background = Brushes.LightGray;

                    Menu menu = new Menu();
                    mainToolBar.Items.Add(menu);

                    //add menu items
                    foreach (XmlNode nodeMenuItem in subNodes)
                    {
                        // Comments and whitespace nodes are skipped; every element child becomes a
                        // top-level menu item whatever its tag name.
                        if (nodeMenuItem.NodeType != XmlNodeType.Element)
                            continue;
                        MenuItem rootMenuItem = new MenuItem();
                        rootMenuItem.Visibility = Visibility.Visible;
                        string cmdName = null;
                        // Top-level items take their tooltip and caption from the command
                        // dictionary. Their gesture text is only displayed; unlike child items, it
                        // adds no key binding.
                        if (nodeMenuItem.Attributes[ATTR_COMMANDNAME] != null)
                        {
                            cmdName = nodeMenuItem.Attributes[ATTR_COMMANDNAME].Value;
                            rootMenuItem.ToolTip = cmdNameNodes[cmdName].ToolTip;
                            ICommand cmd = _command.GetCommand(cmdName);
                            if (cmd != null)
                            {
                                rootMenuItem.Command = cmd;
                            }
                        }
                        // Name and Tag carry the command name, and GetMenuItem matches on the
                        // menu_ prefix.
                        rootMenuItem.Name = PRE_MENU_NAME + cmdName;
                        rootMenuItem.Tag = cmdName;
                        rootMenuItem.Header = cmdNameNodes[cmdName].Caption;
                        if (nodeMenuItem.Attributes[ATTR_INPUTGESTURETEXT] != null)
                        {
                            rootMenuItem.InputGestureText =
                                nodeMenuItem.Attributes[ATTR_INPUTGESTURETEXT].Value;
                        }

                        menu.Items.Add(rootMenuItem);

                        AddChildMenuItems(rootMenuItem, nodeMenuItem, cmdNameNodes);
                    }

                    trayItem.ToolBars.Add(mainToolBar);
                }
                //create toolbar 
                XmlNodeList toolNodes = doc.SelectNodes(NODE_MENUANDTOOLBAR + "/" + NODE_TOOLBAR);
                foreach (XmlNode nodeToolBar in toolNodes)
                {
                    string toolbarName = nodeToolBar.Attributes[ATTR_NAME].Value;
                    ToolBar toolBar = new ToolBar();
                    toolBar.Name = toolbarName;
                    toolBar.Band = 1;
                    toolBar.Background = Brushes.LightGray;
                    toolBar.BorderBrush = Brushes.Silver;
                    toolBar.Visibility = Visibility.Visible;
                    XmlNodeList nodeItems = nodeToolBar.ChildNodes;
                    foreach (XmlNode nodeItem in nodeItems)
                    {
                        if (String.Equals(nodeItem.Name, NODE_BUTTON))
                        {
                            // CommandName, Height and Width are read for every Button.
                            string cmdName = nodeItem.Attributes[ATTR_COMMANDNAME].Value;
                            string height = nodeItem.Attributes[ATTR_HEIGHT].Value;
                            string width = nodeItem.Attributes[ATTR_WIDTH].Value;

                            Button button = new Button();
                            button.Tag = cmdName;
                            button.Name = PRE_TOOL_NAME + cmdName;
                            button.Command = _command.GetCommand(cmdName);
                            button.ToolTip = cmdNameNodes[cmdName].ToolTip;
                            button.Visibility = Visibility.Visible;
                            // Keeps the tooltip visible while the command has the button disabled.
                            button.SetValue(ToolTipService.ShowOnDisabledProperty, true);

                            var icon = cmdNameNodes[cmdName].Icon;
                            // Without an Icon attribute the button has no content.
                            if (icon != null)
                            {
                                Image image = new Image();
                                // Width and Height are parsed with the current culture, and text
                                // that cannot be parsed is logged and falls back to 18 by 18. For
                                // example, Width "24" gives 24, while Width "abc" gives 18 for
                                // both sides.
                                try
                                {
                                    image.Width = Double.Parse(width);
                                    image.Height = Double.Parse(height);
                                }
                                catch (Exception ex)
                                {
                                    EditorHelper.LogErrorTrace(ex.Message);
                                    image.Width = 18;
                                    image.Height = 18;
                                }
                                BitmapImage bitImage = new BitmapImage();
                                bitImage.BeginInit();
                                // RelativeOrAbsolute accepts both absolute URIs and relative paths
                                // from the Icon attribute.
                                bitImage.UriSource = new Uri(icon, UriKind.RelativeOrAbsolute);
                                bitImage.EndInit();
                                image.Source = bitImage;                      
                                // Each button gets its own sealed style that halves the opacity
                                // while the button is disabled, which dims the icon when its
                                // command cannot execute.
                                Trigger trigger = new Trigger
                                {
                                    Property = UIElement.IsEnabledProperty,
                                    Value = false
                                };
                                trigger.Setters.Add(new Setter(UIElement.OpacityProperty, 0.5));
                                Style s = new Style(typeof(Button));
                                s.Triggers.Add(trigger);
                                s.Seal();
                                button.Style = s;
                                button.Content = image;
                            }

                            toolBar.Items.Add(button);
                        }

                        // Toolbar separators get a gray background, which menu separators do not.
                        if (String.Equals(nodeItem.Name, NODE_SEPARATOR))
                        {
                            Separator separator = new Separator();
                            separator.Background = Brushes.Gray;
                            toolBar.Items.Add(separator);
                        }
                    }

                    trayItem.ToolBars.Add(toolBar);
                }

                // The tray holds the menu bars first, then the toolbars, each in document order.
                return trayItem;
            }
            catch (Exception ex)
            {
                EditorHelper.LogErrorTrace(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Add menu item into main menu.
        /// </summary>
        private void AddChildMenuItems(MenuItem mainMenuItem, XmlNode nodeMenuItem, Dictionary<string, CmdDefinition> nodeCmds)
        {
            // Builds nested menu items recursively: Separator children become separators, and
            // MenuItem children become items under the parent. Each new item is processed for its
            // own children, so the menu depth follows the XML.
            XmlNodeList subMenuItems = nodeMenuItem.ChildNodes;
            foreach (XmlNode subMenuItem in subMenuItems)
            {
                if (String.Equals(subMenuItem.Name, NODE_SEPARATOR))
                {
                    Separator separator = new Separator();
                    mainMenuItem.Items.Add(separator);
                }

                if (String.Equals(subMenuItem.Name, NODE_MENUITEM))
                {
                    MenuItem childMenu = new MenuItem();
                    childMenu.Visibility = Visibility.Visible;
                    string cmdName = null;
                    // A MenuItem without CommandName is skipped together with its whole subtree.
                    if (subMenuItem.Attributes[ATTR_COMMANDNAME] == null)
                        continue;
                    cmdName = subMenuItem.Attributes[ATTR_COMMANDNAME].Value;

                    ICommand cmd = _command.GetCommand(cmdName);
                    // The gesture text is both displayed and turned into a window-level key
                    // binding for the same command.
                    if (subMenuItem.Attributes[ATTR_INPUTGESTURETEXT] != null)
                    {
                        string inputGestureText = subMenuItem.Attributes[ATTR_INPUTGESTURETEXT].Value;
                        childMenu.InputGestureText = inputGestureText;
                        InputBindingHotKey(cmd, inputGestureText);
                    }

                    childMenu.Command = cmd;
                    childMenu.Header = nodeCmds[cmdName].Caption;
                    childMenu.Name = PRE_MENU_NAME + cmdName;
                    childMenu.Tag = cmdName;

                    // Checkbox commands show a check mark bound two-way to the validation view
                    // model. The path given to the Binding constructor is replaced by
                    // IsDialogShownAgain, so every checkbox item binds to that one property.
                    if (nodeCmds[cmdName].IsCheckBox)
                    {
                        childMenu.IsCheckable = nodeCmds[cmdName].IsCheckBox;
                        childMenu.DataContext = _dataValidationViewModel;
                        Binding bind = new Binding(cmdName);
                        bind.Path = new PropertyPath("IsDialogShownAgain"); ;
                        bind.Mode = BindingMode.TwoWay;
                        childMenu.SetBinding(MenuItem.IsCheckedProperty, bind);
                    }

                    string icon = nodeCmds[cmdName].Icon;

                    if (icon != null)
                    {
                        // Menu icons are fixed at 18 by 18, unlike toolbar buttons, whose size
                        // comes from the file.
                        Image image = new Image();
                        image.Width = 18;
                        image.Height = 18;
                        BitmapImage bitImage = new BitmapImage();
                        bitImage.BeginInit();
                        bitImage.UriSource = new Uri(icon, UriKind.RelativeOrAbsolute);
                        bitImage.EndInit();
                        image.Source = bitImage;
                        childMenu.Icon = image;
                    }

                    mainMenuItem.Items.Add(childMenu);

                    AddChildMenuItems(childMenu, subMenuItem, nodeCmds);
                }
            }
        }
        /// <summary>
        /// Input binding hot key.
        /// </summary>
        private void InputBindingHotKey(ICommand cmd, string inputGestureText)
        {
            // Splits the text on plus signs: every part but the last is a modifier combined with
            // OR, and the last part is the key. For example, "Ctrl+Shift+S" gives Control|Shift
            // with Key.S. "Ctrl" is mapped to the enum name Control, and other parts must match
            // the ModifierKeys and Key names exactly or Enum.Parse throws.
            string[] separatResult = inputGestureText.Split(new string[] {"+"}, StringSplitOptions.RemoveEmptyEntries);
            // Empty text, or text made only of plus signs, adds no binding.
            if (separatResult.Length <= 0)
                return;
            ModifierKeys modifierKey = ModifierKeys.None;
            for (int i = 0; i < separatResult.Length - 1; i++)
            {
                string key = separatResult[i];
                if (String.Equals(separatResult[i], "Ctrl"))
                {
                    key = "Control";
                }
                modifierKey |= (ModifierKeys)Enum.Parse(typeof(ModifierKeys), key);
            }

            Key hotKey = (Key)Enum.Parse(typeof(Key), separatResult[separatResult.Length - 1]);
            InputBinding ipb = new InputBinding(cmd, new KeyGesture(hotKey, modifierKey));
            // The binding goes on the owner window, so the shortcut fires from anywhere in that
            // window and not only from the open menu.
            _ownerWindow.InputBindings.Add(ipb);
        }
        #endregion
        #region Inner Class
        /// <summary>
        /// Holds one command's attributes from the definition file, with Caption and ToolTip
        /// already resolved from resources; menu and toolbar building share these through the
        /// dictionary keyed by name.
        /// </summary>
        private class CmdDefinition
        {
            public CmdDefinition()
            {
                IsCheckBox = false;
            }

            public string Name { get; set; }
            public string Icon { get; set; }
            public bool IsCheckBox { get; set; }
            public string ToolTip { get; set; }
            public string Caption { get; set; }
            public string Assembly { get; set; }
            public string Class { get; set; }
        }
        #endregion
        #region Constant
        /// <summary>
        /// XML element and attribute names; comparisons against them are case-sensitive.
        /// </summary>
        private const string NODE_MENUANDTOOLBAR = "MenuAndToolBar";
        private const string NODE_COMMAND = "Command";
        private const string NODE_COMMANDITEMS = "CommandItems";
        private const string NODE_MENU = "Menu";
        private const string NODE_MENUITEM = "MenuItem";
        private const string NODE_TOOLBAR = "ToolBar";
        private const string NODE_BUTTON = "Button";
        private const string NODE_SEPARATOR = "Separator";
        private const string ATTR_NAME = "Name";
        private const string ATTR_TOOLTIP = "ToolTip";
        private const string ATTR_ICON = "Icon";
        private const string ATTR_C_TYPE = "C_Type";
        private const string ATTR_CAPTION = "Caption";
        private const string ATTR_ASSEMBLY = "Assembly";
        private const string ATTR_CLASS = "Class";
        private const string ATTR_COMMANDNAME = "CommandName";
        private const string ATTR_HEADER = "Header";
        private const string ATTR_INPUTGESTURETEXT = "InputGestureText";
        private const string ATTR_HEIGHT = "Height";
        private const string ATTR_WIDTH = "Width";
        /// <summary>
        /// Name prefixes: menu_ for menu items, tool_ for toolbar buttons.
        /// </summary>
        private const string PRE_MENU_NAME = "menu_";
        private const string PRE_TOOL_NAME = "tool_";
        private const string INTERNAL_RESOURCES = "Autodesk.Aec.Content.CatalogEditor.Properties.Resources";
        #endregion
        #region Field
        private IWinFormCommand _command;
        private System.Windows.Window _ownerWindow;
        /// <summary>
        /// Grid in content row 1 that holds the view passed to SetMainview.
        /// </summary>
        private readonly Grid _customerView = new Grid();
        private readonly TextBlock _statusMsg = new TextBlock();
        /// <summary>
        /// Null when the definition failed to load or had no command definitions.
        /// </summary>
        private ToolBarTray _toolBarTray;
        /// <summary>
        /// Used as the DataContext of checkbox menu items.
        /// </summary>
        private AppConfigDataValidationViewModel _dataValidationViewModel;

        #endregion
    }
}
