using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using Aec = Autodesk.Aec;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Representation class for ListDefinitions.
    /// </summary>
    public class ListDefinition
    {
        //PROPERTIES
        /// <summary>
        /// Instance of the ListDefinition of this wrapper.
        /// </summary>
        internal Aec.DatabaseServices.ListDefinition TheListDefinition { get; set; }

        
        //CONSTRUCTORS
        /// <summary>
        /// Default constructor. Takes an existing list definition object and wraps it into this wrapper.
        /// </summary>
        /// <param name="definition">ListDefinition object to wrap.</param>
        internal ListDefinition(Aec.DatabaseServices.ListDefinition definition)
        {
            // The wrapped object is kept as given, and members that write to the database reopen
            // it through its ObjectId, so later edits go to whatever is in the drawing now.
            TheListDefinition = definition;
        }

        //HELPER FUNCTIONS
        /// <summary>
        /// Reopens the ListDefinition object and returns it in a new transaction.
        /// </summary>
        /// <returns>A reopened ListDefinition instance of the same object in the database.</returns>
        /// <exception cref="ArgumentException">Exception if the object could not be reopened.</exception>
        private Aec.DatabaseServices.ListDefinition Reopen()
        {
            // The lookup runs in a new document context, so the object returned belongs to that
            // context's transaction and not to the one that first produced TheListDefinition.
            using (var doco = new DocumentContext(TheListDefinition.Database))
            {
                if (doco.Transaction.GetObject(TheListDefinition.ObjectId, OpenMode.ForRead) is Aec.DatabaseServices.ListDefinition acob)
                    return acob;

                // This is reached when the id resolves to an object of another type.
                throw new ArgumentException(Resources.Resources
                    .EXCEPTION_CANNOT_REOPEN_LISTDEFINITION);
            }
        }
        /// <summary>
        /// Name of the List Definition.
        /// </summary>
        public string Name
        {
            // The localized name is shown here, while ToString uses Name, so the two texts can
            // differ.
            get { return TheListDefinition.LocalizedName; }
        }
        /// <summary>
        /// Returns a dictionary with all List Item names and List Item descriptions for the ListDefinition.
        /// </summary>
        /// <returns>A dictionary with two entries for List Item 'Name' and 'Description'.</returns>
        [NodeCategory("Query")]
        [MultiReturn(new string[] { "Name", "Description" })]
        public Dictionary<string, List<string>> Items()
        {
            // The result always has both keys, and the two lists line up by index: names[k]
            // belongs with descriptions[k].
            var result = new Dictionary<string, List<string>>(); ;
            var names = new List<string>();
            var descriptions = new List<string>();

            using (var doco = new DocumentContext(TheListDefinition.Database))
            {
                // Retrieve the object IDs of all list items in the list definition
                var listItems = TheListDefinition.GetListItems();
                foreach (ObjectId itemId in listItems)
                {
                    // Ids that do not open as a ListItem are skipped in both lists together, so
                    // the pairing by index holds.
                    if (doco.Transaction.GetObject(itemId, OpenMode.ForRead) is Aec.DatabaseServices.ListItem listItem)
                    {
                        names.Add(listItem.Name);
                        descriptions.Add(listItem.Description);
                    }
                }
                result.Add("Name", names);
                result.Add("Description", descriptions);
                return result;
            }
        }


        /// <summary>
        /// Creates a new ListDefinition by given name and items.
        /// </summary>
        /// <param name="name">Name of the new List Definition.</param>
        /// <param name="itemNames">List of items for the new List Definition.</param>
        /// <param name="itemDescriptions">List of descriptions for the items of the new List Definition.</param>
        /// <param name="allowItemsToVary">Defines if the items may vary from default in the new List Definition.</param>
        /// <param name="description">Description for the new List Definition.</param>
        /// <returns>The created or updated List Definition.</returns>
        public static ListDefinition ByNameItems(string name, List<string> itemNames, List<string> itemDescriptions, bool allowItemsToVary = false, string description = "")
        {
            // A new definition must be added to the transaction only once, after it is filled, so
            // whether it was created here is tracked for the end of the method.
            bool listDefinitionAdded = false;
            Aec.DatabaseServices.ListDefinition listDefinition = null;

            //Active database and active transaction
            using (var doco = new DocumentContext(Document.Current.AcDocument))
            {
                Database activeDB = Document.Current.AcDocument.Database;
                //Get the ListDefinition dictionary for user lists
                var listDefDict = new Aec.DatabaseServices.DictionaryListDefinition(activeDB);
                try
                {
                    //Check if document already has list definition with given name
                    if (!listDefDict.Has(name, doco.Transaction))
                    {
                        // A new, unsaved definition is already writable, so the UpgradeOpen below
                        // only affects an existing record opened in another mode.
                        listDefinition = new Aec.DatabaseServices.ListDefinition();
                        listDefDict.AddNewRecord(name, listDefinition);
                        listDefinitionAdded = true;
                    }
                    else
                    {
                        // An existing record with this name is rebuilt in place, so the method
                        // both creates and overwrites.
                        var objId = listDefDict.GetAt(name);
                        listDefinition = doco.Transaction.GetObject(objId, OpenMode.ForWrite) as Aec.DatabaseServices.ListDefinition;
                    }

                    if (listDefinition != null && !listDefinition.IsWriteEnabled)
                    {
                        listDefinition.UpgradeOpen();
                    }

                    if (listDefinition != null)
                    {
                        // Standard and database defaults are applied first so that the explicit
                        // settings below are not overwritten by them.
                        listDefinition.SetToStandard(activeDB);
                        listDefinition.SubSetDatabaseDefaults(activeDB);
                        // Set the description and other properties
                        if (!string.IsNullOrEmpty(description) && !string.IsNullOrWhiteSpace(description))
                        {
                            listDefinition.Description = description;
                        }

                        // This filter ties the list to manual list properties, and any earlier
                        // filter is replaced.
                        listDefinition.AppliesToFilter = new StringCollection { "AecListUserManualPropertyDef" };
                        listDefinition.AllowToVary = allowItemsToVary;

                        // Remove any existing list items
                        var itemIds = listDefinition.GetListItems();
                        foreach (ObjectId itemId in itemIds)
                        {
                            listDefinition.DeleteListItem(itemId);
                        }

                        // Create new list items and set their descriptions
                        for (int i = 0; i < itemNames.Count; i++)
                        {
                            try
                            {
                                // A blank name stops the whole call. Items added up to that point
                                // stay in the open transaction, and the inner and outer catches
                                // each rewrap the error, keeping only its message.
                                if (string.IsNullOrEmpty(itemNames[i]) || string.IsNullOrWhiteSpace(itemNames[i]))
                                {
                                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_LIST_ITEMS_NOT_NULL_OR_EMPTY);
                                }
                                var newItemId = listDefinition.AddListItem(itemNames[i]);

                                if (i < itemDescriptions.Count)
                                {
                                    // Get the newly added list item and set its description
                                    if (doco.Transaction.GetObject(newItemId, OpenMode.ForWrite) is Aec.DatabaseServices.ListItem listItem)
                                    {
                                        listItem.Description = itemDescriptions[i];
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                throw new InvalidOperationException(ex.Message);
                            }

                        }
                        // This registration comes after the items are added, so the new definition
                        // is given to the transaction once and fully filled.
                        if (listDefinitionAdded)
                        {
                            doco.Transaction.AddNewlyCreatedDBObject(listDefinition, true);
                        }

                    }

                }
                catch (System.Exception ex)
                {
                    // Every failure reaches Dynamo as an InvalidOperationException that carries
                    // only the original message.
                    throw new InvalidOperationException(ex.Message);
                }

            }


            // For a name that resolved to a non-ListDefinition record this wraps null.
            return new ListDefinition(listDefinition);
        }

        /// <summary>
        /// Returns all List Definitions in the document.
        /// </summary>
        /// <param name="document">Document to search in, the current document if null.</param>
        /// <returns>All List Definitions of the document.</returns>
        public static IList<ListDefinition> GetListDefinitions(Document document)
        {
            //if we have no document given, get the current one
            if (document == null)
            {
                // A null document means the active drawing.
                document = Document.Current;
            }
            var listDef = new List<ListDefinition>();

            //Active database and active transaction
            using (var doco = new DocumentContext(document.AcDocument))
            {
                Database activeDB = document.AcDocument.Database;
                //Get the ListDefinition dictionary for user lists
                var listDefDict = new Aec.DatabaseServices.DictionaryListDefinition(activeDB);
                var record = listDefDict.Records;

                foreach (ObjectId item in record)
                {
                    // Records that do not open as a ListDefinition are left out and raise no
                    // error.
                    if (doco.Transaction.GetObject(item, OpenMode.ForRead) is Aec.DatabaseServices.ListDefinition listDefObject)
                    {
                        listDef.Add(new ListDefinition(listDefObject));
                    }
                }
            }
            return listDef;
        }

        /// <summary>
        /// Description of the List Definition.
        /// </summary>
        public string Description
        {
            get { return TheListDefinition.Description; }
        }

        /// <summary>
        /// Returns the List Definition with the given name, ignoring case.
        /// </summary>
        /// <param name="name">Name of the List Definition.</param>
        /// <param name="document">Document to search in, the current document if null.</param>
        /// <returns>The List Definition with the given name, or null if not found.</returns>
        [NodeCategory("Actions")]
        public static ListDefinition GetListDefinitionByName(string name, [DefaultArgument("null")] Document document = null)
        {
            if (document == null)
            {
                document = Document.Current;
            }
            IList<ListDefinition> listDefintions = GetListDefinitions(document);
            foreach (var listDef in listDefintions)
            {
                // The match uses the localized name and ignores case, and the first match in
                // dictionary order is returned.
                if (string.Equals(listDef.TheListDefinition.LocalizedName, name, (StringComparison.InvariantCultureIgnoreCase)))
                {
                    return listDef;
                }

            }
            // A missing name gives null, not an exception, so callers must check for it.
            return null;
        }

        /// <summary>
        /// True if List Items may vary.
        /// </summary>
        public bool AllowItemsToVary
        {
            get { return TheListDefinition.AllowToVary; }
        }
        /// <summary>
        /// True if the List Definition is locked.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return TheListDefinition.IsLocked;
            }
        }

        /// <summary>
        /// Sets if the List Definition allows an item to vary from its default value.
        /// </summary>
        /// <param name="allowItemsToVary">True if the list definition allows an item to vary from the default value.</param>
        /// <returns>Updated list definition.</returns>
        public ListDefinition SetAllowItemsToVary(bool allowItemsToVary)
        {
            // Each setter reopens, upgrades, writes and then downgrades again, leaving the object
            // read-only for the next node. It returns this wrapper, which reads the updated values
            // from the same database object.
            Aec.DatabaseServices.ListDefinition reopenedListDefinition = Reopen();
            reopenedListDefinition.UpgradeOpen();
            reopenedListDefinition.AllowToVary = allowItemsToVary;
            reopenedListDefinition.DowngradeOpen();
            return this;
        }
        /// <summary>
        /// Sets the description of the List Definition.
        /// </summary>
        /// <param name="description">Description as string.</param>
        /// <returns>Updated List Definition</returns>
        public ListDefinition SetDescription(string description)
        {
            Aec.DatabaseServices.ListDefinition reopenedListDefinition = Reopen();
            reopenedListDefinition.UpgradeOpen();
            reopenedListDefinition.Description = description;
            reopenedListDefinition.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Updates the items of the List Definition.
        /// </summary>
        /// <param name="itemNames">List of strings for the new items that should be in the List Definition.</param>
        /// <param name="itemDescriptions">List of descriptions for the new items.</param>
        /// <returns>Updated List Definition.</returns>
        public ListDefinition SetItems(List<string> itemNames, List<string> itemDescriptions)
        {
            // The reopened definition is upgraded outside the new context, but its items are
            // opened inside it, in the current document.
            Aec.DatabaseServices.ListDefinition reopenedListDefinition = Reopen();
            reopenedListDefinition.UpgradeOpen();

            using (var doco = new DocumentContext(Document.Current.AcDocument))
            {
                // Retrieve the object IDs of all list items in the list definition
                var listItems = reopenedListDefinition.GetListItems();
                // As in ByNameItems, all old items are cleared before the new ones are added, with
                // descriptions matched by index and any extras ignored.
                foreach (ObjectId itemId in listItems)
                {
                    reopenedListDefinition.DeleteListItem(itemId);
                }

                // Add new list items
                for (int i = 0; i < itemNames.Count; i++)
                {
                    var newItemId = reopenedListDefinition.AddListItem(itemNames[i]);

                    if (i < itemDescriptions.Count)
                    {
                        // Get the newly added list item and set its description
                        if (doco.Transaction.GetObject(newItemId, OpenMode.ForWrite) is Aec.DatabaseServices.ListItem listItem)
                        {
                            listItem.Description = itemDescriptions[i];
                        }
                    }

                }
                reopenedListDefinition.DowngradeOpen();
                return this;
            }
        }

        /// <summary>
        /// Sets the List Definition to locked or unlocked.
        /// </summary>
        /// <param name="locked">True if the list definition should be locked.</param>
        /// <returns>Returns the List Definition itself.</returns>
        public ListDefinition SetLocked(bool locked)
        {
            Aec.DatabaseServices.ListDefinition reopenedListDefinition = Reopen();
            reopenedListDefinition.UpgradeOpen();
            reopenedListDefinition.IsLocked = locked;
            reopenedListDefinition.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Returns the List Definition as a string.
        /// </summary>
        /// <returns> Returns a string of the List Definition.</returns>
        public override string ToString()
        {
            return "ListDefinition(Name = " + TheListDefinition.Name + ")";
        }
    }
}
