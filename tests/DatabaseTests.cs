using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MySqlConnector;
using TeldeNia.DataSets;
using TeldeNia.DataSets.PortalSelmeVioDataSetTableAdapters;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Bancos table of frmBancos through its table adapter, against the local MariaDB
    /// (started and loaded by 002_TeldeNia/db/start-db.sh when it is not running).
    /// </summary>
    public class DatabaseTests
    {
        static DatabaseTests()
        {
            Stands.Settings();
            var script = Path.GetFullPath(Path.Combine(Stands.Bin, "..", "..", "..", "..", "002_TeldeNia", "db", "start-db.sh"));
            using (var process = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\"") { UseShellExecute = false }))
                process.WaitForExit();
        }

        [Fact]
        public void UpdateWritesAddedChangedAndDeletedRowsAndFillReadsThemBack()
        {
            string marker = "Teste " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var dataSet = new PortalSelmeVioDataSet();
            var adapter = new BancosTableAdapter();
            adapter.Fill(dataSet.Bancos);
            var first = dataSet.Bancos.Rows.Add(null, "901", marker + " A");
            var second = dataSet.Bancos.Rows.Add(null, "902", marker + " B");
            Assert.Equal(2, adapter.Update(dataSet.Bancos));
            Assert.True((int)first["IdBanco"] > 0 && (int)second["IdBanco"] > (int)first["IdBanco"]);

            first["NomeBanco"] = marker + " A2";
            second.Delete();
            Assert.Equal(2, adapter.Update(dataSet.Bancos));

            var reopened = new PortalSelmeVioDataSet();
            adapter.Fill(reopened.Bancos);
            var mine = reopened.Bancos.Rows.Cast<System.Data.DataRow>().Where(r => ((string)r["NomeBanco"]).StartsWith(marker)).ToList();
            Assert.Single(mine);
            Assert.Equal(first["IdBanco"], mine[0]["IdBanco"]);
            Assert.Equal("901", mine[0]["CodigoBanco"]);
            Assert.Equal(marker + " A2", mine[0]["NomeBanco"]);

            first.Delete();
            adapter.Update(dataSet.Bancos);
        }

        [Fact]
        public void SavingARowWithAnEmptyRequiredFieldIsRefusedAndKeepsTheRowPending()
        {
            var dataSet = new PortalSelmeVioDataSet();
            var row = dataSet.Bancos.Rows.Add(null, "903", null);
            Assert.Throws<MySqlException>(() => new BancosTableAdapter().Update(dataSet.Bancos));
            Assert.Equal(System.Data.DataRowState.Added, row.RowState);
        }
    }
}
