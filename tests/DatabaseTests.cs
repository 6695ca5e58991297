/*
 * Exercises the bank table two ways: through its table adapter, which inserts, updates, deletes
 * and refills rows in the database, and through the frmBancos grid driven on the UI thread. The
 * static constructor loads the settings and runs the start script once, before the first test,
 * waiting for it to end so the database is up. Rows written by the adapter test carry a random
 * marker, and the test deletes its remaining row at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using TeldeNia;
using TeldeNia.DataSets;
using TeldeNia.DataSets.PortalSelmeVioDataSetTableAdapters;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Bancos table of frmBancos through its table adapter, against the local MariaDB
    /// (started and loaded by TeldeNia/db/start-db.sh when it is not running).
    /// </summary>
    public class DatabaseTests
    {
        static DatabaseTests()
        {
            Stands.Settings();
            // The script is found four folders above the build folder.
            var script = Path.GetFullPath(Path.Combine(Stands.Bin, "..", "..", "..", "..", "TeldeNia", "db", "start-db.sh"));
            using (var process = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\"") { UseShellExecute = false }))
                process.WaitForExit();
        }

        [Fact]
        public void UpdateWritesAddedChangedAndDeletedRowsAndFillReadsThemBack()
        {
            // The random eight-character marker picks out this run's rows among any others in the
            // table.
            string marker = "Teste " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var dataSet = new PortalSelmeVioDataSet();
            var adapter = new BancosTableAdapter();
            adapter.Fill(dataSet.Bancos);
            // IdBanco is passed as null because the database assigns it; the check after Update
            // shows the new keys are read back, the second larger than the first.
            var first = dataSet.Bancos.Rows.Add(null, "901", marker + " A");
            var second = dataSet.Bancos.Rows.Add(null, "902", marker + " B");
            Assert.Equal(2, adapter.Update(dataSet.Bancos));
            Assert.True((int)first["IdBanco"] > 0 && (int)second["IdBanco"] > (int)first["IdBanco"]);

            first["NomeBanco"] = marker + " A2";
            second.Delete();
            // One changed row and one deleted row make two affected rows.
            Assert.Equal(2, adapter.Update(dataSet.Bancos));

            var reopened = new PortalSelmeVioDataSet();
            adapter.Fill(reopened.Bancos);
            // A fresh data set filled from the database shows only what was really written.
            var mine = reopened.Bancos.Rows.Cast<System.Data.DataRow>().Where(r => ((string)r["NomeBanco"]).StartsWith(marker)).ToList();
            Assert.Single(mine);
            Assert.Equal(first["IdBanco"], mine[0]["IdBanco"]);
            Assert.Equal("901", mine[0]["CodigoBanco"]);
            Assert.Equal(marker + " A2", mine[0]["NomeBanco"]);

            // Removes the remaining row so repeated runs do not accumulate rows; the count is not
            // checked here.
            first.Delete();
            adapter.Update(dataSet.Bancos);
        }

        [Fact]
        public void BancosRefusesANewRowWithAnEmptyNameAndKeepsItForCorrecting()
        {
            AdminTests.OnUi(async () =>
            {
                var form = new frmBancos();
                form.Show();
                var grid = AdminTests.Field<GridControl>(form, "gridBancos");
                var table = AdminTests.Field<PortalSelmeVioDataSet>(form, "portalSelmeVioDataSet").Bancos;
                int rows = table.Rows.Count;
                // Column 1 is the bank code and column 2 the name, as the later checks show; each
                // value is typed into the last grid row and committed with EndEdit.
                Action<int, string> type = (column, text) =>
                {
                    grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[column];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = text;
                    grid.EndEdit();
                };
                // The non-public ProcessCmdKey is invoked with Insert, as a key press would reach
                // the grid.
                Action insert = () => typeof(GridControl).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new Message(), Keys.Insert });

                // The Insert key appends a row; a code without a name, then Insert again
                grid.Focus();
                insert();
                type(1, "903");
                // Answer is started before the action so that it catches the message the action
                // shows.
                Task<string> refused = AdminTests.Answer();
                insert();
                Assert.Equal("Column 'NomeBanco' does not allow nulls.", await refused);
                // The refused row stays in the grid for correcting but does not reach the table.
                Assert.Equal(rows, table.Rows.Count);
                Assert.Equal(rows + 1, grid.RowCount);

                // corrected, the row goes to the table when it is left, with no message
                type(2, "Banco Teste");
                insert();
                Assert.Equal(rows + 1, table.Rows.Count);
                Assert.Equal("903", table.Rows[rows]["CodigoBanco"]);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Modal);
            });
        }
    }
}
