using Microsoft.Data.Sqlite;
using MySql.Data.MySqlClient;
using PrinterTuxAgent.Formularios;
using PrinterTuxAgent.Util;
using System;
using System.Text;

namespace PrinterTuxAgent.DAO
{
    /// <summary>
    /// Loads of the central tables into the local store, and the lookups that recording a job
    /// needs.
    /// </summary>
    class UtilDAO
    {
        public Boolean InsertOrUpdateCargaUsuario()
        {
            return carregaTabela("usuario");
        }
        public Boolean InsertOrUpdateCargaImpressoras()
        {
            return carregaTabela("impressora");
        }
        public Boolean InsertOrUpdateCentroCusto()
        {
            return carregaTabela("centro_custo");
        }
        public Boolean InsertOrUpdatePolitica()
        {
            return carregaTabela("politica");
        }
        public Boolean CargaGrupo()
        {
            return carregaTabela("grupo");
        }
        public Boolean CargaGrupop()
        {
            return carregaTabela("grupop");
        }
        public Boolean CargaModp()
        {
            return carregaTabela("modp");
        }

        /// <summary>
        /// Copies every row of a central table into the local table of the same name and columns:
        /// a new key is inserted and a known key has its row replaced by the central one. On
        /// failure it logs and returns false; the caller shows the message.
        /// </summary>
        private Boolean carregaTabela(String tabela)
        {
            Boolean result = false;
            var conmysql = ConnectionDAO.getConnectionM();
            var consql = ConnectionDAO.getConnectionS();
            try
            {
                conmysql.Open();
                consql.Open();
                MySqlCommand cmtmysql = new MySqlCommand("SELECT * FROM " + tabela, conmysql);
                MySqlDataReader readmysql = cmtmysql.ExecuteReader();
                while (readmysql.Read())
                {
                    StringBuilder colunas = new StringBuilder();
                    StringBuilder valores = new StringBuilder();
                    SqliteCommand cmdql = consql.CreateCommand();
                    for (int c = 0; c < readmysql.FieldCount; c++)
                    {
                        colunas.Append((c > 0 ? "," : "") + readmysql.GetName(c));
                        valores.Append((c > 0 ? "," : "") + "@p" + c);
                        cmdql.Parameters.AddWithValue("@p" + c, readmysql.GetValue(c));
                    }
                    cmdql.CommandText = "INSERT OR REPLACE INTO " + tabela + " (" + colunas + ") values (" + valores + ")";
                    cmdql.ExecuteNonQuery();
                }
                result = true;
            }
            catch (Exception ex)
            {
                RegistraLog.Log("carregaTabela " + tabela + " ->> " + ex.Message, "ArquivoLog.tux");
                result = false;
            }
            finally
            {
                conmysql.Close();
                consql.Close();
            }
            return result;
        }

        /// <summary>
        /// The user's highest key in the central impressoes table, 0 when the user has none.
        /// </summary>
        public int ultimaImpressaoByUser(int codUsuario)
        {
            return ultimaImpressao("SELECT MAX(cod_impressoes) FROM impressoes WHERE cod_usuario = @cod_usuario", codUsuario);
        }
        /// <summary>
        /// The user's highest key in the central impressao_segura table, 0 when the user has none.
        /// </summary>
        public int ultimaImpressaoSegByUser(int codUsuario)
        {
            return ultimaImpressao("SELECT MAX(cod_impressao_segura) FROM impressao_segura WHERE cod_usuario = @cod_usuario", codUsuario);
        }
        private int ultimaImpressao(String consulta, int codUsuario)
        {
            int result = 0;
            var conmysql = ConnectionDAO.getConnectionM();
            try
            {
                conmysql.Open();
                MySqlCommand cmtmysql = new MySqlCommand(consulta, conmysql);
                cmtmysql.Parameters.AddWithValue("@cod_usuario", codUsuario);
                object ultima = cmtmysql.ExecuteScalar();
                result = ultima.Equals(DBNull.Value) ? 0 : Convert.ToInt32(ultima);
            }
            catch (Exception ex)
            {
                var frmMsg = new frmMsg("[Exceção: ]" + ex.Message);
                frmMsg.ShowDialog();
                RegistraLog.Log(ex.Message, "ArquivoLog.tux");
                throw;
            }
            finally
            {
                conmysql.Close();
            }
            return result;
        }
        /// <summary>
        /// cod_impressora of the local printer whose nome_impressora is the queue name, 0 when none.
        /// </summary>
        public int codImpressora(String nomeFila)
        {
            int result = 0;
            var consql = ConnectionDAO.getConnectionS();
            try
            {
                consql.Open();
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT cod_impressora FROM impressora WHERE nome_impressora = @nome_impressora");

                SqliteCommand cmdql = new SqliteCommand(sql.ToString(), consql);
                cmdql.Parameters.AddWithValue("@nome_impressora", nomeFila);
                object cod = cmdql.ExecuteScalar();
                result = cod == null ? 0 : Convert.ToInt32(cod);
            }
            catch (Exception ex)
            {
                var frmMsg = new frmMsg("[Exceção: ]" + ex.Message);
                frmMsg.ShowDialog();
                RegistraLog.Log(ex.Message, "ArquivoLog.tux");
                throw;
            }
            finally
            {
                consql.Close();
            }
            return result;
        }
    }
}
