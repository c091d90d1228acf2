/*
 * Binary serialization surrogate for DataTable that writes and reads a keyed set of entries: table
 * settings, one block of entries per column, and, in full mode, column expressions, constraints
 * and row data. GetObjectData and SetObjectData each derive full mode from the streaming context,
 * where null means full, so both sides must use the same setting. The static helpers take a table
 * index for the 'DataTable_{index}' key prefix and a flag that resolves foreign-key tables through
 * the owning DataSet. Row data is stored column by column in typed arrays, with separate null bits
 * and three state bits per row.
 */
using System;
using System.Text;
using System.Data;
using System.Globalization;
using System.Collections;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

//
// DataTableSerializationSurrogate
//
namespace TalraZo.System.Runtime.Serialization.Surrogates.Binary
{
    public class DataTableSerializationSurrogate : ISerializationSurrogate
    {
        #region Static fields
        /// <summary>
        /// Only Binary makes GetObjectData write anything beyond the version and format entries,
        /// and SetObjectData restores nothing for any other format.
        /// </summary>
        private static SerializationFormat remotingFormat = SerializationFormat.Binary;
        #endregion

        #region Constructor
        public DataTableSerializationSurrogate()
        {
            DataSetSerializationSurrogate.Initialize();
        }
        #endregion

        #region ISerializationSurrogate interface implementation
        void ISerializationSurrogate.GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            DataTable dt = (DataTable)obj;

            // Any non-null context object goes through Convert.ToBoolean, so a value that cannot
            // convert throws here. False skips expressions, constraints and rows, which leaves
            // only the schema.
            bool fullSerialization = (context.Context != null) ? Convert.ToBoolean(context.Context, CultureInfo.InvariantCulture) : true;

            // SetObjectData restores the table only when this version's Major is 2 or more.
            info.AddValue("DataTable.RemotingVersion", new Version(2, 0));
            info.AddValue("DataTable.RemotingFormat", remotingFormat);
            if (remotingFormat == SerializationFormat.Binary)
            {
                info.AddValue("DataTable.TableName", dt.TableName);
                info.AddValue("DataTable.Namespace", dt.Namespace);
                info.AddValue("DataTable.Prefix", dt.Prefix);
                info.AddValue("DataTable.CaseSensitive", dt.CaseSensitive);
                // This entry and the fixed NestedInDataSet, TypeName, RepeatableElement,
                // XmlDataType, SimpleType and AutoIncrementCurrent entries are written as
                // constants, and SetObjectData reads none of them back.
                info.AddValue("DataTable.caseSensitiveAmbient", true);
                info.AddValue("DataTable.LocaleLCID", dt.Locale.LCID);
                info.AddValue("DataTable.MinimumCapacity", dt.MinimumCapacity);
                info.AddValue("DataTable.NestedInDataSet", true);
                info.AddValue("DataTable.TypeName", String.Empty);
                info.AddValue("DataTable.RepeatableElement", false);
                info.AddValue("DataTable.ExtendedProperties", dt.ExtendedProperties);
                info.AddValue("DataTable.Columns.Count", dt.Columns.Count);
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    DataColumn dc = dt.Columns[i];
                    // The per-column key prefix comes from the column ordinal; for example, column
                    // 2 gives keys such as 'DataTable.DataColumn_2.ColumnName'. SetObjectData
                    // rebuilds the columns in the same index order.
                    string format = "DataTable.DataColumn_" + i;

                    info.AddValue(format + ".ColumnName", dc.ColumnName);
                    info.AddValue(format + ".Namespace", dc.Namespace);
                    info.AddValue(format + ".Prefix", dc.Prefix);
                    info.AddValue(format + ".ColumnMapping", dc.ColumnMapping);
                    info.AddValue(format + ".AllowDBNull", dc.AllowDBNull);
                    info.AddValue(format + ".AutoIncrement", dc.AutoIncrement);
                    info.AddValue(format + ".AutoIncrementStep", dc.AutoIncrementStep);
                    info.AddValue(format + ".AutoIncrementSeed", dc.AutoIncrementSeed);
                    info.AddValue(format + ".Caption", dc.Caption);
                    info.AddValue(format + ".DefaultValue", dc.DefaultValue);
                    info.AddValue(format + ".ReadOnly", dc.ReadOnly);
                    info.AddValue(format + ".MaxLength", dc.MaxLength);
                    info.AddValue(format + ".DataType", dc.DataType);
                    info.AddValue(format + ".XmlDataType", null);
                    info.AddValue(format + ".SimpleType", null);
                    info.AddValue(format + ".DateTimeMode", dc.DateTimeMode);
                    info.AddValue(format + ".AutoIncrementCurrent", 0);

                    // The expression entry exists only in full mode, and SetObjectData reads it
                    // only in full mode. If the two sides disagree on the context, GetString fails
                    // on a missing key.
                    if (fullSerialization)
                    {
                        info.AddValue(format + ".Expression", dc.Expression);
                    }
                    info.AddValue(format + ".ExtendedProperties", dc.ExtendedProperties);
                }

                if (fullSerialization)
                {
                    // Index 0 with no table names puts the data under 'DataTable_0.' keys and
                    // keeps only foreign keys whose parent and child are both this table.
                    SerializeConstraints(dt, info, 0, false);
                    SerializeTableData(dt, info, 0);
                }
            }
        }

        /// <summary>
        /// Fills the DataTable instance passed in and returns that same object. With a non-Binary
        /// format or a version below 2, the object comes back unchanged.
        /// </summary>
        object ISerializationSurrogate.SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            DataTable dt = (DataTable)obj;
            bool fullSerialization = (context.Context != null) ? Convert.ToBoolean(context.Context, CultureInfo.InvariantCulture) : true;

            // The format is read as object and unboxed to SerializationFormat, matching the enum
            // value stored by GetObjectData.
            if ((SerializationFormat)info.GetValue("DataTable.RemotingFormat", typeof(object)) == SerializationFormat.Binary)
            {
                Version vers = (Version)info.GetValue("DataTable.RemotingVersion", typeof(Version));
                if (vers.Major >= 2)
                {
                    dt.TableName = info.GetString("DataTable.TableName");
                    dt.Namespace = info.GetString("DataTable.Namespace");
                    dt.Prefix = info.GetString("DataTable.Prefix");
                    dt.CaseSensitive = info.GetBoolean("DataTable.CaseSensitive");
                    dt.Locale = new CultureInfo(info.GetInt32("DataTable.LocaleLCID"));
                    dt.MinimumCapacity = info.GetInt32("DataTable.MinimumCapacity");
                    PropertyCollection properties = (PropertyCollection)info.GetValue("DataTable.ExtendedProperties", typeof(PropertyCollection));
                    if ((properties != null) && (properties.Count > 0))
                    {
                        DataSetSerializationSurrogate.CopyProperties(dt.ExtendedProperties, properties);
                    }

                    int columnCount = info.GetInt32("DataTable.Columns.Count");
                    // Expressions are held back and assigned only after every column is in the
                    // table, so an expression can refer to a column with a higher ordinal.
                    string[] expressions = new string[columnCount];
                    for (int i = 0; i < columnCount; i++)
                    {
                        string format = "DataTable.DataColumn_" + i;
                        DataColumn dc = new DataColumn();

                        dc.ColumnName = info.GetString(format + ".ColumnName");
                        dc.Namespace = info.GetString(format + ".Namespace");
                        dc.Prefix = info.GetString(format + ".Prefix");
                        dc.ColumnMapping = (MappingType)info.GetValue(format + ".ColumnMapping", typeof(MappingType));
                        dc.AllowDBNull = info.GetBoolean(format + ".AllowDBNull");
                        dc.AutoIncrement = info.GetBoolean(format + ".AutoIncrement");
                        dc.AutoIncrementStep = info.GetInt64(format + ".AutoIncrementStep");
                        dc.AutoIncrementSeed = info.GetInt64(format + ".AutoIncrementSeed");
                        dc.Caption = info.GetString(format + ".Caption");
                        dc.DefaultValue = info.GetValue(format + ".DefaultValue", typeof(object));
                        dc.ReadOnly = info.GetBoolean(format + ".ReadOnly");
                        dc.MaxLength = info.GetInt32(format + ".MaxLength");
                        dc.DataType = (Type)info.GetValue(format + ".DataType", typeof(Type));
                        dc.DateTimeMode = (DataSetDateTime)info.GetValue(format + ".DateTimeMode", typeof(DataSetDateTime));

                        properties = (PropertyCollection)info.GetValue(format + ".ExtendedProperties", typeof(PropertyCollection));
                        if ((properties != null) && (properties.Count > 0))
                        {
                            DataSetSerializationSurrogate.CopyProperties(dc.ExtendedProperties, properties);
                        }

                        // Columns are added in serialized order, so their ordinals match the ones
                        // used in the constraint and record entries.
                        dt.Columns.Add(dc);
                        if (fullSerialization)
                        {
                            expressions[i] = info.GetString(format + ".Expression");
                        }
                    }

                    if (fullSerialization)
                    {
                        for (int j = 0; j < columnCount; j++)
                        {
                            dt.Columns[j].Expression = expressions[j];
                        }
                        // Constraints are added before the rows. The rows are loaded between
                        // BeginLoadData and EndLoadData, so they are checked against these
                        // constraints when loading ends.
                        DeserializeConstraints(dt, info, 0, false);
                        DeserializeTableData(dt, info, 0);
                    }
                }
            }
            return obj;
        }
        #endregion
        #region Support methods
        /// <summary>
        /// Decodes the three bits at index, index+1 and index+2 that SerializeTableData wrote: 001
        /// is Detached, 000 Unchanged, 010 Added and 110 Deleted. Any other pattern, including the
        /// 100 written for Modified rows, gives Modified. For row 2 the caller passes index 6, so
        /// bits 6 to 8 are read.
        /// </summary>
        internal static DataRowState ConvertToRowState(BitArray arr, int index)
        {
            DataRowState result;

            if (!arr[index] && !arr[index + 1] && arr[index + 2])
            {
                result = DataRowState.Detached;
            }
            else if (!arr[index] && !arr[index + 1] && !arr[index + 2])
            {
                result = DataRowState.Unchanged;
            }
            else if (!arr[index] && arr[index + 1] && !arr[index + 2])
            {
                result = DataRowState.Added;
            }
            else if (arr[index] && arr[index + 1] && !arr[index + 2])
            {
                result = DataRowState.Deleted;
            }
            else
            {
                result = DataRowState.Modified;
            }
            return result;
        }

        /// <summary>
        /// Sets each existing column's expression from the key
        /// 'DataTable_{index}.DataColumn_{i}.Expression', the layout SerializeExpressionColumns
        /// writes. A missing key makes GetString throw.
        /// </summary>
        internal static void DeserializeExpressionColumns(DataTable dt, SerializationInfo info, int index)
        {
            CultureInfo invariant = CultureInfo.InvariantCulture;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataColumn dataColumn = dt.Columns[i];
                dataColumn.Expression = info.GetString(string.Format(invariant, "DataTable_{0}.DataColumn_{1}.Expression", new object[] { index, i }));
            }
        }

        /// <summary>
        /// Rebuilds the rows from the per-column arrays written by SerializeTableData. len walks
        /// record slots and rowIndex walks rows; a Modified row takes two slots, original then
        /// current. For states Unchanged, Modified, Added the arrays have 4 slots: row 0 uses slot
        /// 0, row 1 uses slots 1 and 2, and row 2 uses slot 3.
        /// </summary>
        internal static void DeserializeTableData(DataTable dt, SerializationInfo info, int index)
        {
            string key = "DataTable_" + index;
            ArrayList nullBits = (ArrayList)info.GetValue(key + ".NullBits", typeof(ArrayList));
            ArrayList records = (ArrayList)info.GetValue(key + ".Records", typeof(ArrayList));
            BitArray rowStates = (BitArray)info.GetValue(key + ".RowStates", typeof(BitArray));
            Hashtable rowErrors = (Hashtable)info.GetValue(key + ".RowErrors", typeof(Hashtable));
            Hashtable cellErrors = (Hashtable)info.GetValue(key + ".ColumnErrors", typeof(Hashtable));

            // BeginLoadData is paired with EndLoadData in the finally block, so the table leaves
            // load mode even when a row fails to load.
            dt.BeginLoadData();
            try
            {
                // A table with no columns has no record arrays, so no rows are loaded.
                if (records.Count > 0)
                {
                    object[] buffer = new object[records.Count];

                    int len = 0;
                    int rowIndex = 0;
                    // Every column array has the same slot count, so the length of the first one
                    // bounds the loop.
                    while (len < ((Array)records[0]).Length)
                    {
                        for (int i = 0; i < records.Count; i++)
                        {
                            BitArray nullbit = (BitArray)nullBits[i];
                            // A set null bit yields DBNull; otherwise the value comes from the
                            // typed column array at the current slot.
                            buffer[i] = nullbit[len] ? DBNull.Value : ((Array)records[i]).GetValue(len);
                        }
                        // Each row has three state bits, so row n starts at bit 3n.
                        DataRowState rowstate = ConvertToRowState(rowStates, rowIndex * 3);
                        DataRow dr = dt.Rows.Add(buffer);
                        // Added rows are left pending. Every other row is accepted first, so the
                        // values just added become its original version.
                        if (rowstate != DataRowState.Added)
                        {
                            dr.AcceptChanges();
                            if (rowstate == DataRowState.Modified)
                            {
                                // Steps to the next slot, which holds this Modified row's current
                                // values. This extra step and the one at the end of the loop
                                // together move past both slots.
                                len++;
                                dr.BeginEdit();
                                for (int i = 0; i < records.Count; i++)
                                {
                                    // Read-only columns are skipped because assigning to them on
                                    // an existing row throws; they keep their original value.
                                    if (!dt.Columns[i].ReadOnly)
                                    {
                                        BitArray nullbit = (BitArray)nullBits[i];
                                        dr[i] = nullbit[len] ? DBNull.Value : ((Array)records[i]).GetValue(len);
                                    }
                                }
                                dr.EndEdit();
                            }
                            else if (rowstate == DataRowState.Deleted)
                            {
                                // Deleting after AcceptChanges marks the row Deleted and keeps the
                                // loaded values as its original version.
                                dr.Delete();
                            }
                        }
                        // The error tables are keyed by row position, not by slot, which is why
                        // rowIndex is used.
                        if ((rowErrors != null) && rowErrors.ContainsKey(rowIndex))
                        {
                            dr.RowError = (string)rowErrors[rowIndex];
                        }
                        if ((cellErrors != null) && cellErrors.ContainsKey(rowIndex))
                        {
                            ArrayList error = (ArrayList)cellErrors[rowIndex];
                            // Each entry is a two-item list: the column ordinals, then the
                            // messages in the same order.
                            int[] ordinals = (int[])error[0];
                            string[] messages = (string[])error[1];

                            for (int i = 0; i < ordinals.Length; i++)
                            {
                                dr.SetColumnError(ordinals[i], messages[i]);
                            }
                        }
                        len++;
                        rowIndex++;
                    }
                }
            }
            finally
            {
                dt.EndLoadData();
            }
        }

        /// <summary>
        /// Each stored item is a list. A unique constraint holds 'U', name, column ordinals,
        /// primary-key flag and extended properties. A foreign key holds 'F', name, parent
        /// ordinals, child ordinals, rule array and extended properties. In the foreign-key ordinal
        /// arrays, slot 0 is a DataSet table index when fTableNames is true and is ignored
        /// otherwise, with both ends resolving to dt. For example, {1, 0, 3} with fTableNames names
        /// columns 0 and 3 of DataSet table 1.
        /// </summary>
        internal static void DeserializeConstraints(DataTable dt, SerializationInfo info, int index, bool fTableNames)
        {
            ArrayList constraints = (ArrayList)info.GetValue(string.Format(CultureInfo.InvariantCulture, "DataTable_{0}.Constraints", new object[] { index }), typeof(ArrayList));
            for (int i = 0; i < constraints.Count; i++)
            {
                ArrayList item = (ArrayList)constraints[i];
                if (((string)item[0]).Equals("U"))
                {
                    int[] ordinals = (int[])item[2];
                    DataColumn[] columns = new DataColumn[ordinals.Length];
                    for (int j = 0; j < ordinals.Length; j++)
                    {
                        columns[j] = dt.Columns[ordinals[j]];
                    }
                    // The third argument marks the constraint as the primary key when it was one.
                    UniqueConstraint unique = new UniqueConstraint((string)item[1], columns, (bool)item[3]);
                    PropertyCollection properties = (PropertyCollection)item[4];
                    if ((properties != null) && (properties.Count > 0))
                    {
                        DataSetSerializationSurrogate.CopyProperties(unique.ExtendedProperties, properties);
                    }
                    dt.Constraints.Add(unique);
                }
                else
                {
                    string constraintName = (string)item[1];
                    int[] parentOrdinals = (int[])item[2];
                    int[] childOrdinals = (int[])item[3];
                    int[] rules = (int[])item[4];

                    // When fTableNames is true, dt must belong to a DataSet.
                    DataTable parentTable = fTableNames ? dt.DataSet.Tables[parentOrdinals[0]] : dt;
                    DataColumn[] parentColumns = new DataColumn[parentOrdinals.Length - 1];

                    for (int k = 0; k < parentColumns.Length; k++)
                    {
                        parentColumns[k] = parentTable.Columns[parentOrdinals[k + 1]];
                    }

                    DataTable childTable = fTableNames ? dt.DataSet.Tables[childOrdinals[0]] : dt;
                    DataColumn[] childColumns = new DataColumn[childOrdinals.Length - 1];

                    for (int k = 0; k < childColumns.Length; k++)
                    {
                        childColumns[k] = childTable.Columns[childOrdinals[k + 1]];
                    }
                    ForeignKeyConstraint foreignKey = new ForeignKeyConstraint(constraintName, parentColumns, childColumns);
                    // Rules are stored as ints in the order AcceptRejectRule, UpdateRule,
                    // DeleteRule.
                    foreignKey.AcceptRejectRule = (AcceptRejectRule)rules[0];
                    foreignKey.UpdateRule = (Rule)rules[1];
                    foreignKey.DeleteRule = (Rule)rules[2];
                    PropertyCollection properties = (PropertyCollection)item[5];
                    if ((properties != null) && (properties.Count > 0))
                    {
                        DataSetSerializationSurrogate.CopyProperties(foreignKey.ExtendedProperties, properties);
                    }
                    dt.Constraints.Add(foreignKey);
                }
            }
        }

        /// <summary>
        /// Writes one list per kept constraint under 'DataTable_{index}.Constraints', in the layout
        /// DeserializeConstraints reads. Any constraint that is not a UniqueConstraint is cast to
        /// ForeignKeyConstraint.
        /// </summary>
        internal static void SerializeConstraints(DataTable dt, SerializationInfo info, int index, bool fTableNames)
        {
            ArrayList list = new ArrayList();

            for (int i = 0; i < dt.Constraints.Count; i++)
            {
                Constraint constraint = dt.Constraints[i];
                ArrayList item = new ArrayList();

                UniqueConstraint unique = constraint as UniqueConstraint;
                if (unique != null)
                {
                    int[] ordinals = new int[unique.Columns.Length];
                    for (int j = 0; j < ordinals.Length; j++)
                    {
                        ordinals[j] = unique.Columns[j].Ordinal;
                    }

                    item.Add("U");
                    item.Add(unique.ConstraintName);
                    item.Add(ordinals);
                    item.Add(unique.IsPrimaryKey);
                    item.Add(unique.ExtendedProperties);
                }
                else
                {
                    ForeignKeyConstraint foreignKey = (ForeignKeyConstraint)constraint;
                    // Without table names, a foreign key is kept only when its child and parent
                    // tables are both this table. Otherwise item stays empty and is dropped below.
                    if (fTableNames || ((foreignKey.Table == dt) && (foreignKey.RelatedTable == dt)))
                    {
                        int[] parentOrdinals = new int[foreignKey.RelatedColumns.Length + 1];
                        // Slot 0 holds the parent's position in the DataSet, or 0 when tables are
                        // not named; the column ordinals start at slot 1.
                        parentOrdinals[0] = fTableNames ? dt.DataSet.Tables.IndexOf(foreignKey.RelatedTable) : 0;

                        for (int k = 1; k < parentOrdinals.Length; k++)
                        {
                            parentOrdinals[k] = foreignKey.RelatedColumns[k - 1].Ordinal;
                        }

                        int[] childOrdinals = new int[foreignKey.Columns.Length + 1];
                        childOrdinals[0] = fTableNames ? dt.DataSet.Tables.IndexOf(foreignKey.Table) : 0;
                        for (int k = 1; k < childOrdinals.Length; k++)
                        {
                            childOrdinals[k] = foreignKey.Columns[k - 1].Ordinal;
                        }

                        item.Add("F");
                        item.Add(foreignKey.ConstraintName);
                        item.Add(parentOrdinals);
                        item.Add(childOrdinals);
                        item.Add(new int[] { (int)foreignKey.AcceptRejectRule, (int)foreignKey.UpdateRule, (int)foreignKey.DeleteRule });
                        item.Add(foreignKey.ExtendedProperties);
                    }
                }

                if (item.Count > 0)
                {
                    list.Add(item);
                }
            }

            info.AddValue(string.Format(CultureInfo.InvariantCulture, "DataTable_{0}.Constraints", new object[] { index }), list);
        }

        /// <summary>
        /// Writes each column's expression under 'DataTable_{index}.DataColumn_{i}.Expression', the
        /// keys DeserializeExpressionColumns reads.
        /// </summary>
        internal static void SerializeExpressionColumns(DataTable dt, SerializationInfo info, int index)
        {
            CultureInfo invariant = CultureInfo.InvariantCulture;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                info.AddValue(string.Format(invariant, "DataTable_{0}.DataColumn_{1}.Expression", new object[] { index, i }), dt.Columns[i].Expression);
            }
        }

        /// <summary>
        /// Stores the rows column by column: each column gets a typed array and a BitArray of null
        /// flags, both sized capacity. Alongside these go three state bits per row and error tables
        /// keyed by row position.
        /// </summary>
        internal static void SerializeTableData(DataTable dt, SerializationInfo info, int index)
        {
            int columnCount = dt.Columns.Count;
            int rowCount = dt.Rows.Count;
            // capacity starts at the row count and grows by one for each Modified row, which needs
            // one slot for its original values and one for its current values. Three rows with one
            // Modified give 4.
            int capacity = rowCount;
            Hashtable rowErrors = new Hashtable();
            Hashtable cellErrors = new Hashtable();
            // Bits stay 000 for Unchanged rows. Added sets the middle bit (010), Deleted the first
            // two (110) and Modified the first (100), matching ConvertToRowState.
            BitArray rowStates = new BitArray(rowCount * 3, false);

            int i;
            for (i = 0; i < rowCount; i++)
            {
                int rowIndex = i * 3;
                switch (dt.Rows[i].RowState)
                {
                    case DataRowState.Added:
                        rowStates[rowIndex + 1] = true;
                        break;

                    case DataRowState.Deleted:
                        rowStates[rowIndex] = true;
                        rowStates[rowIndex + 1] = true;
                        break;

                    case DataRowState.Modified:
                        rowStates[rowIndex] = true;
                        capacity++;
                        break;
                }

                DataRow row = dt.Rows[i];
                // Row and cell errors are recorded only for rows that have errors. Cell errors are
                // stored as parallel arrays of ordinals and messages.
                if (row.HasErrors)
                {
                    rowErrors.Add(i, row.RowError);
                    DataColumn[] columns = row.GetColumnsInError();
                    if (columns.Length > 0)
                    {
                        int[] ordinals = new int[columns.Length];
                        string[] messages = new string[columns.Length];
                        for (int j = 0; j < columns.Length; j++)
                        {
                            ordinals[j] = columns[j].Ordinal;
                            messages[j] = row.GetColumnError(columns[j]);
                        }
                        ArrayList list = new ArrayList();
                        list.Add(ordinals);
                        list.Add(messages);
                        cellErrors.Add(i, list);
                    }
                }
            }

            ArrayList records = new ArrayList(columnCount);
            ArrayList nullBits = new ArrayList(columnCount);
            for (i = 0; i < columnCount; i++)
            {
                BitArray nullbit = new BitArray(capacity, false);

                DataColumn column = dt.Columns[i];
                // The array is typed to the column's DataType. DBNull is recorded only through the
                // null bits, so null slots keep the type's default value.
                Array buffer = Array.CreateInstance(column.DataType, capacity);

                int recordIndex = 0;
                int bitIndex = 0;
                while (recordIndex < rowCount)
                {
                    DataRow row = dt.Rows[recordIndex];
                    DataRowVersion version = DataRowVersion.Default;

                    // A Modified row writes its original value at bitIndex and then its current
                    // value at the next slot.
                    if (row.RowState == DataRowState.Modified)
                    {
                        version = DataRowVersion.Original;
                        if (row.IsNull(column, version))
                        {
                            nullbit[bitIndex] = true;
                        }
                        else
                        {
                            buffer.SetValue(row[i, version], bitIndex);
                        }
                        bitIndex++;
                        version = DataRowVersion.Current;
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // A Deleted row has no accessible current version, so its original values
                        // are stored.
                        version = DataRowVersion.Original;
                    }

                    if (row.IsNull(column, version))
                    {
                        nullbit[bitIndex] = true;
                    }
                    else
                    {
                        buffer.SetValue(row[i, version], bitIndex);
                    }
                    recordIndex++;
                    bitIndex++;
                }
                records.Add(buffer);
                nullBits.Add(nullbit);
            }

            string key = "DataTable_" + index;
            // DeserializeTableData does not read these two counts; it takes the slot count from
            // the arrays.
            info.AddValue(key + ".Rows.Count", rowCount);
            info.AddValue(key + ".Records.Count", capacity);
            info.AddValue(key + ".RowStates", rowStates);
            info.AddValue(key + ".Records", records);
            info.AddValue(key + ".NullBits", nullBits);
            info.AddValue(key + ".RowErrors", rowErrors);
            info.AddValue(key + ".ColumnErrors", cellErrors);
        }
        #endregion
    }
}
