/*
 * Runs SQL against the SQLite database named by the "centre" connection string and returns the
 * rows as a DataTable.
 */
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

public class Db
{
    // Values are bound as @p0, @p1 and so on.
    public static DataTable Run(string sql, params object[] values)
    {
        using (var con = new SqliteConnection(ConfigurationManager.ConnectionStrings["centre"].ConnectionString))
        {
            var cmd = new SqliteCommand(sql, con);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            var dt = new DataTable();
            // Fill opens and closes the connection itself; statements that return no rows give an
            // empty table.
            new SqliteDataAdapter(cmd).Fill(dt);
            return dt;
        }
    }
}
