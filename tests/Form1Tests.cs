/*
 * Checks that the application starts Form1 and that edits made through the grid's binding reach
 * the typed artist table. TestApplication subclasses the application class only to reach its
 * protected main-form creation step.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace GetAccessData.Tests
{
    public class Form1Tests
    {
        private class TestApplication : GetAccessData.My.MyApplication
        {
            /// <summary>
            /// Calls the protected creation step, which sets MainForm, and then returns that form.
            /// </summary>
            public Form CreateMainForm()
            {
                OnCreateMainForm();
                return MainForm;
            }
        }

        [Fact]
        public void ApplicationCreatesForm1AsMainForm()
        {
            using (Form form = new TestApplication().CreateMainForm())
            {
                Assert.IsType<Form1>(form);
            }
        }

        [Fact]
        public void GridAddsRowToArtistTable()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                DataGrid grid = Assert.IsType<DataGrid>(Assert.Single(form.Controls));
                DataSet2 set = Assert.IsType<DataSet2>(grid.DataSource);
                Assert.Equal("アーチストデータ", grid.DataMember);

                // This is the same currency manager the grid edits through, so a row added here
                // behaves like one typed into the grid.
                CurrencyManager manager = (CurrencyManager)form.BindingContext[grid.DataSource, grid.DataMember];
                // AddNew opens a pending row, and EndCurrentEdit commits it; without that commit,
                // index 0 of the table would not exist yet.
                manager.AddNew();
                DataRowView view = (DataRowView)manager.Current;
                view["アーチスト名"] = "Queen";
                view["アルバム名"] = "Jazz";
                manager.EndCurrentEdit();

                DataSet2.アーチストデータRow row = set.アーチストデータ[0];
                // As the first row added to an empty table, it receives ID 0.
                Assert.Equal(0, row.ID);
                Assert.Equal("Queen", row.アーチスト名);
            }
        }
    }
}
