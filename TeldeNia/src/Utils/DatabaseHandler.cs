/*
 * Reads and writes single cells of a DataTable keyed by an integer in its first column. Both
 * accessors find the row through GetRowFromId, and they return null or do nothing when no row has
 * that key.
 */
using System.Data;

namespace TeldeNia.Utils
{
    class DatabaseHandler
    {
        public static DataRow GetRowFromId(DataTable table, int id)
        {
            DataRow row = null;

            DataColumn column = table.Columns[0];
            // Scans from the last row back, so with duplicate keys the later row wins. Unboxing to
            // int throws if the first column holds another type.
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                row = table.Rows[i];
                if ((int)row[column] == id)
                {
                    return row;
                }
            }
            return null;
        }

        public static object GetDatabaseValue(DataTable table, int id, string columnName)
        {
            DataRow row = GetRowFromId(table, id);
            if (row != null)
            {
                DataColumn column = table.Columns[columnName];
                if (row[column] != null)
                {
                    return row[column];
                }
            }
            return null;
        }

        public static void SetDatabaseValue(DataTable table, int id, string columnName, object value)
        {
            DataRow row = GetRowFromId(table, id);
            if (row != null)
            {
                DataColumn column = table.Columns[columnName];
                row[column] = value;
            }
        }
    }
}
