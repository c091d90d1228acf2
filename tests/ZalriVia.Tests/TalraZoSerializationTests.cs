using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using TalraZo.System.Runtime.Serialization.Surrogates.Binary;
using Xunit;
using TalraZoBinaryFormatter = TalraZo.System.Runtime.Serialization.Formatters.Binary.BinaryFormatter;

namespace ZalriVia.Tests
{
    public class TalraZoSerializationTests
    {
        private static object RoundTrip(object graph)
        {
            var context = new StreamingContext(StreamingContextStates.All);
            var selector = new SurrogateSelector();
            BinarySurrogates.Register(selector, context);
            using (var stream = new MemoryStream())
            {
                new TalraZoBinaryFormatter(selector, context).Serialize(stream, graph);
                stream.Position = 0;
                return new TalraZoBinaryFormatter(selector, context).Deserialize(stream);
            }
        }

        [Fact]
        public void ADataSetComesBackWithTablesRelationRowsAndStates()
        {
            var dataSet = new DataSet("Machines");
            var machines = dataSet.Tables.Add("Machine");
            machines.Columns.Add("Id", typeof(int));
            machines.Columns.Add("Name", typeof(string));
            machines.PrimaryKey = new[] { machines.Columns["Id"] };
            var buckets = dataSet.Tables.Add("Bucket");
            buckets.Columns.Add("MachineId", typeof(int));
            buckets.Columns.Add("Width", typeof(double));
            dataSet.Relations.Add("MachineBuckets", machines.Columns["Id"], buckets.Columns["MachineId"]);
            machines.Rows.Add(1, "Excavator");
            machines.Rows.Add(2, DBNull.Value);
            buckets.Rows.Add(1, 1.25);
            dataSet.AcceptChanges();
            machines.Rows[0]["Name"] = "Dozer";
            buckets.Rows.Add(2, 0.5);

            var read = (DataSet)RoundTrip(dataSet);

            Assert.Equal("Machines", read.DataSetName);
            Assert.Equal(new[] { "Machine", "Bucket" }, new[] { read.Tables[0].TableName, read.Tables[1].TableName });
            var readMachines = read.Tables["Machine"];
            Assert.Equal(typeof(int), readMachines.Columns["Id"].DataType);
            Assert.Equal("Dozer", readMachines.Rows[0]["Name"]);
            Assert.Equal("Excavator", readMachines.Rows[0]["Name", DataRowVersion.Original]);
            Assert.Equal(DataRowState.Modified, readMachines.Rows[0].RowState);
            Assert.Same(DBNull.Value, readMachines.Rows[1]["Name"]);
            Assert.Equal(DataRowState.Added, read.Tables["Bucket"].Rows[1].RowState);
            Assert.Equal(2, read.Relations["MachineBuckets"].ParentTable.Rows.Count);
            Assert.Single(readMachines.Rows[0].GetChildRows("MachineBuckets"));
        }

        [Fact]
        public void AHashtableIsFilledOnceTheGraphIsRead()
        {
            var table = new Hashtable { { "boom", 2.5 }, { 7, new Version(1, 2) } };

            var read = (Hashtable)RoundTrip(table);

            Assert.Equal(2, read.Count);
            Assert.Equal(2.5, read["boom"]);
            Assert.Equal(new Version(1, 2), read[7]);
        }

        [Fact]
        public void AnExceptionKeepsItsMessageAndInnerException()
        {
            var read = (Exception)RoundTrip(new Exception("outer", new InvalidOperationException("inner")));

            Assert.Equal("outer", read.Message);
            Assert.IsType<InvalidOperationException>(read.InnerException);
            Assert.Equal("inner", read.InnerException.Message);
        }
    }
}
