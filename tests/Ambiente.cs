using Microsoft.Data.Sqlite;
using PrinterTuxAgent.DAO;
using PrinterTuxAgent.Formularios;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrinterTuxAgent.Tests
{
    /// <summary>
    /// The databases and the stand-in spooler of the tests, and the answers to the dialogs that
    /// the agent opens.
    /// </summary>
    static class Ambiente
    {
        static readonly string raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        /// <summary>
        /// Central database from the schema and the example data, an empty local store, and a new
        /// spooler with Fila01 (in every policy) and Fila02 (in none).
        /// </summary>
        public static void Recria()
        {
            Executa(ConnectionDAO.getConnectionM(), Esquema("central.sql") + Esquema("exemplo.sql"));
            string local = ConnectionDAO.getConnectionS().DataSource;
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            SqliteConnection.ClearAllPools();
            File.Delete(local);
            Executa(ConnectionDAO.getConnectionS(), Esquema("local.sql"));
            Environment.SetEnvironmentVariable("PRINTERTUX_SPOOL", Path.Combine(Path.GetTempPath(), "printertux-testes-" + Guid.NewGuid()));
            Spool("addqueue Fila01 TUX-Fila01");
            Spool("addqueue Fila02 TUX-Fila02");
        }

        static string Esquema(string arquivo)
        {
            return File.ReadAllText(Path.Combine(raiz, "src", "Schema", arquivo));
        }

        public static string Spool(string argumentos)
        {
            var bash = Process.Start(new ProcessStartInfo("bash", Path.Combine(raiz, "stubs", "spool.sh") + " " + argumentos) { UseShellExecute = false, RedirectStandardOutput = true });
            string saida = bash.StandardOutput.ReadToEnd().Trim();
            bash.WaitForExit();
            Assert.Equal(0, bash.ExitCode);
            return saida;
        }

        public static string Job(string fila, string id)
        {
            return File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("PRINTERTUX_SPOOL"), fila, id + ".job"));
        }

        public static void Executa(DbConnection cn, string sql)
        {
            using (cn)
            {
                cn.Open();
                var cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first row of the query, null when there is none.
        /// </summary>
        public static object[] Linha(DbConnection cn, string sql)
        {
            using (cn)
            {
                cn.Open();
                var cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                var dr = cmd.ExecuteReader();
                if (!dr.Read())
                    return null;
                var valores = new object[dr.FieldCount];
                dr.GetValues(valores);
                return valores;
            }
        }

        /// <summary>
        /// The texts of the frmMsg dialogs that acao opened, each closed as it opens.
        /// </summary>
        public static List<string> Mensagens(Action acao)
        {
            var mensagens = new List<string>();
            Responde<frmMsg>(f => { mensagens.Add(f.lblMensagem.Text); f.Close(); }, acao);
            return mensagens;
        }

        /// <summary>
        /// Runs acao while a timer answers every form of type T that opens, so a modal dialog does
        /// not hang the test.
        /// </summary>
        public static void Responde<T>(Action<T> resposta, Action acao) where T : Form
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (T form in Application.OpenForms.OfType<T>().ToList())
                    {
                        timer.Stop();
                        resposta(form);
                        timer.Start();
                    }
                };
                timer.Start();
                acao();
            }
        }
    }
}
