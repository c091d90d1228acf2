/*
 * Converts a DataSet to and from SerializationInfo entries for the binary formatter in the TalraZo
 * namespace, one key per piece of state. GetObjectData writes header values. When the set's schema
 * mode is IncludeSchema, it then writes each table as its own nested binary blob, followed by
 * constraints, relations and expression columns. It always finishes with the row data of every
 * table. SetObjectData reads them back in the same order, so tables exist before the later steps
 * refer to them by index. The static Initialize step registers types and name redirects with
 * FormatterServices once and looks up a private DataRelation field used while relations are
 * re-added.
 */
#undef LEGACY_TYPES
using System;
using System.Data;
using System.IO;
using System.Globalization;
using System.Collections;
using System.Xml;
using System.Reflection;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using TalraZo.System.Runtime.Serialization.Formatters.Binary;

namespace TalraZo.System.Runtime.Serialization.Surrogates.Binary
{
	/// <summary>
	/// Surrogate for the <see cref="DataSet"/> class.
	/// </summary>
	public class DataSetSerializationSurrogate :
		ISerializationSurrogate
	{
		#region Fields
		/// <summary>
		/// The set's contents are written only when this is Binary; with any other value
		/// GetObjectData stores just the three header entries and SetObjectData returns the object
		/// untouched.
		/// </summary>
		static private SerializationFormat remotingFormat = SerializationFormat.Binary;

		/// <summary>
		/// Set at the end of Initialize, so registration runs once per process rather than once per
		/// surrogate instance.
		/// </summary>
		static bool initialized;
		/// <summary>
		/// Private DataRelation field found by reflection; it stays null when the loaded
		/// System.Data has no field of that name, and ReadRelations then leaves it alone.
		/// </summary>
		static FieldInfo checkMultipleNestedField;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Register serializable types.
		/// </summary>
		public DataSetSerializationSurrogate()
		{
			// Every construction calls Initialize, but the static flag turns later calls into
			// no-ops.
			Initialize();
		}

		/// <summary>
		/// Register all serializable types defined in the class or its user type. Will be executed once.
		/// </summary>
		internal static void Initialize()
		{
			if (initialized == false)
			{
				//types that can be serialized
				Type[] serializableTypes = new Type[]
					{
						typeof(SchemaSerializationMode),
						typeof(global::System.Data.DataSetDateTime),
						typeof(global::System.Data.MappingType),
						typeof(global::System.Version),
						typeof(global::System.Xml.XmlQualifiedName),
						typeof(global::System.DBNull),
						typeof(global::System.Collections.ArrayList),
						typeof(global::System.Collections.BitArray)
					};

				// Types that appear inside the stored entries, such as the schema mode and the
				// ArrayList that carries relations, are registered here so the formatter accepts
				// them.
				FormatterServices.RegisterSerializableTypes(serializableTypes);

				// Redirects map assembly and type names found in a stream onto the types loaded
				// here, so data naming System.Data by that full name still resolves.
				FormatterServices.RegisterAssemblyBindingRedirect("System.Data, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
					typeof(global::System.Data.DataSet).Assembly.FullName);

				FormatterServices.RegisterTypeBindingRedirect("System.Data.SerializationFormat, System.Data, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", 
					typeof(SerializationFormat));
				FormatterServices.RegisterRuntimeTypeBindingRedirect("System.UnitySerializationHolder", typeof(UnitySerializationHolder));

				global::System.Reflection.BindingFlags flags = global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance;
				// NonPublic | Instance is needed because the field is private; GetField returns
				// null rather than throwing when it is absent.
				checkMultipleNestedField = typeof(DataRelation).GetField("_checkMultipleNested", flags);
				
				initialized = true;
			}
		}
		#endregion

		#region ISerializationSurrogate Members

		void ISerializationSurrogate.GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			DataSet ds = (DataSet)obj;

			// These three entries are written in every format, and SetObjectData reads the format
			// and schema mode before anything else.
			info.AddValue("DataSet.RemotingVersion",new Version(2,0));
			info.AddValue("DataSet.RemotingFormat", remotingFormat);
			info.AddValue("SchemaSerializationMode.DataSet", ds.SchemaSerializationMode );
			if (remotingFormat == SerializationFormat.Binary)
			{
				info.AddValue("DataSet.DataSetName", ds.DataSetName);
				info.AddValue("DataSet.Namespace", ds.Namespace );
				info.AddValue("DataSet.Prefix", ds.Prefix);
				info.AddValue("DataSet.CaseSensitive", ds.CaseSensitive);
				// The culture is kept as its numeric LCID and rebuilt with new CultureInfo(lcid)
				// when read.
				info.AddValue("DataSet.LocaleLCID", ds.Locale.LCID );
				info.AddValue("DataSet.EnforceConstraints",ds.EnforceConstraints);
				info.AddValue("DataSet.ExtendedProperties", ds.ExtendedProperties);

				// Tables, constraints, relations and expression columns are written only with
				// IncludeSchema; in other modes only rows are stored, and the reader fills them
				// into tables the DataSet already has.
				if (ds.SchemaSerializationMode == SchemaSerializationMode.IncludeSchema)
				{
					// write DataTable binary serialized, but without row data
					WriteTables(ds,info,context);

					//Writing Schema
					WriteSchema(ds,info);

					//Writing Relations
					WriteRelations(ds,info);
	
					//Columns
					WriteColumns(ds,info);
				}
	
				//Writing DataRows 
				WriteRows( ds, info );
			}

		}

		internal static void WriteTables(DataSet ds, SerializationInfo info, StreamingContext context)
		{
			// The count is written even when zero, because SetObjectData reads it to bound its
			// table loop.
			info.AddValue("DataSet.Tables.Count", ds.Tables.Count );

			//store the tables as ISerializable
			if (ds.Tables.Count > 0)
			{
				SurrogateSelector ss = new SurrogateSelector();
				// The nested formatters get the caller's state with false as the extra context
				// object.
				StreamingContext newContext = new StreamingContext(context.State, false );

				// One selector holding the registered binary surrogates is shared by every table's
				// formatter.
				BinarySurrogates.Register( ss, newContext);
				for(int i=0;i<ds.Tables.Count;i++)
				{
					TalraZo.System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ts = new TalraZo.System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(ss,newContext);
					ts.AssemblyFormat = TalraZo.System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Full;

					MemoryStream m = new MemoryStream( );
					// Each table becomes its own byte array under DataSet.Tables_ plus its index,
					// e.g. DataSet.Tables_0, DataSet.Tables_1; readers rely on that index matching
					// ds.Tables order.
					ts.Serialize(m, ds.Tables[i]);

					info.AddValue("DataSet.Tables_"+i, m.ToArray());
				}
			}
		}

		internal static void WriteColumns(DataSet ds, SerializationInfo info)
		{
			for(int i=0;i<ds.Tables.Count;i++)
			{
				DataTableSerializationSurrogate.SerializeExpressionColumns(ds.Tables[i], info, i);
			}
		}

		internal static void WriteRelations(DataSet ds, SerializationInfo info)
		{
			ArrayList relationSchema = new ArrayList();
			for(int j=0;j<ds.Relations.Count;j++)
			{
				DataRelation relation = ds.Relations[j];

				// Element 0 holds the table's index in ds.Tables and the rest hold column
				// ordinals. Example: a relation from column 2 of table 0 to column 0 of table 1
				// gives parentids {0, 2} and childids {1, 0}.
				int[] parentids = new int[relation.ParentColumns.Length + 1];
				parentids[0] = ds.Tables.IndexOf(relation.ParentTable);
				for (int i = 1; i < parentids.Length; i++) 
				{
					parentids[i] = relation.ParentColumns[i - 1].Ordinal;
				}

				int[] childids = new int[relation.ChildColumns.Length + 1];
				childids[0] = ds.Tables.IndexOf(relation.ChildTable);
				for (int i = 1; i < childids.Length; i++) 
				{
					childids[i] = relation.ChildColumns[i - 1].Ordinal;
				}

				// Fixed positions: name, parent ids, child ids, Nested flag, extended properties;
				// ReadRelations reads them back by these indexes.
				ArrayList tempRel = new ArrayList();
				tempRel.Add(relation.RelationName);
				tempRel.Add(parentids);
				tempRel.Add(childids);
				tempRel.Add(relation.Nested);
				tempRel.Add(relation.ExtendedProperties);
				relationSchema.Add(tempRel);
			}

			info.AddValue("DataSet.Relations", relationSchema);
		}

		internal static void WriteSchema(DataSet ds, SerializationInfo info)
		{
			for(int i=0;i<ds.Tables.Count;i++)
			{
				// Constraints are stored per table index and passed true, as ReadSchema does when
				// reading them back.
				DataTableSerializationSurrogate.SerializeConstraints(ds.Tables[i], info, i, true);
			}
		}

		internal static void WriteRows(DataSet ds, SerializationInfo info)
		{
			//write rows
			for(int i=0;i<ds.Tables.Count;i++)
			{
				// Rows are written for every table in every schema mode, keyed by the table's
				// index i.
				DataTableSerializationSurrogate.SerializeTableData(ds.Tables[i], info, i);
			}
		}

		object ISerializationSurrogate.SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			DataSet ds = (DataSet)obj;

			// For any format other than Binary nothing more was written, so obj is returned as it
			// is.
			if ((SerializationFormat)info.GetValue("DataSet.RemotingFormat",typeof(object))!=SerializationFormat.Binary)
				return obj;

			ds.DataSetName = info.GetString("DataSet.DataSetName");
			ds.Namespace = info.GetString("DataSet.Namespace");
			ds.Prefix = info.GetString("DataSet.Prefix");
			ds.CaseSensitive = info.GetBoolean("DataSet.CaseSensitive");
			ds.Locale = new CultureInfo(info.GetInt32("DataSet.LocaleLCID"));
			ds.EnforceConstraints =  info.GetBoolean("DataSet.EnforceConstraints");

			//restore extended properties
			PropertyCollection extendedProperties = (PropertyCollection)info.GetValue("DataSet.ExtendedProperties", typeof(PropertyCollection));
			// Null or empty property bags are skipped; otherwise entries are added one by one to
			// the set's own collection.
			if (extendedProperties!=null && extendedProperties.Count >0)
				CopyProperties(ds.ExtendedProperties, extendedProperties);


			// The schema mode is read from the stored value, so tables, schema, relations and
			// columns are read only when they were written.
			if ((SchemaSerializationMode)info.GetValue("SchemaSerializationMode.DataSet", typeof(SchemaSerializationMode)) == SchemaSerializationMode.IncludeSchema)
			{
				StreamingContext newContext = new StreamingContext(context.State,false);

				//Global ISerializable selector
                SurrogateSelector seelctor = new SurrogateSelector();
				BinarySurrogates.Register( seelctor, newContext);
			
				//read tables
				for(int i=0;i<info.GetInt32("DataSet.Tables.Count");i++)
				{
					MemoryStream m = new MemoryStream((byte[])info.GetValue("DataSet.Tables_"+i, typeof(byte[])));				
								
					TalraZo.System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ds2 = new TalraZo.System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(seelctor,newContext);			

					DataTable dt = (DataTable)ds2.Deserialize(m);
					// Adding in stored order makes ds.Tables index i match the key index i used by
					// the schema, relation, column and row readers.
					ds.Tables.Add(dt);
				}

				//Reading Schema
				ReadSchema( ds, info );

				//Reading relations
				ReadRelations( ds, info );

				//Read Columns
				ReadColumns( ds, info );
			}

			// read DataTable rows
			ReadRows( ds, info );

			return obj;
		}

		internal static void CopyProperties(PropertyCollection dest, PropertyCollection src)
		{
			IDictionaryEnumerator childEnumerator = src.GetEnumerator();
			// Each entry goes through Add, which on the Hashtable-based PropertyCollection throws
			// for a key already present in dest.
			while (childEnumerator.MoveNext())
				dest.Add(childEnumerator.Entry.Key, childEnumerator.Value);
		}

		internal static void ReadSchema(DataSet ds, SerializationInfo info)
		{
			for(int i=0;i<ds.Tables.Count;i++)
			{
				DataTableSerializationSurrogate.DeserializeConstraints(ds.Tables[i], info, i, true );
			}
		}

		internal static void ReadRelations(DataSet ds, SerializationInfo info)
		{
			ArrayList relationSchema = (ArrayList)info.GetValue("DataSet.Relations", typeof(ArrayList));

			for (int i = 0; i < relationSchema.Count; i++) 
			{
				ArrayList tempRel = (ArrayList)relationSchema[i];

				int[] parentids = (int[])tempRel[1];
				DataColumn[] parentcols = new DataColumn[parentids.Length - 1];
				for (int j = 0; j < parentcols.Length; j++) 
				{
					// Element 0 picks the table and elements 1 onward pick columns by ordinal,
					// e.g. parentids {0, 2} yields column 2 of table 0.
					parentcols[j] = ds.Tables[parentids[0]].Columns[parentids[j+1]];			
				}
				
				int[] childids = (int[])tempRel[2];
				DataColumn[] childcols = new DataColumn[childids.Length - 1];
				for (int j = 0; j < childcols.Length; j++) 
				{
					childcols[j] = ds.Tables[childids[0]].Columns[childids[j+1]];			
				}

				// createConstraints is false because constraints are handled by the per-table
				// constraint step that ReadSchema runs before this.
				DataRelation relation = new DataRelation((string)tempRel[0], parentcols, childcols, /*createConstraints:*/false);
				// The private check is switched off while Nested is set and the relation is added,
				// then switched back on afterwards.
				if (checkMultipleNestedField != null)
					checkMultipleNestedField.SetValue(relation, false );

				relation.Nested = (bool)tempRel[3];
				PropertyCollection extendedProperties = (PropertyCollection)tempRel[4];
				if (extendedProperties!=null && extendedProperties.Count>0)
				{
					CopyProperties(relation.ExtendedProperties, extendedProperties);
				}

				ds.Relations.Add(relation);

				if (checkMultipleNestedField != null)
					checkMultipleNestedField.SetValue(relation, true );
			}
		}

		internal static void ReadColumns(DataSet ds, SerializationInfo info)
		{
			for(int i=0;i<ds.Tables.Count;i++)
			{
				// Expression columns are read after constraints and relations, in the same order
				// GetObjectData wrote them.
				DataTableSerializationSurrogate.DeserializeExpressionColumns(ds.Tables[i], info, i );
			}
		}

		internal static void ReadRows(DataSet ds, SerializationInfo info)
		{
			//read rows
			for(int i=0;i<ds.Tables.Count;i++)
			{
				// Rows come last, once tables, constraints and relations are in place; without
				// stored schema this fills only tables ds already had.
				DataTableSerializationSurrogate.DeserializeTableData(ds.Tables[i], info, i);
			}
		}
		#endregion

	}
}
