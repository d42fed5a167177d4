/*
 * Shared static helpers for the catalog editor: resolving and caching install, language and
 * configuration paths, logging, file and folder operations, walking the WPF visual tree and
 * DataGrid containers, converting catalog attribute values to and from culture-formatted strings,
 * unpacking zip content, routing Ctrl+C/Ctrl+V to a copy-paste handler, and reading string
 * resources from assemblies loaded on demand. The path properties compute lazily and depend on one
 * another: template paths need InstalledLanguagePath, which needs InstalledCulture, and all three
 * rest on WorkingDirectory. The static path fields below are filled at type initialization, so the
 * first use of any member of the class already resolves the configuration folder and creates the
 * local application data folders through ConfigPath.
 */
using Autodesk.Aec.Content.CatalogEditor.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using ICSharpCode.SharpZipLib.Zip;

namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    public static class EditorHelper
    {
        /// <summary>
        /// Lazily filled caches behind the path properties below; null or empty means not yet
        /// computed.
        /// </summary>
        private static string workingDirectory;
        private static string xmlConfigFileDirectory;
        private static string templateImperialCatalog;
        private static string templateMetricCatalog;
        private static string installedLanguagePath;
        /// <summary>
        /// Null means the culture scan has not run yet; empty means it ran and found no language
        /// folder, so the scan happens only once.
        /// </summary>
        private static string installedCulture;
        /// <summary>
        /// Cache of assemblies loaded by GetAssembly, keyed by the name passed in, so each file is
        /// loaded at most once per process.
        /// </summary>
        private static Dictionary<string, Assembly> assemblies = new Dictionary<string, Assembly>();
        
        /// <summary>
        /// These initializers run in textual order during type initialization and read
        /// XmlConfigFileDirectory, so they point at whichever folder existed at that moment.
        /// </summary>
        public static readonly string CatalogDBConfigFile = Path.Combine(XmlConfigFileDirectory, "CatalogDBConfig.xml");
        public static readonly string WinDefFile = Path.Combine(XmlConfigFileDirectory, "CatalogEditorWinDef.xml");
        public static readonly string CatalogAttributeDisplayConfigFilePath = Path.Combine(XmlConfigFileDirectory, "ColumnDisplayConfig.xml");
        /// <summary>
        /// window state configuration file
        /// </summary>
        public static readonly string CatalogEditorAppConfigFilePath = Path.Combine(ConfigPath(), "AppConfig.xml");

        /// <summary>
        /// file path for about file
        /// </summary>
        public static readonly string AboutFilePath = "Autodesk.Aec.Content.CatalogEditor.Config.CatalogEditorAbout.rtf";

        /// <summary>
        /// Culture names for Catalog Builder(Catalog Editor).
        /// </summary>
        public static readonly string[] CultureNames = new string[] { "cs", "cs-CZ", "de", "de-DE", "es", "es-ES", 
                                                               "fr", "fr-FR", "hu", "hu-HU", "it", "it-IT", 
                                                               "ja", "ja-JP", "ko", "ko-KR", "pl", "pl-PL", 
                                                               "ru", "ru-RU",
                                                               "zh-CN", "zh-Hans", "zh-TW", "zh-Hant",
			                                                   "pt-br", "pt-BR", 
			                                                   "en-US", "en-GB"};

        #region public method
        public static void LogErrorTrace(string message)
        {
            // Prefixes every message with the module tag so editor errors can be picked out of the
            // shared trace log.
            CaMgdTraceLog.Instance.Error(string.Format("[Module: CatalogEditor]: {0}", message));
        }

        public static string TemplateImperialCatalog
        {
            get
            {
                if (string.IsNullOrEmpty(templateImperialCatalog))
                {
                    // InstalledLanguagePath is already an absolute path built on WorkingDirectory,
                    // and Path.Combine drops earlier parts when a later one is rooted, so the
                    // result is effectively InstalledLanguagePath plus the template file name.
                    templateImperialCatalog = Path.Combine(WorkingDirectory, InstalledLanguagePath,ConstStringDefinition.TEMPLATE_IMPERIAL_CATALOG);
                }
                return templateImperialCatalog;
            }
        }
        public static string TemplateMetricCatalog
        {
            get
            {
                if (string.IsNullOrEmpty(templateMetricCatalog))
                {
                    // Built the same way as the imperial template, from the same language folder;
                    // the folder is chosen only by where the imperial template exists.
                    templateMetricCatalog = Path.Combine(WorkingDirectory, InstalledLanguagePath, ConstStringDefinition.TEMPLATE_METRIC_CATALOG);
                }
                return templateMetricCatalog;
            }
        }
        public static string InstalledLanguagePath
        {
            get
            {
                if (string.IsNullOrEmpty(installedLanguagePath))
                {
                    // Falls back to the folder named after the current UI culture, e.g. "de-DE",
                    // and is overridden when a template-bearing culture folder was found.
                    installedLanguagePath = Path.Combine(WorkingDirectory, System.Globalization.CultureInfo.CurrentUICulture.Name);
                    if(!string.IsNullOrEmpty(InstalledCulture))
                    {
                        installedLanguagePath = Path.Combine(WorkingDirectory, InstalledCulture);
                    }
                }
                return installedLanguagePath;
            }
        }
        public static string InstalledCulture
        {
            get
            {
                if (installedCulture == null)
                {
                    installedCulture = string.Empty;
                    // First match in CultureNames order wins, so a neutral name such as "cs" is
                    // preferred over "cs-CZ" when both folders hold the imperial template.
                    foreach (string culture in CultureNames)
                    {
                        string path = Path.Combine(WorkingDirectory, culture);
                        // A culture counts as installed only if its folder contains the imperial
                        // template file.
                        if (File.Exists(Path.Combine(path, ConstStringDefinition.TEMPLATE_IMPERIAL_CATALOG)))
                        {
                            installedCulture = culture;
                            break;
                        }
                    }
                }
                return installedCulture;
            }
        }
        public static string XmlConfigFileDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(xmlConfigFileDirectory))
                {
                    // Preferred location is the roaming application data folder under the company
                    // and application subfolders.
                    xmlConfigFileDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    xmlConfigFileDirectory = Path.Combine(xmlConfigFileDirectory, ConstStringDefinition.COMPANY_AUTODESK);
                    xmlConfigFileDirectory = Path.Combine(xmlConfigFileDirectory, ConstStringDefinition.APPLICATION_NAME);
                }
                
                // Existence is rechecked on every read; if the roaming folder is missing, the
                // Config folder next to the executable is used and cached instead, after which the
                // roaming folder is never tried again.
                if (!Directory.Exists(xmlConfigFileDirectory))
                    xmlConfigFileDirectory = Path.Combine(WorkingDirectory, "Config");
                return xmlConfigFileDirectory;                
            }
        }
        public static string WorkingDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(workingDirectory))
                {
                    workingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }
                return workingDirectory;
            }
        }

        /// <summary>
        /// Returns the company/application folder under local application data, falling back to
        /// roaming application data if that lookup throws; with isCreate true each missing level is
        /// created, with false the path is returned even if it does not exist.
        /// </summary>
        public static string ConfigPath(bool isCreate = true)
        {
            string path = string.Empty; ;
            try
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            }
            catch (Exception ex)
            {
                LogErrorTrace(ex.Message);
                path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }

            path = Path.Combine(path, ConstStringDefinition.COMPANY_AUTODESK);
            // The company folder must exist before the application subfolder can be created under
            // it, so the two levels are checked in this order.
            if (!Directory.Exists(path) & isCreate)
                Directory.CreateDirectory(path);
            path = Path.Combine(path, ConstStringDefinition.APPLICATION_NAME);
            if (!Directory.Exists(path) & isCreate)
                Directory.CreateDirectory(path);
            return path;

        }

        /// <summary>
        /// get the status of catalog file, readonly or not
        /// </summary>
        /// <param name="catalogFile"></param>
        /// <returns></returns>
        public static bool IsReadOnlyCatalogFile(string catalogFile)
        {
            // A missing file is reported as writable, so callers can create it.
            if (!File.Exists(catalogFile))
            {
                return false;
            }
            else if ((File.GetAttributes(catalogFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Readonly, return true
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Delete the files whose name contains the given name, in the folder and its subfolders
        /// </summary>
        public static void DeleteFilesInFolder(string folder, string fileName)
        {
            // A missing folder is silently ignored. Matching is a case-insensitive substring test
            // on the file name, e.g. fileName "cat" deletes "MyCatalog.xml"; an empty fileName
            // matches every file.
            if (Directory.Exists(folder))
            {
                string[] files = Directory.GetFiles(folder);
                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo fi = new FileInfo(files[i]);
                    if (fi.Name.ToUpper().Contains(fileName.ToUpper()))
                    {
                        try
                        {
                            fi.Delete();
                        }
                        catch (Exception ex)
                        {
                            // A file that cannot be deleted is logged and skipped so the remaining
                            // files and subfolders are still processed.
                            LogErrorTrace(ex.Message);
                            continue;
                        }
                    }                 
                }

                DirectoryInfo d = new DirectoryInfo(folder);
                DirectoryInfo[] directs = d.GetDirectories();
                // Recurses depth-first, so every nested level is searched with the same name test.
                foreach (DirectoryInfo dn in directs)
                {
                    DeleteFilesInFolder(dn.FullName, fileName);
                }
            }
        }

        /// <summary>
        /// Copies every file of the source folder into the destination, overwriting existing files,
        /// then recurses into each subdirectory; a missing source does nothing and a missing
        /// destination is created.
        /// </summary>
        public static void CopyFolder(string strFromPath, string strToPath)
        {
            if (!Directory.Exists(strFromPath)) 
            {
                return;
            }
            string folderName = strFromPath;	
            if (strFromPath.LastIndexOf("\\") != -1)
                folderName = strFromPath.Substring(strFromPath.LastIndexOf("\\") + 1, strFromPath.Length - strFromPath.LastIndexOf("\\") - 1);			
            if (!Directory.Exists(strToPath)) 
            {
                Directory.CreateDirectory(strToPath);
            }	
            string[] fileList = Directory.GetFiles(strFromPath);	
            for (int i = 0; i < fileList.Length; i++) 
            {	
                string file = fileList[i];
                // Keeps only the part after the last backslash, e.g. "C:\a\b.xml" becomes "b.xml",
                // so it can be re-rooted under strToPath.
                if (fileList[i].LastIndexOf("\\") != -1)
                    file = fileList[i].Substring(fileList[i].LastIndexOf("\\") + 1, fileList[i].Length - fileList[i].LastIndexOf("\\") - 1);				
                File.Copy(fileList[i], strToPath + "\\" + file, true);
            }			
            DirectoryInfo dir = new DirectoryInfo(strFromPath);
            DirectoryInfo[] allDir = dir.GetDirectories();
            for (int j = 0; j < allDir.Length; j++)
            {
                string str = Path.Combine(strFromPath, allDir[j].ToString());
                CopyFolder(str, Path.Combine(strToPath, allDir[j].ToString()));
            }	
        }

        #region VisualTree
        /// <summary>
        /// Starts from the parent, so obj itself is never returned; yields the nearest ancestor of
        /// type T, or null at the root.
        /// </summary>
        public static T GetParentObject<T>(DependencyObject obj) where T : FrameworkElement
        {
            DependencyObject parent = System.Windows.Media.VisualTreeHelper.GetParent(obj);

            while (parent != null)
            {
                if (parent is T)
                {
                    return (T)parent;
                }
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent);
            }
            return null;
        }
        /// <summary>
        /// Same upward walk, but a T matches only if its Name equals name; a null or empty name
        /// accepts the first T of any name.
        /// </summary>
        public static T GetParentObject<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            DependencyObject parent = System.Windows.Media.VisualTreeHelper.GetParent(obj);

            while (parent != null)
            {
                if ((parent is T) &&
                    (((T)parent).Name == name ||
                     string.IsNullOrEmpty(name)))
                {
                    return (T)parent;
                }
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent);
            }
            return null;

        }

        /// <summary>
        /// Depth-first pre-order search below obj (excluding obj): each child is tested before its
        /// own descendants, and the first T found in child order is returned.
        /// </summary>
        public static T GetChildObject<T>(DependencyObject obj) where T : FrameworkElement
        {
            DependencyObject child = null;
            T childItem = null;            
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                child = System.Windows.Media.VisualTreeHelper.GetChild(obj, i);
                if (child is T)
                {
                    return (T)child;
                }
                childItem = GetChildObject<T>(child);
                if (childItem != null)
                    return childItem;
            } 
            return null;
        }

        /// <summary>
        /// Same depth-first search as above with the name filter; a null or empty name matches any
        /// T.
        /// </summary>
        public static T GetChildObject<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            DependencyObject child = null;
            T childItem = null;

            for (int i = 0; i <= System.Windows.Media.VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = System.Windows.Media.VisualTreeHelper.GetChild(obj, i);               
                if ((child is T) &&
                    (((T)child).Name == name ||
                     string.IsNullOrEmpty(name)))
                {
                    return (T)child;
                }
                childItem = GetChildObject<T>(child, name);
                if (childItem != null)
                    return childItem;
            }
            return null;
        }

        public static DataGridRow GetRow(DataGrid dataGrid, int index)
        {
            // With row virtualization the container exists only for rows currently realized, so
            // ContainerFromIndex can return null for off-screen rows.
            DataGridRow row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(index);
            if (row == null)
            {
                //May be virtualized, bring into view and try again       
                dataGrid.ScrollIntoView(dataGrid.Items[index]);
                // UpdateLayout forces the scrolled-to row to be generated before the second
                // lookup; the result can still be null.
                dataGrid.UpdateLayout();
                row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(index);
            }
            return row;
        }
        public static DataGridCell GetCell(DataGrid dataGrid, int row, int column)
        {
            DataGridRow rowContainer = GetRow(dataGrid, row);
            if (rowContainer != null)
            {
                // The cells of a row are generated by the DataGridCellsPresenter inside the row's
                // visual tree, so the cell container is looked up there by column index.
                DataGridCellsPresenter presenter = GetChildObject<DataGridCellsPresenter>(rowContainer);
                DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                if (cell == null)
                {
                    //Bring the columns into view
                    //eg for the columns require horizontal scrolling
                    dataGrid.ScrollIntoView(rowContainer, dataGrid.Columns[column]);
                    cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                }
                return cell;
            }

            return null;

        }
        #endregion

        /// <summary>
        /// Parses an editor string into a typed catalog value using the attribute's type and the
        /// current culture, e.g. "1,5" under de-DE becomes the real 1.5.
        /// </summary>
        public static CaMgdContentValue StringToCaMgdContentValue(string value, CaMgdPartAttributeDefinition caMgdAttrDef)
        {
            if(null == value || null == caMgdAttrDef)
                    return new CaMgdContentValue();
            CultureInfo culture = CultureInfo.CurrentCulture;
            NumberFormatInfo currentFormat = culture.NumberFormat;
            CaMgdContentValue caMgdValue = null;

            switch (caMgdAttrDef.AttributeType)
            {
                case CaMgdContentAttributeType.Real:
                    // Empty text for Real, Integer or Boolean leaves caMgdValue null, so callers
                    // receive null; only String accepts an empty string. Unparsable text throws
                    // out of this method.
                    if (!string.IsNullOrEmpty(value))
                        caMgdValue = new CaMgdContentValue(double.Parse(value, currentFormat));
                    break;
                case CaMgdContentAttributeType.Integer:
                    if (!string.IsNullOrEmpty(value))
                        caMgdValue = new CaMgdContentValue(int.Parse(value, NumberStyles.Any, currentFormat));
                    break;
                case CaMgdContentAttributeType.String:
                    caMgdValue = new CaMgdContentValue(value);
                    break;
                case CaMgdContentAttributeType.Boolean:
                    // bool.Parse accepts "True" or "False" in any letter case.
                    if (!string.IsNullOrEmpty(value))
                        caMgdValue = new CaMgdContentValue(bool.Parse(value));
                    break;
                default:
                    break;
            }
            return caMgdValue;
        }

        /// <summary>
        /// Inverse of StringToCaMgdContentValue: a null or null-valued input, or the Other type,
        /// gives null; numbers use the "G" format of the current culture so they parse back under
        /// the same culture.
        /// </summary>
        public static string CaMgdContentValueToString(CaMgdContentValue mgdValue, CaMgdContentAttributeType attrType)
        {
            string value = null;
            if (null != mgdValue && !mgdValue.IsNull())
            {
                NumberFormatInfo currentFormat = CultureInfo.CurrentCulture.NumberFormat;
                switch (attrType)
                {
                    case CaMgdContentAttributeType.Real:
                        value = mgdValue.AsReal().ToString("G", currentFormat);
                        break;
                    case CaMgdContentAttributeType.Integer:
                        // Integers are read as 64-bit, so values beyond the 32-bit range still
                        // format correctly here.
                        value = mgdValue.AsInt64().ToString("G", currentFormat);
                        break;
                    case CaMgdContentAttributeType.String:
                        value = mgdValue.AsString();
                        break;
                    case CaMgdContentAttributeType.Boolean:
                        value = mgdValue.AsBool().ToString();
                        break;
                    case CaMgdContentAttributeType.Other:
                    default:
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Unpacks every entry of the zip file into destFolder, recreating the folder structure;
        /// returns false after logging any failure, and entries written before the failure stay on
        /// disk.
        /// </summary>
        public static bool Extract(string contentFile, string destFolder)
        {
            try
            {
                using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(contentFile)))
                {
                    ZipEntry zipEntry = null;
                    while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        Console.WriteLine(zipEntry.Name);
                        // An entry such as "sub/a.txt" splits into directory "sub" and file
                        // "a.txt"; a folder entry such as "sub/" has an empty file name and only
                        // creates the folder.
                        string destDirectoryString = Path.GetDirectoryName(zipEntry.Name);
                        string destFileString = Path.GetFileName(zipEntry.Name);
                        if (!Directory.Exists(destFolder))
                        {
                            Directory.CreateDirectory(destFolder);
                        }
                        string entryFolder = destFolder;
                        if (destDirectoryString.Length > 0)
                        {
                            entryFolder = Path.Combine(destFolder, destDirectoryString);
                            // An entry whose resolved folder is not under destFolder, e.g. one
                            // containing "..\..", is rejected with an IOException, which the outer
                            // catch turns into a false result.
                            if (!IsPathInFolder(entryFolder, destFolder))
                            {
                                throw new IOException(string.Format("Zip entry '{0}' is outside the destination folder.", zipEntry.Name));
                            }
                            Directory.CreateDirectory(entryFolder);
                        }
                        if (destFileString != string.Empty)
                        {
                            string destFilePath = Path.Combine(entryFolder, destFileString);
                            // The file path must also resolve under destFolder and must not be
                            // destFolder itself, so an entry cannot overwrite or collide with the
                            // target folder.
                            if (!IsPathInFolder(destFilePath, destFolder) ||
                                string.Equals(Path.GetFullPath(destFilePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
                                              Path.GetFullPath(destFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
                                              StringComparison.OrdinalIgnoreCase))
                            {
                                throw new IOException(string.Format("Zip entry '{0}' is outside the destination folder.", zipEntry.Name));
                            }
                            using (FileStream streamWriter = File.Create(destFilePath))
                            {
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    // Copies the current entry in 2048-byte chunks; Read returns 0
                                    // at the end of the entry, not the end of the archive.
                                    size = zipInputStream.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogErrorTrace(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both paths are made absolute and stripped of trailing separators, then compared
        /// case-insensitively. Appending a separator before StartsWith keeps "C:\dest2\x" from
        /// counting as inside "C:\dest".
        /// </summary>
        private static bool IsPathInFolder(string path, string folder)
        {
            string folderFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string pathFull = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return string.Equals(pathFull, folderFull, StringComparison.OrdinalIgnoreCase) ||
                   pathFull.StartsWith(folderFull + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Routes Ctrl+C and Ctrl+V on a grid to the given copy-paste handler, but only while the
        /// current row is not being edited, so a cell's own text box keeps its native copy and
        /// paste.
        /// </summary>
        public static void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e, ICopyPasteCellValue copyPasteCellValue)
        {
            if (e.Key == Key.C && (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control ||
                e.Key == Key.V && (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                DataGrid dataGrid = sender as DataGrid;
                if (dataGrid.CurrentItem != null)
                {
                    DataGridRow dataRow = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromItem(dataGrid.CurrentItem);
                    if (dataRow != null && !dataRow.IsEditing)
                    {
                        if (e.Key == Key.C && (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            if (copyPasteCellValue.CopyCell_CanExecute())
                            {
                                copyPasteCellValue.CopyCell_Executed();
                            }
                            // The key is marked handled even when copying is not allowed, so the
                            // grid's built-in copy does not run instead.
                            e.Handled = true;
                        }
                        else if (e.Key == Key.V && (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            if (copyPasteCellValue.PasteCell_CanExecute())
                            {
                                copyPasteCellValue.PasteCell_Executed();
                            }
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Looks up resourceKey in the resource set named by className inside the given assembly
        /// (null means this assembly) for the current culture; any failure, including a failed
        /// assembly load, returns the localized Unknown string.
        /// </summary>
        public static string GetStringFromAssembly(string assembly, string className, string resourceKey)
        {
            try
            {
                Assembly asm = GetAssembly(assembly);

                System.Resources.ResourceManager manager =
                    new System.Resources.ResourceManager(className, asm);

                // Find the string within the resources of the assembly
                return manager.GetString(resourceKey, CultureInfo.CurrentCulture);

            }
            catch
            {
                return Resources.Unknown;
            }
        }

        /// <summary>
        /// Loads the named assembly file from the folder of the executing assembly and caches it; a
        /// null name means the executing assembly. A load failure returns null and is not cached,
        /// so the next call retries.
        /// </summary>
        private static Assembly GetAssembly(string assembly)
        {
            try
            {
                Assembly requestedAssembly;

                if( assembly == null )
                {
                    requestedAssembly = Assembly.GetExecutingAssembly();
                    
                }
                else
                {
                    if (assemblies.ContainsKey(assembly))
                    {
                        requestedAssembly = assemblies[assembly];
                        
                    }
                    else
                    {
                        string assemblyLocation = Path.Combine(
                            Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                            assembly);
                        requestedAssembly = Assembly.LoadFile(assemblyLocation);
                        assemblies.Add(assembly, requestedAssembly);
                    }
                }
                return requestedAssembly;

            }
            catch
            {
                return null;
            }
        }
    }
}
