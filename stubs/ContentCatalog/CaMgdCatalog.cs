// Stand-in for the native content catalog API: an open catalog file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CaMgdContentData;

/// <summary>
/// Keeps a catalog in a CatalogStore queried with SQL. Settings live in CatalogInfo, and industry
/// and part-type terms live in Terms, where an industry's row has an empty PartType. Column
/// definitions live in AttributeDefinitions, and each part value is one PartValues row per column,
/// with Point -1 for the part itself and 0 upward for its connection points. Definitions are cached
/// by scope, owner and part type, and the whole cache is cleared whenever a definition is added.
/// InsertPart, UpdatePart and DeletePart key on PartSize. StartNewChange, CommitChanges and
/// RollbackChanges do not use the change name; each only calls the store's Begin, Commit or
/// Rollback.
/// </summary>
public class CaMgdCatalog : IDisposable
{
    private readonly CatalogStore store;
    private readonly Dictionary<string, CaMgdPartAttributeDefinitionCollection> definitions = new Dictionary<string, CaMgdPartAttributeDefinitionCollection>();

    public CaMgdCatalog(string catalogFilePath, bool readOnly)
    {
        CatalogFilePath = catalogFilePath;
        IsReadOnly = readOnly;
        store = new CatalogStore(catalogFilePath, readOnly);
    }

    public string CatalogFilePath { get; private set; }

    public bool IsReadOnly { get; private set; }

    public string CatalogId
    {
        get { return Info("CatalogId"); }
    }

    public string Version
    {
        get { return Info("Version"); }
    }

    public CaMgdUnitSystem UnitSystem
    {
        get
        {
            CaMgdUnitSystem unit;
            return Enum.TryParse(Info("UnitSystem"), true, out unit) ? unit : CaMgdUnitSystem.kUnitLess;
        }
    }

    private string Info(string key)
    {
        return store.Scalar("SELECT Value FROM CatalogInfo WHERE Key = $k", "$k", key) as string;
    }

    /// <summary>
    /// Writes a catalog setting (identity, version, unit system).
    /// </summary>
    public void SetInfo(string key, string value)
    {
        store.Execute("INSERT OR REPLACE INTO CatalogInfo(Key, Value) VALUES ($k, $v)", "$k", key, "$v", value);
    }

    #region Terms

    public List<string> IndustryTypes
    {
        get { return store.Query("SELECT Industry FROM Terms WHERE PartType = '' ORDER BY Industry").Select(r => (string)r[0]).ToList(); }
    }

    public List<CaMgdTermCaption> IndustryTypeTerms
    {
        get { return IndustryTypes.Select(i => new CaMgdTermCaption(i, GetDisplayCaption(i, null, null))).ToList(); }
    }

    /// <summary>
    /// The part types of an industry; the catalog keeps no domains, so domain does not narrow it.
    /// </summary>
    public List<string> GetPartTypes(string industry, string domain)
    {
        return store.Query("SELECT PartType FROM Terms WHERE Industry = $i AND PartType <> '' ORDER BY PartType", "$i", industry)
            .Select(r => (string)r[0]).ToList();
    }

    public List<CaMgdTermCaption> GetPartTypeTerms(string industry, string domain)
    {
        return GetPartTypes(industry, domain).Select(p => new CaMgdTermCaption(p, GetDisplayCaption(industry, domain, p))).ToList();
    }

    /// <summary>
    /// The caption of an industry (partType null) or of a part type; a term without one shows its name.
    /// </summary>
    public string GetDisplayCaption(string industry, string domain, string partType)
    {
        string caption = store.Scalar("SELECT Caption FROM Terms WHERE Industry = $i AND PartType = $p", "$i", industry, "$p", partType ?? "") as string;
        return string.IsNullOrEmpty(caption) ? (partType ?? industry) : caption;
    }

    /// <summary>
    /// Adds an industry (partType null) or part type term.
    /// </summary>
    public void AddTerm(string industry, string partType, string caption)
    {
        store.Execute("INSERT OR REPLACE INTO Terms(Industry, PartType, Caption) VALUES ($i, $p, $c)", "$i", industry, "$p", partType ?? "", "$c", caption);
    }

    #endregion

    #region Definitions

    public CaMgdPartAttributeDefinitionCollection GetEngineeringDefinition(string industry, string partType)
    {
        return Definition(CatalogStore.PartScope, industry, partType);
    }

    public CaMgdPartAttributeDefinitionCollection GetConnectionPointDefinition(string industry)
    {
        return Definition(CatalogStore.ConnectionPointScope, industry, "");
    }

    private CaMgdPartAttributeDefinitionCollection ReferenceDefinition(string tableName)
    {
        return Definition(CatalogStore.ReferenceScope, tableName, "");
    }

    private CaMgdPartAttributeDefinitionCollection Definition(string scope, string owner, string partType)
    {
        string key = scope + "\t" + owner + "\t" + partType;
        CaMgdPartAttributeDefinitionCollection collection;
        if (definitions.TryGetValue(key, out collection))
            return collection;

        collection = new CaMgdPartAttributeDefinitionCollection();
        foreach (object[] r in store.Query(
            "SELECT ColumnName, DisplayName, Description, AttributeType, IsRequired, IsReadOnly, ReferencedTable, UnitType, Unit, DefaultValue " +
            "FROM AttributeDefinitions WHERE Scope = $s AND Owner = $o AND PartType = $p ORDER BY Ordinal",
            "$s", scope, "$o", owner, "$p", partType ?? ""))
        {
            var type = (CaMgdContentAttributeType)Convert.ToInt32(r[3]);
            collection.Add(new CaMgdPartAttributeDefinition
            {
                TableName = scope == CatalogStore.ReferenceScope ? owner : owner + "_" + (string.IsNullOrEmpty(partType) ? scope : partType),
                ColumnName = (string)r[0],
                DisplayName = (string)r[1] ?? (string)r[0],
                Description = (string)r[2],
                AttributeType = type,
                IsRequired = Convert.ToInt64(r[4]) != 0,
                IsReadOnly = Convert.ToInt64(r[5]) != 0,
                ForeignKeyInfo = string.IsNullOrEmpty((string)r[6]) ? null : new CaMgdForeignKeyInfo((string)r[6]),
                UnitType = (CaMgdMeasuringUnitType)Convert.ToInt32(r[7]),
                Unit = Convert.ToInt32(r[8]),
                DefaultValue = CaMgdContentValue.FromStored(r[9], type),
            });
        }
        definitions[key] = collection;
        return collection;
    }

    /// <summary>
    /// Adds a column to the part (scope "Part"), connection point ("ConnectionPoint", partType
    /// empty) or reference table ("Reference", owner = table name) definitions.
    /// </summary>
    public void AddAttributeDefinition(string scope, string owner, string partType, CaMgdPartAttributeDefinition definition)
    {
        long ordinal = (long)store.Scalar("SELECT COUNT(*) FROM AttributeDefinitions WHERE Scope = $s AND Owner = $o AND PartType = $p",
            "$s", scope, "$o", owner, "$p", partType ?? "");
        store.Execute("INSERT INTO AttributeDefinitions(Scope, Owner, PartType, Ordinal, ColumnName, DisplayName, Description, AttributeType, IsRequired, IsReadOnly, ReferencedTable, UnitType, Unit, DefaultValue) " +
            "VALUES ($s, $o, $p, $n, $c, $d, $desc, $t, $req, $ro, $ref, $ut, $u, $def)",
            "$s", scope, "$o", owner, "$p", partType ?? "", "$n", ordinal, "$c", definition.ColumnName, "$d", definition.DisplayName,
            "$desc", definition.Description, "$t", (int)definition.AttributeType, "$req", definition.IsRequired ? 1 : 0, "$ro", definition.IsReadOnly ? 1 : 0,
            "$ref", definition.ForeignKeyInfo == null ? null : definition.ForeignKeyInfo.ReferencedTable, "$ut", (int)definition.UnitType, "$u", definition.Unit,
            "$def", definition.DefaultValue == null ? null : definition.DefaultValue.ToStored(definition.AttributeType));
        definitions.Clear();
        if (scope == CatalogStore.ReferenceScope)
            store.Execute("INSERT OR IGNORE INTO ReferenceTables(TableName, Caption) VALUES ($t, $t)", "$t", owner);
    }

    /// <summary>
    /// The name of a measuring unit as shown beside a column caption.
    /// </summary>
    public string GetUnitString(int unit)
    {
        switch ((CaMgdMeasuringUnit)unit)
        {
            case CaMgdMeasuringUnit.kCaMgdLengthMillimeter: return "mm";
            case CaMgdMeasuringUnit.kCaMgdLengthCentimeter: return "cm";
            case CaMgdMeasuringUnit.kCaMgdLengthMeter: return "m";
            case CaMgdMeasuringUnit.kCaMgdLengthInch: return "in";
            case CaMgdMeasuringUnit.kCaMgdLengthFoot: return "ft";
            case CaMgdMeasuringUnit.kCaMgdAngleDeg: return "deg";
            case CaMgdMeasuringUnit.kCaMgdAngleRad: return "rad";
            case CaMgdMeasuringUnit.kCaMgdAngleGrad: return "grad";
            case CaMgdMeasuringUnit.kCaMgdAngleEgrad: return "egrad";
            case CaMgdMeasuringUnit.kCaMgdAngleCgrd: return "cgrd";
            case CaMgdMeasuringUnit.kCaMgdAngleRev: return "rev";
            case CaMgdMeasuringUnit.kCaMgdTempCelsius: return "°C";
            case CaMgdMeasuringUnit.kCaMgdTempFahrenheit: return "°F";
            default: return string.Empty;
        }
    }

    #endregion

    #region Parts

    /// <summary>
    /// The folder beside the catalog file that holds its part images and drawings.
    /// </summary>
    public string ContentFolder
    {
        get { return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(CatalogFilePath)), Path.GetFileNameWithoutExtension(CatalogFilePath)); }
    }

    public string GetImageFilePath(CaMgdPart part)
    {
        return Path.Combine(ContentFolder, "img", part.PartFamilyId + ".PNG");
    }

    public List<string> GetPartFamilyNames(string industry, string partType)
    {
        return GetParts(industry, partType).Parts.Select(p => p.PartFamilyName).Where(n => n != null).Distinct().OrderBy(n => n, StringComparer.Ordinal).ToList();
    }

    public CaMgdPartSet GetParts(string industry, string partType)
    {
        return GetParts(industry, partType, null);
    }

    /// <summary>
    /// Reads the parts of a part type from the file, keeping those every filter passes.
    /// </summary>
    public CaMgdPartSet GetParts(string industry, string partType, CaMgdFilters filters)
    {
        CaMgdPartAttributeDefinitionCollection partDef = GetEngineeringDefinition(industry, partType);
        CaMgdPartAttributeDefinitionCollection pointDef = GetConnectionPointDefinition(industry);
        var set = new CaMgdPartSet();
        foreach (object[] p in store.Query("SELECT PId FROM Parts WHERE Industry = $i AND PartType = $p ORDER BY rowid", "$i", industry, "$p", partType))
        {
            var part = new CaMgdPart(industry, partType);
            foreach (object[] v in store.Query("SELECT Point, ColumnName, Value FROM PartValues WHERE PId = $id ORDER BY Point", "$id", p[0]))
            {
                int point = Convert.ToInt32(v[0]);
                string column = (string)v[1];
                CaMgdPartAttributeDefinition def = point < 0 ? partDef.Find(column) : pointDef.Find(column);
                CaMgdContentValue value = CaMgdContentValue.FromStored(v[2], def == null ? CaMgdContentAttributeType.String : def.AttributeType);
                if (point < 0)
                {
                    part[column] = value;
                }
                else
                {
                    while (part.ConnectionPoints.Count <= point)
                        part.ConnectionPoints.Add(new CaMgdConnectionPoint());
                    part.ConnectionPoints[point][column] = value;
                }
            }
            part[CaMgdSchemaConstants.PId] = new CaMgdContentValue((string)p[0]);
            if (filters == null || filters.Matches(part))
                set.Add(part);
        }
        return set;
    }

    /// <summary>
    /// A new part of the part type with every column at its default value and the given number of
    /// connection points; it is written only by InsertPart.
    /// </summary>
    public CaMgdPart CreateNewPart(string industry, string partType, int connectionPointCount)
    {
        CaMgdPartAttributeDefinitionCollection partDef = GetEngineeringDefinition(industry, partType);
        if (partDef.Size == 0)
            return null;
        var part = new CaMgdPart(industry, partType);
        FillDefaults(part, partDef);
        CaMgdPartAttributeDefinitionCollection pointDef = GetConnectionPointDefinition(industry);
        for (int i = 0; i < connectionPointCount; i++)
        {
            var point = new CaMgdConnectionPoint();
            FillDefaults(point, pointDef);
            part.ConnectionPoints.Add(point);
        }
        return part;
    }

    private static void FillDefaults(CaMgdValueRow row, CaMgdPartAttributeDefinitionCollection definition)
    {
        for (int i = 0; i < definition.Size; i++)
        {
            CaMgdContentValue def = definition[i].DefaultValue;
            row[definition[i].ColumnName] = CaMgdContentValue.FromStored(def == null ? null : def.Value, definition[i].AttributeType);
        }
    }

    /// <summary>
    /// Writes a new part and copies its image and drawing from the editor's temp folder into the
    /// catalog's content folder. False when the part ID is empty or already used.
    /// </summary>
    public bool InsertPart(ref CaMgdPart part, string tempPath)
    {
        string pid = part.PartSize;
        if (string.IsNullOrEmpty(pid) || store.Scalar("SELECT 1 FROM Parts WHERE PId = $id", "$id", pid) != null)
            return false;
        store.Execute("INSERT INTO Parts(PId, Industry, PartType) VALUES ($id, $i, $p)", "$id", pid, "$i", part.Industry, "$p", part.PartType);
        WriteValues(part);
        CopyContent(tempPath, "img", part.PartFamilyId + ".PNG");
        CopyContent(tempPath, "dwg", part.PartFamilyId + ".DWG");
        return true;
    }

    private void CopyContent(string tempPath, string folder, string fileName)
    {
        if (string.IsNullOrEmpty(tempPath))
            return;
        string source = Path.Combine(tempPath, folder, fileName);
        if (!File.Exists(source))
            source = tempPath + "\\" + folder + "\\" + fileName;
        if (!File.Exists(source))
            return;
        string target = Path.Combine(ContentFolder, folder);
        Directory.CreateDirectory(target);
        File.Copy(source, Path.Combine(target, fileName), true);
    }

    /// <summary>
    /// Rewrites the values of a stored part; false when the catalog has no part with its ID.
    /// </summary>
    public bool UpdatePart(CaMgdPart part)
    {
        string pid = part.PartSize;
        if (store.Scalar("SELECT 1 FROM Parts WHERE PId = $id", "$id", pid) == null)
            return false;
        store.Execute("DELETE FROM PartValues WHERE PId = $id", "$id", pid);
        WriteValues(part);
        return true;
    }

    private void WriteValues(CaMgdPart part)
    {
        string pid = part.PartSize;
        CaMgdPartAttributeDefinitionCollection partDef = GetEngineeringDefinition(part.Industry, part.PartType);
        CaMgdPartAttributeDefinitionCollection pointDef = GetConnectionPointDefinition(part.Industry);
        WriteRow(pid, -1, part, partDef);
        for (int i = 0; i < part.ConnectionPoints.Count; i++)
            WriteRow(pid, i, part.ConnectionPoints[i], pointDef);
    }

    private void WriteRow(string pid, int point, CaMgdValueRow row, CaMgdPartAttributeDefinitionCollection definition)
    {
        foreach (string column in row.ColumnNames.ToList())
        {
            if (point < 0 && string.Equals(column, CaMgdSchemaConstants.PId, StringComparison.OrdinalIgnoreCase))
                continue;
            CaMgdPartAttributeDefinition def = definition.Find(column);
            object stored = row[column].ToStored(def == null ? CaMgdContentAttributeType.String : def.AttributeType);
            store.Execute("INSERT OR REPLACE INTO PartValues(PId, Point, ColumnName, Value) VALUES ($id, $pt, $c, $v)",
                "$id", pid, "$pt", point, "$c", column, "$v", stored);
        }
    }

    /// <summary>
    /// Deletes the parts of a part type that every filter passes; true also when none matched.
    /// </summary>
    public bool DeletePart(string industry, string partType, CaMgdFilters filters)
    {
        foreach (CaMgdPart part in GetParts(industry, partType, filters).Parts)
        {
            store.Execute("DELETE FROM PartValues WHERE PId = $id", "$id", part.PartSize);
            store.Execute("DELETE FROM Parts WHERE PId = $id", "$id", part.PartSize);
        }
        return true;
    }

    #endregion

    #region Reference tables

    /// <summary>
    /// Table name to caption of every reference table.
    /// </summary>
    public Dictionary<string, string> GetReferenceTableInfo()
    {
        return store.Query("SELECT TableName, Caption FROM ReferenceTables ORDER BY TableName")
            .ToDictionary(r => (string)r[0], r => (string)r[1] ?? (string)r[0]);
    }

    public CaMgdReferenceDataSet GetReferenceTableData(string tableName)
    {
        CaMgdPartAttributeDefinitionCollection definition = ReferenceDefinition(tableName);
        var data = new CaMgdReferenceDataSet(definition);
        foreach (object[] r in store.Query("SELECT DISTINCT RowId FROM ReferenceValues WHERE TableName = $t ORDER BY RowId", "$t", tableName))
        {
            var row = new List<CaMgdContentValue>();
            for (int i = 0; i < definition.Size; i++)
            {
                object stored = i == 0 ? r[0] : store.Scalar("SELECT Value FROM ReferenceValues WHERE TableName = $t AND RowId = $r AND ColumnName = $c",
                    "$t", tableName, "$r", r[0], "$c", definition[i].ColumnName);
                row.Add(CaMgdContentValue.FromStored(stored, definition[i].AttributeType));
            }
            data.AddReferenceData(row);
        }
        return data;
    }

    /// <summary>
    /// ID to text (the row's second column) of the table a reference column points into.
    /// </summary>
    public Dictionary<int, string> GetEnums(CaMgdPartAttributeDefinition definition)
    {
        var result = new Dictionary<int, string>();
        if (definition == null || definition.ForeignKeyInfo == null)
            return result;
        CaMgdReferenceDataSet data = GetReferenceTableData(definition.ForeignKeyInfo.ReferencedTable);
        foreach (List<CaMgdContentValue> row in data.ReferenceData)
            result[row[0].AsInt()] = row.Count > 1 ? Convert.ToString(row[1].Value, CultureInfo.CurrentCulture) : row[0].AsString();
        return result;
    }

    /// <summary>
    /// True when a part or connection point column pointing into the table holds the ID.
    /// </summary>
    public bool IsReferenced(string tableName, CaMgdContentValue id)
    {
        object key = id.ToStored(CaMgdContentAttributeType.Integer);
        return store.Scalar(
            "SELECT 1 FROM PartValues v JOIN Parts p ON p.PId = v.PId JOIN AttributeDefinitions d ON d.Owner = p.Industry AND d.ColumnName = v.ColumnName " +
            "AND ((v.Point < 0 AND d.Scope = 'Part' AND d.PartType = p.PartType) OR (v.Point >= 0 AND d.Scope = 'ConnectionPoint')) " +
            "WHERE d.ReferencedTable = $t AND v.Value = $id LIMIT 1", "$t", tableName, "$id", key) != null;
    }

    public bool UpdateReferenceTable(CaMgdReferenceDataSet data)
    {
        foreach (List<CaMgdContentValue> row in data.ReferenceData)
        {
            long id = row[0].AsInt64();
            if (store.Scalar("SELECT 1 FROM ReferenceValues WHERE TableName = $t AND RowId = $r", "$t", data.TableName, "$r", id) == null)
                return false;
            WriteReferenceRow(data, id, row);
        }
        return true;
    }

    /// <summary>
    /// Adds rows; a row whose ID is missing or negative gets the next free ID.
    /// </summary>
    public bool InsertReferenceTable(CaMgdReferenceDataSet data)
    {
        foreach (List<CaMgdContentValue> row in data.ReferenceData)
        {
            long id = row[0] == null || row[0].IsNull() ? -1 : row[0].AsInt64();
            if (id < 0)
                id = (long)store.Scalar("SELECT IFNULL(MAX(RowId), 0) + 1 FROM ReferenceValues WHERE TableName = $t", "$t", data.TableName);
            else if (store.Scalar("SELECT 1 FROM ReferenceValues WHERE TableName = $t AND RowId = $r", "$t", data.TableName, "$r", id) != null)
                return false;
            WriteReferenceRow(data, id, row);
        }
        return true;
    }

    private void WriteReferenceRow(CaMgdReferenceDataSet data, long id, List<CaMgdContentValue> row)
    {
        store.Execute("INSERT OR REPLACE INTO ReferenceValues(TableName, RowId, ColumnName, Value) VALUES ($t, $r, $c, $r)",
            "$t", data.TableName, "$r", id, "$c", data.Definition[0].ColumnName);
        for (int i = 1; i < data.Definition.Size && i < row.Count; i++)
        {
            CaMgdContentValue cell = row[i] ?? new CaMgdContentValue();
            store.Execute("INSERT OR REPLACE INTO ReferenceValues(TableName, RowId, ColumnName, Value) VALUES ($t, $r, $c, $v)",
                "$t", data.TableName, "$r", id, "$c", data.Definition[i].ColumnName, "$v", cell.ToStored(data.Definition[i].AttributeType));
        }
    }

    public bool DeleteReferenceTable(string tableName, CaMgdContentValue id)
    {
        return store.Execute("DELETE FROM ReferenceValues WHERE TableName = $t AND RowId = $r", "$t", tableName, "$r", id.AsInt64()) > 0;
    }

    #endregion

    #region Changes

    /// <summary>
    /// Starts a change; edits until CommitChanges or RollbackChanges are written together or not at all.
    /// </summary>
    public void StartNewChange(string name)
    {
        store.Begin();
    }

    public void CommitChanges(string name)
    {
        store.Commit();
    }

    public void RollbackChanges(string name)
    {
        store.Rollback();
    }

    #endregion

    public void Dispose()
    {
        store.Dispose();
    }
}
