/*
 * Holds one MySQL connection. ConnectMySQL has to run first, because the query methods use
 * whatever connection it last opened. ExecuteQueryDataTable does not return its result but leaves
 * it in Dt. Status reads "Disconnected" before the first attempt, "Connected" after a successful
 * open, and the error text after a failed open.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace SelriLio
{
    /// <summary>
    /// Thin wrapper over one MySqlConnection; every call throws on failure.
    /// </summary>
    public class MySQL
    {
        private MySqlConnection m_Connection;

        public MySQL()
        {
            Dt = new DataTable();
            Status = "Disconnected";
        }

        public DataTable Dt { get; private set; }
        public string Status { get; private set; }

        public void ConnectMySQL(string ip, string port, string userId, string password, string databaseName)
        {
            // Reconnecting closes the previous connection first, so only one connection is held at
            // a time.
            if (m_Connection != null)
                m_Connection.Close();
            // A non-numeric port throws at uint.Parse, after the old connection is closed and
            // before the try, so Status keeps its previous text.
            var builder = new MySqlConnectionStringBuilder
            {
                Server = ip,
                Port = uint.Parse(port),
                UserID = userId,
                Password = password,
                CharacterSet = "utf8"
            };
            // With no database name the connection has no default schema, so the SQL has to
            // qualify tables with their schema.
            if (!string.IsNullOrEmpty(databaseName))
                builder.Database = databaseName;
            m_Connection = new MySqlConnection(builder.ConnectionString);
            try
            {
                m_Connection.Open();
                Status = "Connected";
            }
            catch (Exception e)
            {
                Status = e.Message;
                throw;
            }
        }

        public void ConnectionTest()
        {
            // Ping makes a round trip to the server, so a dropped link is caught even though the
            // connection object still exists.
            if (m_Connection == null || !m_Connection.Ping())
                throw new Exception("MySql is disconnected.");
        }

        public void ExecuteNonQuery(string sql)
        {
            using (var command = new MySqlCommand(sql, m_Connection))
                command.ExecuteNonQuery();
        }

        public void ExecuteQueryDataTable(string sql)
        {
            // Fill writes into a fresh table, and Dt is replaced only if it succeeds; when the
            // query throws, Dt keeps the previous result.
            var table = new DataTable();
            using (var adapter = new MySqlDataAdapter(sql, m_Connection))
                adapter.Fill(table);
            Dt = table;
        }
    }
}
