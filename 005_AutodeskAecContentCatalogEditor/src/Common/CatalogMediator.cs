/*
 * Wraps a catalog object so the editor works through one place. It caches row definitions built
 * from attribute definitions, and it filters industries and part types against a database
 * configuration. The constructor reads a configuration file into an industry to part type to
 * connection point count map. It also reads an embedded part configuration into a map keyed
 * "industry*partType". The visibility filters and the port-count and default-type lookups consult
 * these maps. Most other members forward straight to the catalog. SaveReferenceData groups its
 * updates, inserts and deletes in one named change, which is committed or rolled back as a whole.
 */
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.XmlUtility;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using System.Collections.Generic;
using System.Text;

namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    public class CatalogMediator
    {
        CaMgdCatalog catalog;
        /// <summary>
        /// Keyed by "industry\tpartType". Entries are added on first request and never removed, so
        /// later requests return the same PartRowDefinition instance.
        /// </summary>
        Dictionary<string, PartRowDefinition> cachedPartRowDefs = new Dictionary<string, PartRowDefinition>();
        /// <summary>
        /// Keyed by industry alone, because connection point definitions do not depend on part
        /// type.
        /// </summary>
        Dictionary<string, PartRowDefinition> cachedConnectionPointRowDefs = new Dictionary<string, PartRowDefinition>();

        /// <summary>
        /// Maps industry to a map of part type to connection point count. Once the constructor has
        /// run it is non-null, though possibly empty.
        /// </summary>
        Dictionary<string, Dictionary<string, int>> dbConfiguration = null;
        Dictionary<string, string> defaultPartTypes = null;

        public CatalogMediator(CaMgdCatalog catalog)
        {
            this.catalog = catalog;
            //Loads database configuration, which is for comforming the catalog repository when deleting the part or catalog.
            if (dbConfiguration == null)
            {
                // The map is built even if the file yields no configuration. With an empty map
                // GetIndustryTypes(false) hides every industry, and GetStardardPortCount returns
                // -1.
                dbConfiguration = new Dictionary<string, Dictionary<string, int>>();
                CatalogConfiguration configuration = null;
                configuration = XmlUtility<CatalogConfiguration>.Deserialize(EditorHelper.CatalogDBConfigFile);
                defaultPartTypes = new Dictionary<string, string>();
                if (configuration != null)
                {
                    foreach (PartTypeItem item in configuration.PartTypeItems)
                    {
                        if (!dbConfiguration.ContainsKey(item.Industry))
                        {
                            dbConfiguration[item.Industry] = new Dictionary<string, int>();
                        }
                        // A repeated industry and part type pair overwrites the earlier count, so
                        // the last entry in the file wins.
                        dbConfiguration[item.Industry][item.PartType] = item.ConnectionPointCount;
                    }
                }
                PartConfig pc = XmlUtility<PartConfig>.Deserialize(Resources.PartConfig, Encoding.UTF8);
                //init default part type for corporation standard dws view block
                if (pc != null)
                {
                    foreach (DefaultPartType defaultPartType in pc.DefaultPartTypes)
                    {
                        // The key joins the two names with "*". For example, industry Pipe and
                        // part type Valve give "Pipe*Valve". GetDefaultPartType rebuilds the key
                        // the same way, and duplicates overwrite.
                        defaultPartTypes[defaultPartType.Industry + "*" + defaultPartType.PartType] = defaultPartType.DefaultType;
                    }
                }
            }
        }

        public PartRowDefinition GetPartRowDefinition(string industry, string partType)
        {
            // The tab separator keeps pairs apart that plain concatenation would merge, such as
            // ("A","BC") and ("AB","C").
            string key = string.Format("{0}\t{1}", industry, partType);
            if (!cachedPartRowDefs.ContainsKey(key))
            {
                CaMgdPartAttributeDefinitionCollection attrDefs =
                    catalog.GetEngineeringDefinition(industry, partType);
                // On a cache miss, one column view model is created per attribute definition, in
                // the catalog's definition order. Each model receives this mediator so it can
                // reach the catalog.
                PartRowDefinition partRowDef = new PartRowDefinition();
                for (int i = 0; i < attrDefs.Size; i++)
                {
                    CaMgdPartAttributeDefinition attrDef = attrDefs[i];
                    PartColumnDefinitionViewModel colDef = new PartColumnDefinitionViewModel(attrDef, this, industry, partType);
                    partRowDef.AddPartColumnDefnition(colDef);
                }
                cachedPartRowDefs.Add(key, partRowDef);
            }
            return cachedPartRowDefs[key];
        }

        public PartRowDefinition GetConnectionPointRowDefinition(string industry)
        {
            if (!cachedConnectionPointRowDefs.ContainsKey(industry))
            {
                CaMgdPartAttributeDefinitionCollection attrDefs =
                    catalog.GetConnectionPointDefinition(industry);
                PartRowDefinition partRowDef = new PartRowDefinition();
                for (int i = 0; i < attrDefs.Size; i++)
                {
                    CaMgdPartAttributeDefinition attrDef = attrDefs[i];
                    // Passes an empty part type, since these columns belong to the industry's
                    // connection points rather than to one part type.
                    PartColumnDefinitionViewModel colDef = new PartColumnDefinitionViewModel(attrDef, this, industry, "");
                    partRowDef.AddPartColumnDefnition(colDef);
                }
                cachedConnectionPointRowDefs.Add(industry, partRowDef);
            }
            return cachedConnectionPointRowDefs[industry];
        }

        public CaMgdPartAttributeDefinitionCollection GetConnectionPointDefinition(string industry)
        {
            return catalog.GetConnectionPointDefinition(industry);
        }

        public CaMgdPartAttributeDefinitionCollection GetPartDefinition(string industry, string partType)
        {
            return catalog.GetEngineeringDefinition(industry, partType);
        }

        public string GetImageFilePath(CaMgdPart part)
        {
            return catalog.GetImageFilePath(part);
        }

        public List<string> IndustryTypes
        {
            get
            {
                return catalog.IndustryTypes;
            }
        }

        public List<CaMgdTermCaption> IndustryTypeTerms
        {
            get
            {
                return catalog.IndustryTypeTerms;
            }
        }

        public List<string> GetPartTypes(string industry, string domain = null)
        {
            return catalog.GetPartTypes(industry, domain);
        }

        public List<CaMgdTermCaption> GetPartTypeTerms(string industry, string domain = null)
        {
            return catalog.GetPartTypeTerms(industry, domain);
        }

        public List<string> GetIndustryTypes(bool contentConsumable)
        {
            // Works on a copy, so removing entries never changes the list returned by the catalog.
            List<string> industries = new List<string>(IndustryTypes);

            // When true, an industry is dropped only if it is configured and every one of its
            // catalog part types is configured. Unconfigured and partly configured industries
            // remain. A configured industry with no part types is dropped as well, because the
            // flag stays true.
            if (contentConsumable)
            {
                int count = industries.Count;
                for (int i = 0; i < count; i++)
                {
                    if (!dbConfiguration.ContainsKey(industries[i]))
                        continue;

                    List<string> partTypes = GetPartTypes(industries[i]);
                    bool containsAllPartTypes = true;
                    for (int j = 0; j < partTypes.Count; j++)
                    {
                        if (!dbConfiguration[industries[i]].ContainsKey(partTypes[j]))
                        {
                            containsAllPartTypes = false;
                            break;
                        }
                    }
                    if (!containsAllPartTypes)
                        continue;

                    // After RemoveAt the next item shifts into index i. Refreshing count and
                    // stepping i back makes sure that item is still checked.
                    industries.RemoveAt(i);
                    count = industries.Count;
                    i--;
                }
            }
            //hide industries without database configuration in AutoCAD Mech and
            //AutoCAD Electronics Product Design modes
            else
            {
                int count = industries.Count;
                for (int i = 0; i < count; i++)
                {
                    // When false, an industry is kept only if it is configured and at least one of
                    // its part types is configured. For example, with configuration Pipe:{Valve},
                    // Pipe is kept while an unconfigured industry is removed.
                    if(dbConfiguration.ContainsKey(industries[i]))
                    {
                        List<string> partTypes = GetPartTypes(industries[i]);
                        bool containsNoPartType = true;
                        for(int j = 0; j < partTypes.Count; j++)
                        {
                            if(dbConfiguration[industries[i]].ContainsKey(partTypes[j]))
                            {
                                containsNoPartType = false;
                                break;
                            }
                        }
                        if(!containsNoPartType)
                            continue;
                    }
                    industries.RemoveAt(i);
                    count = industries.Count;
                    i--;
                }
            }
            return industries;
        }

        public List<CaMgdTermCaption> GetIndustryTypeTerms(bool contentConsumable)
        {
            List<string> industries = GetIndustryTypes(contentConsumable);
            List<CaMgdTermCaption> results = new List<CaMgdTermCaption>();
            foreach (string s in industries)
            {
                // Each caption is looked up with only the industry filled in.
                results.Add(new CaMgdTermCaption(s, catalog.GetDisplayCaption(s, null, null)));
            }
            return results;
        }

        public List<string> GetPartTypes(string industryType, bool contentConsumable)
        {
            // Copied so that removals leave the catalog's list untouched. For example, with
            // configuration Pipe:{Valve} and catalog part types Valve and Tee, true yields [Tee]
            // and false yields [Valve].
            List<string> partTypes = new List<string>(GetPartTypes(industryType));
            if (contentConsumable)
            { 
                //hide part types with database configuration in AutoCAD Electrical mode
                if (dbConfiguration.ContainsKey(industryType))
                {
                    int count = partTypes.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (!dbConfiguration[industryType].ContainsKey(partTypes[i]))
                            continue;

                        partTypes.RemoveAt(i);
                        count = partTypes.Count;
                        i--;
                    }
                }
            }
            else
            {//hide part types without database configuration in AutoCAD Mech and AutoCAD Electronics Product Design modes
                if (dbConfiguration.ContainsKey(industryType))
                {
                    int count = partTypes.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (!dbConfiguration[industryType].ContainsKey(partTypes[i]))
                        {
                            partTypes.RemoveAt(i);
                            count = partTypes.Count;
                            i--;
                        }
                    }
                }
                else
                {// other part types than above cases are hidden in AutoCAD Mech and AutoCAD Electronics Product Design modes 
                    // An industry with no configuration shows no part types at all in this mode.
                    partTypes = new List<string>();
                }
            }
            return partTypes;
        }

        public List<CaMgdTermCaption> GetPartTypeTerms(string industryType, bool contentConsumable)
        {
            List<string> partTypes = GetPartTypes(industryType, contentConsumable);
            List<CaMgdTermCaption> results = new List<CaMgdTermCaption>();
            foreach (string s in partTypes)
            {
                // The caption is looked up by industry and part type, with the middle argument
                // left null.
                results.Add(new CaMgdTermCaption(s, catalog.GetDisplayCaption(industryType, null, s)));
            }
            return results;
        }
        
        /// <summary>
        /// Returns the configured connection point count, or -1 as a sentinel when the industry or
        /// the part type is not configured.
        /// </summary>
        public int GetStardardPortCount(string industry, string partType)
        {
            if (dbConfiguration.ContainsKey(industry))
            {
                if( dbConfiguration[industry].ContainsKey(partType)) return dbConfiguration[industry][partType];
            }
            
            return -1;
        }
        public string GetDefaultPartType(string industry, string partType)
        {
            string key = industry + "*" + partType;
            // Falls back to the literal "unknown" when no mapping exists for the pair.
            return defaultPartTypes.ContainsKey(key) ? defaultPartTypes[key] : "unknown";
        }

        public List<string> GetPartFamilyNames(string industry, string partType)
        {
            return catalog.GetPartFamilyNames(industry, partType);
        }

        public CaMgdPartSet GetParts(string industry, string partType)
        {
            return catalog.GetParts(industry, partType);
        }

        public CaMgdPartSet GetPartsByPartFamilyName(string industry, string partType,
            string partFamilyName)
        {
            // An exact-include filter on the part family name column returns only parts whose
            // family name equals the argument.
            CaMgdIFilter filter = CaMgdFilterFactory.CreateFilter(CaMgdFilterType.ExactIncludeFilter,
                ConstStringDefinition.PARTFAMILYNAME_COL, new CaMgdContentValue(partFamilyName));
            CaMgdFilters filters = new CaMgdFilters();
            filters.AddFilter(filter);
            return catalog.GetParts(industry, partType, filters);
        }

        public Dictionary<int, string> GetReferenceValues(CaMgdPartAttributeDefinition mgdAttrDef)
        {
            return catalog.GetEnums(mgdAttrDef);
        }

        public CaMgdPart CreateNewPart(string industryType, string partType, int connectionPointCount)
        {
            return catalog.CreateNewPart(industryType, partType, connectionPointCount);
        }

        public string CatalogFilePath
        {
            get
            {
                return catalog.CatalogFilePath;
            }
        }

        public string CatalogId
        {
            get
            {
                return catalog.CatalogId;
            }
        }

        public CaMgdUnitSystem UnitSystem
        {
            get
            {
                return catalog.UnitSystem;
            }
        }

        /// <summary>
        /// Return the Catalog's version as a string
        /// </summary>

        public string Version
        {
            get
            {
                return catalog.Version;
            }
        }

        /// <summary>
        /// Retrieves reference table information from the database
        /// </summary>

        public Dictionary<string, string> GetReferenceTableInfo()
        {
            return catalog.GetReferenceTableInfo();
        }

        public CaMgdReferenceDataSet GetReferenceTableData(string tableName)
        {
            return catalog.GetReferenceTableData(tableName);
        }

        public bool IsReferenced(string tableName, int ID)
        {
            return catalog.IsReferenced(tableName, new CaMgdContentValue(ID));
        }

        public void SaveReferenceData(List<CaMgdReferenceDataSet> updatedDataSet, List<CaMgdReferenceDataSet> insertedDataSet, List<CaMgdReferenceDataSet> removedDataSet)
        {
            // Every write below shares the one named change. A failed call throws, so no further
            // writes run and the catch rolls back everything already applied.
            catalog.StartNewChange("ReferenceTransaction");
            try
            {
                // Writes run in a fixed order: updates first, then inserts, then deletes. A null
                // list is skipped.
                if (updatedDataSet != null)
                {
                    foreach (CaMgdReferenceDataSet dataset in updatedDataSet)
                    {
                        if (!catalog.UpdateReferenceTable(dataset))
                        {
                            throw new System.Exception(Resources.MsgSaveReferenceDataFailed);
                        }
                    }
                }
                if (insertedDataSet != null)
                {
                    foreach (CaMgdReferenceDataSet dataset in insertedDataSet)
                    {
                        if (!catalog.InsertReferenceTable(dataset))
                        {
                            throw new System.Exception(Resources.MsgSaveReferenceDataFailed);
                        }
                    }
                }
                if (removedDataSet != null)
                {
                    foreach (CaMgdReferenceDataSet dataset in removedDataSet)
                    {
                        foreach (var row in dataset.ReferenceData)
                        {
                            // The first value of each row serves as the key of the row to delete.
                            if (!catalog.DeleteReferenceTable( dataset.TableName, row[0]))
                            {
                                throw new System.Exception(Resources.MsgSaveReferenceDataFailed);
                            }
                        }
                    }
                }
                catalog.CommitChanges("ReferenceTransaction");
            }
            catch (System.Exception)
            {
                // Exceptions thrown by the catalog calls also reach this point. After rolling
                // back, the original exception is rethrown to the caller.
                catalog.RollbackChanges("ReferenceTransaction");
                throw;
            }
        }

        public string GetUnitString(int unit)
        {
            return catalog.GetUnitString(unit);
        }
    }
}
