/*
 * Exercises the typed data set DataSet2 and its アーチストデータ table through typed rows, change events,
 * copies and serialization. Each test builds a fresh two-row set through NewSet, whose rows
 * receive IDs 0 and 1, and AssertRows checks that the second row survives a copy or a round trip.
 * The tests share no state, so they can run in any order.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Xunit;

namespace GetAccessData.Tests
{
    public class DataSet2Tests
    {
        /// <summary>
        /// Rows are added in this order, so Queen gets ID 0 and スピッツ gets ID 1; AssertRows depends
        /// on that order.
        /// </summary>
        private static DataSet2 NewSet()
        {
            DataSet2 set = new DataSet2();
            set.アーチストデータ.AddアーチストデータRow("Queen", "Jazz");
            set.アーチストデータ.AddアーチストデータRow("スピッツ", "ハチミツ");
            return set;
        }

        /// <summary>
        /// Only the second row is checked, including its ID, so an ID that is lost or reassigned on
        /// a copy or round trip fails here.
        /// </summary>
        private static void AssertRows(DataSet2 set)
        {
            Assert.Equal(2, set.アーチストデータ.Count);
            Assert.Equal(1, set.アーチストデータ[1].ID);
            Assert.Equal("スピッツ", set.アーチストデータ[1].アーチスト名);
            Assert.Equal("ハチミツ", set.アーチストデータ[1].アルバム名);
        }

        [Fact]
        public void TypedRowsAddReadRemoveAndRaiseEvents()
        {
            DataSet2 set = NewSet();
            DataSet2.アーチストデータDataTable table = set.アーチストデータ;
            List<string> seen = new List<string>();
            // Each event records its action and artist name, and the whole list is compared at the
            // end, so the events must fire in exactly this sequence.
            table.アーチストデータRowChanged += (s, e) => seen.Add("Changed " + e.Action + " " + e.Row.アーチスト名);
            table.アーチストデータRowDeleting += (s, e) => seen.Add("Deleting " + e.Action + " " + e.Row.アーチスト名);

            // The row is built detached, so setting its artist raises no event; adding it raises
            // Changed Add and assigns the next ID, 2.
            DataSet2.アーチストデータRow row = table.NewアーチストデータRow();
            row.アーチスト名 = "Muse";
            table.AddアーチストデータRow(row);
            Assert.Equal(2, row.ID);
            List<int> ids = new List<int>();
            foreach (DataSet2.アーチストデータRow each in table)
            {
                ids.Add(each.ID);
            }
            Assert.Equal(new[] { 0, 1, 2 }, ids);
            Assert.Equal("Jazz", table[0].アルバム名);

            // The album was never set, so it is null, and reading the typed property throws
            // instead of returning null.
            Assert.True(row.Isアルバム名Null());
            Assert.Throws<StrongTypingException>(() => row.アルバム名);
            // Setting a value and then clearing it each raise Changed Change, which gives the two
            // middle entries of seen.
            row.アルバム名 = "Drones";
            row.Setアルバム名Null();
            Assert.True(row.Isアルバム名Null());

            // The filter 'QUEEN' still finds Queen, because the filter comparison here ignores
            // case.
            Assert.Equal("Queen", ((DataSet2.アーチストデータRow)table.Select("アーチスト名 = 'QUEEN'")[0]).アーチスト名);
            // Removing the first row raises Deleting Delete and moves スピッツ to index 0.
            table.RemoveアーチストデータRow(table[0]);
            Assert.Equal(2, table.Count);
            Assert.Equal("スピッツ", table[0].アーチスト名);
            Assert.Equal(new[]
            {
                "Changed Add Muse", "Changed Change Muse", "Changed Change Muse", "Deleting Delete Queen"
            }, seen);
        }

        [Fact]
        public void ClonesAndCopiesStayTyped()
        {
            DataSet2 set = NewSet();
            // Copy keeps both the schema and the rows, and the cast works only because the copy is
            // still a DataSet2.
            DataSet2 copy = (DataSet2)set.Copy();
            AssertRows(copy);
            // Clone copies only the schema, so the row added next is at index 0; a cloned table
            // behaves the same way.
            DataSet2 clone = (DataSet2)set.Clone();
            clone.アーチストデータ.AddアーチストデータRow("A", "B");
            Assert.Equal("B", clone.アーチストデータ[0].アルバム名);

            DataSet2.アーチストデータDataTable table = (DataSet2.アーチストデータDataTable)set.アーチストデータ.Clone();
            table.AddアーチストデータRow("C", "D");
            Assert.Equal("D", table[0].アルバム名);
        }

        [Fact]
        public void BinaryRoundTripKeepsTypedRows()
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, NewSet());
            // The stream is rewound before reading, because otherwise Deserialize would start at
            // the end of the stream.
            stream.Position = 0;
            AssertRows((DataSet2)new BinaryFormatter().Deserialize(stream));
        }

        [Fact]
        public void XmlRoundTripKeepsTypedRowsAndOneTable()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataSet2));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, NewSet());
            DataSet2 read = (DataSet2)serializer.Deserialize(new StringReader(writer.ToString()));
            // A single table shows that reading the XML does not add a second table beside the one
            // a new DataSet2 already holds.
            Assert.Single(read.Tables);
            AssertRows(read);
        }
    }
}
