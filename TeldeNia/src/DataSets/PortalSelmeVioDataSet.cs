/*
 * Defines an in-memory DataSet with the Bancos and Users tables, and an adapter base that moves
 * their rows to and from MySQL. Each adapter call builds a new MySqlDataAdapter whose SELECT,
 * INSERT, UPDATE and DELETE are assembled from the DataTable's column names, with the key column
 * kept apart from the rest. Fill loads rows, emptying the table first unless ClearBeforeFill is
 * false. Update writes pending row changes and, for inserts, copies the key the database generated
 * back into the row, replacing the negative key the DataSet gave it.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace TeldeNia.DataSets
{
    /// <summary>
    /// The typed DataSet of the PortalSelmeVio database: the Bancos and Users tables.
    /// </summary>
    public class PortalSelmeVioDataSet : DataSet
    {
        public DataTable Bancos { get; }
        public DataTable Users { get; }

        public PortalSelmeVioDataSet()
        {
            DataSetName = "PortalSelmeVioDataSet";
            Bancos = Tables.Add("Bancos");
            var idBanco = Bancos.Columns.Add("IdBanco", typeof(int));
            idBanco.AutoIncrement = true;
            // New rows get keys -1, -2, -3 and so on, which cannot clash with the positive keys
            // read from the database until an insert replaces them.
            idBanco.AutoIncrementSeed = -1;
            idBanco.AutoIncrementStep = -1;
            // NOT NULL in the schema, so the table refuses a row without them.
            Bancos.Columns.Add("CodigoBanco", typeof(string)).AllowDBNull = false;
            Bancos.Columns.Add("NomeBanco", typeof(string)).AllowDBNull = false;
            Bancos.PrimaryKey = new[] { idBanco };
            Users = Tables.Add("Users");
            Users.Columns.Add("IdUser", typeof(int));
        }
    }
}

namespace TeldeNia.DataSets.PortalSelmeVioDataSetTableAdapters
{
    /// <summary>
    /// Reads and writes a table of PortalSelmeVioDataSet in the database table of the same name
    /// (Settings.PortalSelmeVioConnectionString), by the DataTable's columns; the key is
    /// auto-increment.
    /// </summary>
    public abstract class MySqlTableAdapter
    {
        private readonly string table, key;

        protected MySqlTableAdapter(string table, string key)
        {
            this.table = table;
            this.key = key;
        }

        public bool ClearBeforeFill { get; set; } = true;

        public int Fill(DataTable dataTable)
        {
            if (ClearBeforeFill)
                dataTable.Clear();
            using (var adapter = Adapter(dataTable))
                return adapter.Fill(dataTable);
        }

        /// <summary>
        /// Writes the added, changed and deleted rows; an insert brings the new key back to its
        /// row.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            using (var adapter = Adapter(dataTable))
                return adapter.Update(dataTable);
        }

        private MySqlDataAdapter Adapter(DataTable dataTable)
        {
            // The key is left out of the column list, so inserts and updates never write it; for
            // Bancos the list is CodigoBanco, NomeBanco, giving SELECT IdBanco, CodigoBanco,
            // NomeBanco FROM Bancos.
            var columns = dataTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != key).ToList();
            var connection = new MySqlConnection(Properties.Settings.Default.PortalSelmeVioConnectionString);
            // UpdateBatchSize 1 sends each row's command on its own, so the record an insert
            // returns can be matched to that row.
            var adapter = new MySqlDataAdapter($"SELECT {key}{string.Concat(columns.Select(c => ", " + c))} FROM {table}", connection) { UpdateBatchSize = 1 };
            adapter.InsertCommand = Command(connection, columns,
                $"INSERT INTO {table} ({string.Join(", ", columns)}) VALUES ({string.Join(", ", columns.Select(c => "@" + c))}); SELECT LAST_INSERT_ID() AS {key}");
            // The row returned by SELECT LAST_INSERT_ID(), whose column is named like the key,
            // overwrites the row's temporary key.
            adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
            adapter.UpdateCommand = Command(connection, columns,
                $"UPDATE {table} SET {string.Join(", ", columns.Select(c => c + " = @" + c))} WHERE {key} = @Original_{key}");
            adapter.DeleteCommand = Command(connection, new List<string>(), $"DELETE FROM {table} WHERE {key} = @Original_{key}");
            adapter.UpdateCommand.UpdatedRowSource = adapter.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;
            return adapter;
        }

        private MySqlCommand Command(MySqlConnection connection, List<string> columns, string sql)
        {
            var command = new MySqlCommand(sql, connection);
            foreach (var column in columns)
                command.Parameters.Add(new MySqlParameter("@" + column, null) { SourceColumn = column });
            // Update and delete find the row by its key as read from the database (the Original
            // version), not by its current value.
            if (sql.Contains("@Original_"))
                command.Parameters.Add(new MySqlParameter("@Original_" + key, null) { SourceColumn = key, SourceVersion = DataRowVersion.Original });
            return command;
        }
    }

    public class BancosTableAdapter : MySqlTableAdapter
    {
        public BancosTableAdapter() : base("Bancos", "IdBanco") { }
    }

    public class UsersTableAdapter : MySqlTableAdapter
    {
        public UsersTableAdapter() : base("Users", "IdUser") { }
    }
}
