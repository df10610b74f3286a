/*
 * Builds connections to a MySQL server and to a local SQLite file, and offers a check for each
 * that opens and closes one connection. Each factory call creates a new unopened connection and
 * also stores it in a static field, which the next call overwrites. Callers open and close what
 * they get. The two test methods return false on any exception while opening.
 */
using MySql.Data.MySqlClient;
using Microsoft.Data.Sqlite;
using PrinterTuxAgent.Properties;
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace PrinterTuxAgent.DAO
{
    public sealed class ConnectionDAO
    {
        /// <summary>
        /// Holds only the most recent connection from getConnectionM; nothing else in this class
        /// reads it.
        /// </summary>
        private static MySqlConnection connmysql;
        private static SqliteConnection consqlite;
        public static MySqlConnection getConnectionM()
        {
            // Server, user and password come from application settings. The database name is
            // fixed, and the values are joined as they are with no escaping.
            connmysql = new MySqlConnection("Server=" + Settings.Default.CaminhoBD + ";Database=" + "PRINTERTUX" + ";Uid=" + Settings.Default.UsuarioBD + ";Pwd=" + Settings.Default.SenhaBD + ";");
            return connmysql;
        }

        public static SqliteConnection getConnectionS()
        {
            string appPasta = "PrinterTuxAgentApp";
            // Uses the root of the drive the program runs from, not its folder. For example, a
            // base directory of C:\Apps\Agent\ gives C:\PrinterTuxAgentApp\banco.sqlite.
            string appcaminho = Path.Combine(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory), appPasta, "banco.sqlite");
            consqlite = new SqliteConnection("Data Source=" + appcaminho);
            return consqlite;
        }

        public static Boolean testaConexaoMysql()
        {
            Boolean result = true;
            var con = ConnectionDAO.getConnectionM();
            try
            {
                con.Open();
            }
            catch
            {
                // The catch-all turns any failure into false, so the caller never learns the
                // reason.
                result = false;
               
            }
            finally
            {
                // Runs even when Open threw, so the connection is left closed in both outcomes.
                con.Close();
            }
            return result;

        }
        public static Boolean testaConexaoSqlite()
        {
            Boolean result = true;
            var con = ConnectionDAO.getConnectionS();
            try
            {
                con.Open();

            }
            catch
            {
                result = false;
            }
            finally
            {
                con.Close();
            }
            return result;
        }
    }
}
