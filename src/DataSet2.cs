/*
 * Provides a typed DataSet holding one table, アーチストデータ, which has an auto-incrementing int ID
 * column and two string columns, plus row and event-argument types for typed access to them.
 * DataSet2 builds its schema in InitClass when created normally. When deserialized from a schema
 * string or an XML reader, it adds a アーチストデータDataTable, merges the parsed content into it, and
 * then calls InitVars to re-cache the table and column references. The typed table raises its
 * typed row events after the base DataTable events, and each アーチストデータRow reads its cells through
 * its owning table's cached column fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace GetAccessData
{
    /// <summary>
    /// The cached table field must be refreshed by InitVars whenever Tables is rebuilt, or the
    /// アーチストデータ property returns a stale or null table.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [System.Diagnostics.DebuggerStepThrough]
    public class DataSet2 : DataSet
    {
        /// <summary>
        /// Null when no table of that name exists after deserialization or removal.
        /// </summary>
        private アーチストデータDataTable tableアーチストデータ;

        public DataSet2()
        {
            // Subscribing only after InitClass means the initial Tables.Add never reaches
            // SchemaChanged.
            InitClass();
            // One handler watches both tables and relations, and it acts only on removals.
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
            Tables.CollectionChanged += schemaChangedHandler;
            Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// If the XmlSchema entry is present, the schema is rebuilt from it; otherwise the default
        /// schema from InitClass is built. In both cases GetSerializationData then loads the
        /// serialized data into that schema.
        /// </summary>
        protected DataSet2(SerializationInfo info, StreamingContext context)
        {
            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (strSchema != null)
            {
                DataSet ds = new DataSet();
                // The schema is parsed into a scratch DataSet first, so the typed table can exist
                // before Merge copies everything else.
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                if (ds.Tables["アーチストデータ"] != null)
                {
                    // Adding the typed table before Merge means Merge finds a table with this name
                    // and fills it instead of adding a plain DataTable.
                    Tables.Add(new アーチストデータDataTable(ds.Tables["アーチストデータ"]));
                }
                // Dataset-level settings are copied from the parsed schema, so no defaults from
                // InitClass apply on this path.
                DataSetName = ds.DataSetName;
                Prefix = ds.Prefix;
                Namespace = ds.Namespace;
                Locale = ds.Locale;
                CaseSensitive = ds.CaseSensitive;
                EnforceConstraints = ds.EnforceConstraints;
                // With MissingSchemaAction.Add, any columns, tables or relations in the parsed
                // schema that are not yet present are added.
                Merge(ds, false, MissingSchemaAction.Add);
                // InitVars must come after Merge so that the cached fields point at the objects
                // now in Tables.
                InitVars();
            }
            else
            {
                InitClass();
            }
            GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
            Tables.CollectionChanged += schemaChangedHandler;
            Relations.CollectionChanged += schemaChangedHandler;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public アーチストデータDataTable アーチストデータ
        {
            get
            {
                return tableアーチストデータ;
            }
        }

        /// <summary>
        /// InitVars re-reads the clone's own Tables, so its cached fields do not refer to this
        /// instance's table.
        /// </summary>
        public override DataSet Clone()
        {
            DataSet2 cln = (DataSet2)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Returning false keeps the Tables collection from being persisted on its own; the
        /// constructors rebuild tables from the schema instead.
        /// </summary>
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        /// <summary>
        /// Reset clears the current tables, so the cached fields are stale until InitVars runs at
        /// the end. Apart from that, this follows the same steps as the serialization constructor,
        /// but it reads data as well as schema from the reader.
        /// </summary>
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            Reset();
            DataSet ds = new DataSet();
            // ReadXml loads schema and rows together into the scratch set, and Merge then moves
            // the rows into the typed table.
            ds.ReadXml(reader);
            if (ds.Tables["アーチストデータ"] != null)
            {
                Tables.Add(new アーチストデータDataTable(ds.Tables["アーチストデータ"]));
            }
            DataSetName = ds.DataSetName;
            Prefix = ds.Prefix;
            Namespace = ds.Namespace;
            Locale = ds.Locale;
            CaseSensitive = ds.CaseSensitive;
            EnforceConstraints = ds.EnforceConstraints;
            Merge(ds, false, MissingSchemaAction.Add);
            InitVars();
        }

        /// <summary>
        /// Writes the current schema to an in-memory stream and parses it back as an XmlSchema
        /// object.
        /// </summary>
        protected override XmlSchema GetSchemaSerializable()
        {
            MemoryStream stream = new MemoryStream();
            WriteXmlSchema(new XmlTextWriter(stream, null));
            // Rewinding is required because after writing the position is at the end, and reading
            // from there would find nothing.
            stream.Position = 0L;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if a table with this name exists but is
        /// not the typed class. A missing table leaves the field null and skips the column refresh.
        /// </summary>
        internal void InitVars()
        {
            tableアーチストデータ = (アーチストデータDataTable)Tables["アーチストデータ"];
            if (tableアーチストデータ != null)
            {
                tableアーチストデータ.InitVars();
            }
        }

        /// <summary>
        /// Sets the default dataset properties, then creates and adds the single typed table. The
        /// field is assigned directly, so InitVars is not needed on this path.
        /// </summary>
        private void InitClass()
        {
            DataSetName = "DataSet2";
            Prefix = "";
            Namespace = "http://www.tempuri.org/DataSet2.xsd";
            // Together with CaseSensitive false, the ja-JP culture governs string comparisons in
            // the dataset's tables.
            Locale = new CultureInfo("ja-JP");
            CaseSensitive = false;
            EnforceConstraints = true;
            tableアーチストデータ = new アーチストデータDataTable();
            Tables.Add(tableアーチストデータ);
        }

        /// <summary>
        /// Returning false keeps the typed table property out of designer serialization.
        /// </summary>
        private bool ShouldSerializeアーチストデータ()
        {
            return false;
        }

        /// <summary>
        /// After a table or relation is removed, InitVars re-reads Tables, so the cached field
        /// becomes null if the typed table itself was removed.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove)
            {
                InitVars();
            }
        }

        /// <summary>
        /// The column fields are set by InitClass for a fresh schema, or by InitVars when the
        /// columns already exist, such as after Merge or Clone.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public class アーチストデータDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnID;
            private DataColumn columnアーチスト名;
            private DataColumn columnアルバム名;

            /// <summary>
            /// Each of these is raised after the matching base DataTable event, with the row cast
            /// to アーチストデータRow.
            /// </summary>
            public event アーチストデータRowChangeEventHandler アーチストデータRowChanging;
            public event アーチストデータRowChangeEventHandler アーチストデータRowDeleted;
            public event アーチストデータRowChangeEventHandler アーチストデータRowChanged;
            public event アーチストデータRowChangeEventHandler アーチストデータRowDeleting;

            /// <summary>
            /// The base name must match the key that DataSet2 looks up in Tables.
            /// </summary>
            internal アーチストデータDataTable() : base("アーチストデータ")
            {
                InitClass();
            }

            /// <summary>
            /// Copies table-level settings from a parsed table but no columns, which arrive later
            /// through Merge. The source table must belong to a DataSet because its DataSet
            /// properties are read. CaseSensitive, Locale and Namespace are copied only when they
            /// differ from the owning dataset's values.
            /// </summary>
            internal アーチストデータDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by culture name; for example, ja-JP against en-US differs,
                // so the table keeps its own locale.
                if (string.CompareOrdinal(table.Locale.ToString(), table.DataSet.Locale.ToString()) != 0)
                {
                    Locale = table.Locale;
                }
                if (string.CompareOrdinal(table.Namespace, table.DataSet.Namespace) != 0)
                {
                    Namespace = table.Namespace;
                }
                Prefix = table.Prefix;
                MinimumCapacity = table.MinimumCapacity;
                DisplayExpression = table.DisplayExpression;
            }

            [Browsable(false)]
            public int Count
            {
                get
                {
                    return Rows.Count;
                }
            }

            internal DataColumn IDColumn
            {
                get
                {
                    return columnID;
                }
            }

            internal DataColumn アーチスト名Column
            {
                get
                {
                    return columnアーチスト名;
                }
            }

            internal DataColumn アルバム名Column
            {
                get
                {
                    return columnアルバム名;
                }
            }

            /// <summary>
            /// Rows throws when the index is out of range.
            /// </summary>
            public アーチストデータRow this[int index]
            {
                get
                {
                    return (アーチストデータRow)Rows[index];
                }
            }

            public void AddアーチストデータRow(アーチストデータRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// The null in the first slot leaves the AutoIncrement ID that NewRow assigned, and the
            /// two strings fill the other columns in column order. For example, with the default
            /// seed and step, the first row gets ID 0 and the next gets 1.
            /// </summary>
            public アーチストデータRow AddアーチストデータRow(string アーチスト名, string アルバム名)
            {
                アーチストデータRow rowアーチストデータRow = (アーチストデータRow)NewRow();
                rowアーチストデータRow.ItemArray = new object[] { null, アーチスト名, アルバム名 };
                Rows.Add(rowアーチストデータRow);
                return rowアーチストデータRow;
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                アーチストデータDataTable cln = (アーチストデータDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Base cloning calls this, so clones are アーチストデータDataTable instances rather than plain
            /// DataTables.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new アーチストデータDataTable();
            }

            /// <summary>
            /// Columns are looked up by name; a missing column leaves its field null, which breaks
            /// the row properties that use it.
            /// </summary>
            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnアーチスト名 = Columns["アーチスト名"];
                columnアルバム名 = Columns["アルバム名"];
            }

            /// <summary>
            /// The column order here is the order that AddアーチストデータRow's value array relies on.
            /// </summary>
            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnアーチスト名 = new DataColumn("アーチスト名", typeof(string), null, MappingType.Element);
                Columns.Add(columnアーチスト名);
                columnアルバム名 = new DataColumn("アルバム名", typeof(string), null, MappingType.Element);
                Columns.Add(columnアルバム名);
                // AutoIncrementSeed and AutoIncrementStep keep their defaults of 0 and 1.
                columnID.AutoIncrement = true;
            }

            public アーチストデータRow NewアーチストデータRow()
            {
                return (アーチストデータRow)NewRow();
            }

            /// <summary>
            /// Base NewRow goes through this method, which is why the results of NewRow can be cast
            /// to アーチストデータRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new アーチストデータRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(アーチストデータRow);
            }

            /// <summary>
            /// The base handler runs first, then the typed subscribers; the same order applies to
            /// the three overrides below.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (アーチストデータRowChanged != null)
                {
                    アーチストデータRowChanged(this, new アーチストデータRowChangeEvent((アーチストデータRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (アーチストデータRowChanging != null)
                {
                    アーチストデータRowChanging(this, new アーチストデータRowChangeEvent((アーチストデータRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (アーチストデータRowDeleted != null)
                {
                    アーチストデータRowDeleted(this, new アーチストデータRowChangeEvent((アーチストデータRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (アーチストデータRowDeleting != null)
                {
                    アーチストデータRowDeleting(this, new アーチストデータRowChangeEvent((アーチストデータRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out of the collection instead of only marking it deleted,
            /// so no pending deletion is left.
            /// </summary>
            public void RemoveアーチストデータRow(アーチストデータRow row)
            {
                Rows.Remove(row);
            }
        }

        /// <summary>
        /// Each property reads through the owning table's cached column fields, so those fields
        /// must be set before any row is used.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public class アーチストデータRow : DataRow
        {
            private アーチストデータDataTable tableアーチストデータ;

            internal アーチストデータRow(DataRowBuilder rb) : base(rb)
            {
                // Table is cast once here; rows come from NewRowFromBuilder, so Table is the typed
                // table.
                tableアーチストデータ = (アーチストデータDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        // A DBNull cell fails the int cast with InvalidCastException, which is
                        // rethrown as StrongTypingException; calling IsIDNull first avoids this.
                        return (int)this[tableアーチストデータ.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
                    }
                }
                set
                {
                    this[tableアーチストデータ.IDColumn] = value;
                }
            }

            public string アーチスト名
            {
                get
                {
                    try
                    {
                        // DBNull cannot be cast to string, so a null cell throws
                        // StrongTypingException instead of returning a C# null.
                        return (string)this[tableアーチストデータ.アーチスト名Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
                    }
                }
                set
                {
                    this[tableアーチストデータ.アーチスト名Column] = value;
                }
            }

            public string アルバム名
            {
                get
                {
                    try
                    {
                        return (string)this[tableアーチストデータ.アルバム名Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
                    }
                }
                set
                {
                    this[tableアーチストデータ.アルバム名Column] = value;
                }
            }

            public bool IsIDNull()
            {
                return IsNull(tableアーチストデータ.IDColumn);
            }

            public void SetIDNull()
            {
                // Convert.DBNull stores a database null, which is the value the getter rejects.
                this[tableアーチストデータ.IDColumn] = Convert.DBNull;
            }

            public bool Isアーチスト名Null()
            {
                return IsNull(tableアーチストデータ.アーチスト名Column);
            }

            public void Setアーチスト名Null()
            {
                this[tableアーチストデータ.アーチスト名Column] = Convert.DBNull;
            }

            public bool Isアルバム名Null()
            {
                return IsNull(tableアーチストデータ.アルバム名Column);
            }

            public void Setアルバム名Null()
            {
                this[tableアーチストデータ.アルバム名Column] = Convert.DBNull;
            }
        }

        /// <summary>
        /// Carries the typed row and its DataRowAction to subscribers of the typed row events.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public class アーチストデータRowChangeEvent : EventArgs
        {
            private アーチストデータRow eventRow;
            private DataRowAction eventAction;

            public アーチストデータRowChangeEvent(アーチストデータRow row, DataRowAction action)
            {
                eventRow = row;
                eventAction = action;
            }

            public アーチストデータRow Row
            {
                get
                {
                    return eventRow;
                }
            }

            public DataRowAction Action
            {
                get
                {
                    return eventAction;
                }
            }
        }

        public delegate void アーチストデータRowChangeEventHandler(object sender, アーチストデータRowChangeEvent e);
    }
}
