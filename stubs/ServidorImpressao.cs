// Stand-in for the print server behind the ports named TUX-<virtual queue>. When such a job is
// resumed, it accounts the job in the central database as the server does (impressao_segura with a
// job code when the user's policy has impressao_segura 1, else impressoes; the user is found by the
// job's user name, else by its submitter) and takes the job off the queue. The database is named by
// the environment variable PRINTERTUX_SERVIDOR_BD (a MySQL connection string; default: the
// agent's default settings).
using MySql.Data.MySqlClient;
using System;
using System.IO;

namespace SpoolerStub
{
    static class ServidorImpressao
    {
        public static void Contabiliza(string fila, int id)
        {
            var campos = Spool.Le(Spool.Arquivo(fila, id));
            string login = campos["user"] != "" ? campos["user"] : campos["submitter"];
            int paginas = int.Parse(campos["pages"]) * int.Parse(campos["copies"]);
            int codUsuario = 0, segura = 0;
            using (var cn = new MySqlConnection(Environment.GetEnvironmentVariable("PRINTERTUX_SERVIDOR_BD") ?? "Server=localhost;Database=PRINTERTUX;Uid=printertux;Pwd=printertux;"))
            {
                cn.Open();
                var cmd = new MySqlCommand("SELECT usuario.cod_usuario, politica.impressao_segura FROM usuario JOIN politica ON politica.cod_grupo = usuario.cod_grupo WHERE usuario.login = @login", cn);
                cmd.Parameters.AddWithValue("@login", login);
                using (var dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        codUsuario = dr.GetInt32(0);
                        segura = dr.IsDBNull(1) ? 0 : dr.GetInt32(1);
                    }
                }
                cmd = new MySqlCommand(segura == 1
                    ? "INSERT INTO impressao_segura (cod_usuario, cod_job, paginas) VALUES (@usuario, @job, @paginas)"
                    : "INSERT INTO impressoes (cod_usuario, job_numero, nome_documento, paginas) VALUES (@usuario, @job, @documento, @paginas)", cn);
                cmd.Parameters.AddWithValue("@usuario", codUsuario);
                cmd.Parameters.AddWithValue("@job", segura == 1 ? fila + "-" + id : id.ToString());
                cmd.Parameters.AddWithValue("@documento", campos["document"]);
                cmd.Parameters.AddWithValue("@paginas", paginas);
                cmd.ExecuteNonQuery();
            }
            File.Delete(Spool.Arquivo(fila, id));
        }
    }
}
