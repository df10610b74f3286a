/*
 * Stores print jobs in a local SQLite table, and reads and updates cost-center and secure-print
 * tables on the MySQL server. Each method takes a new connection from ConnectionDAO, opens it and
 * closes it in finally. On any exception a method first shows a modal frmMsg dialog, then logs the
 * message to ArquivoLog.tux through RegistraLog, and then rethrows. So the Boolean methods return
 * true after success, and on failure the exception reaches the caller instead of a false result.
 * The log entry is written only after the user dismisses the dialog.
 */
using Microsoft.Data.Sqlite;
using MySql.Data.MySqlClient;
using PrinterTuxAgent.Formularios;
using PrinterTuxAgent.Modelo;
using PrinterTuxAgent.Util;
using System;
using System.Text;
using System.Windows.Forms;

namespace PrinterTuxAgent.DAO
{
    class JobDAO
    {
        /// <summary>
        /// Inserts one row into the local impressoes table per call; the statement does no
        /// duplicate check on job_numero.
        /// </summary>
        public Boolean insertImpressoesLocal(Job job)
        {
            Boolean result = false;
            var consql = ConnectionDAO.getConnectionS();
            try
            {
                consql.Open();
                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO impressoes");
                sql.Append("(cod_status_impressao,");//1
                sql.Append("cod_usuario,");//2
                sql.Append("data_impressao,");//3
                sql.Append("hora_impressao,");//4
                sql.Append("job_numero,");//5
                sql.Append("nome_documento,");//6
                sql.Append("paginas,");//7
                sql.Append("estacao,");//8
                sql.Append("cod_formato,");//9
                sql.Append("cod_politica,");//10
                sql.Append("tamanho_pagina,");//11
                sql.Append("obs,");//12
                sql.Append("cod_centro_custo,");//13
                sql.Append("data_atualizacao,"); //14
                sql.Append("cod_impressora) "); //15
                sql.Append("values");
                sql.Append("(@cod_status_impressao," +//1
                    "@cod_usuario," +//2
                    "@data_impressao," +//3
                    "@hora_impressao," + //4
                    "@job_numero," +//5
                    "@nome_documento," + //6
                    "@paginas," +//7
                    "@estacao," +//8
                    "@cod_formato," +//9
                    "@cod_politica," +//10
                    "@tamanho_pagina," + //11
                    "@obs," + //12
                    "@cod_centro_custo," +//13
                    "@data_atualizacao," + //14
                    "@cod_impressora); ");//15

             


                SqliteCommand cmdql = new SqliteCommand(sql.ToString(), consql);

                // Status is always 1 for a locally recorded job, and cod_formato is likewise fixed
                // at 1 below.
                cmdql.Parameters.AddWithValue("@cod_status_impressao", 1);
                cmdql.Parameters.AddWithValue("@cod_usuario", job.Cod_usuario);
                // Date and time are stored as separate text taken from the same timestamp. "H" has
                // no leading zero, so 9:05 becomes "9:05" and 14:30 becomes "14:30". The "/" in
                // the date format is replaced by the current culture's date separator.
                cmdql.Parameters.AddWithValue("@data_impressao", job.Data_impressao.ToString("dd/MM/yyyy"));
                cmdql.Parameters.AddWithValue("@hora_impressao", job.Data_impressao.ToString("H:mm"));
                cmdql.Parameters.AddWithValue("@job_numero", job.Id_job);
                cmdql.Parameters.AddWithValue("@nome_documento", job.Nome_documento_job);
                cmdql.Parameters.AddWithValue("@paginas", job.Quantidade_paginas_job);
                cmdql.Parameters.AddWithValue("@estacao", job.Estacao);
                cmdql.Parameters.AddWithValue("@cod_formato", 1);
                cmdql.Parameters.AddWithValue("@cod_politica", job.Cod_politica);
                cmdql.Parameters.AddWithValue("@tamanho_pagina", job.Tamanho_pagina);
                cmdql.Parameters.AddWithValue("@obs", job.Observacao);
                cmdql.Parameters.AddWithValue("@cod_centro_custo", job.Cod_centro_custo);
                // The update date is the local clock at insertion, with the date only.
                cmdql.Parameters.AddWithValue("@data_atualizacao", DateTime.Now.ToString("dd/MM/yyyy"));
                cmdql.Parameters.AddWithValue("@cod_impressora", job.Cod_impressora);

                // The affected-row count is ignored; success means only that no exception was
                // thrown.
                cmdql.ExecuteNonQuery();
                result = true;
            }
            catch (Exception ex)
            {
                var frmMsg = new frmMsg("[Exceção: ]" + ex.Message);
                frmMsg.ShowDialog();
                RegistraLog.Log(ex.Message, "ArquivoLog.tux");
                result = false;
                // A bare throw keeps the original stack trace, and the false assigned above is
                // never returned.
                throw;
            }
            finally
            {
                consql.Close();
                
            }
            return result;
        }
        /// <summary>
        /// Changes only the note and the cost center of the print row whose cod_impressoes equals
        /// cod. If no row matches, it still returns true, because the affected count is not
        /// checked.
        /// </summary>
        public Boolean updateImpressoesTux(Job job,int cod)
        {
            Boolean result = false;
            var conmysql = ConnectionDAO.getConnectionM();
            try
            {
                conmysql.Open();
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE impressoes SET obs=@obs,cod_centro_custo=@cod_centro_custo WHERE cod_impressoes =@cod;");
               
                MySqlCommand cmtmysql = new MySqlCommand(sql.ToString(), conmysql);
                cmtmysql.Parameters.AddWithValue("@obs", job.Observacao);
                cmtmysql.Parameters.AddWithValue("@cod_centro_custo", job.Cod_centro_custo);
                cmtmysql.Parameters.AddWithValue("@cod", cod);
                cmtmysql.ExecuteNonQuery();
                result = true;
            }
            catch (Exception ex)
            {
                var frmMsg = new frmMsg("[Exceção: ]" + ex.Message);
                frmMsg.ShowDialog();
                RegistraLog.Log(ex.Message, "ArquivoLog.tux");
                result = false;
                throw;
            }
            finally
            {
                conmysql.Close();
            }
            return result;
        }
        public Boolean updateImpressoesSeguraTux(Job job, int cod)
        {
            Boolean result = false;
            var conmysql = ConnectionDAO.getConnectionM();
            try
            {
                conmysql.Open();
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE impressao_segura SET nome_documento=@nome_documento,cod_usuario=@cod_usuario,tamanho_pagina=@tam,estacao=@estacao WHERE cod_impressao_segura =@cod;");

                MySqlCommand cmtmysql = new MySqlCommand(sql.ToString(), conmysql);
                cmtmysql.Parameters.AddWithValue("@estacao", job.Estacao);
                cmtmysql.Parameters.AddWithValue("@nome_documento", job.Nome_documento_job);
                cmtmysql.Parameters.AddWithValue("@cod_usuario", job.Cod_usuario);
                cmtmysql.Parameters.AddWithValue("@tam", job.Tamanho_pagina);
                cmtmysql.Parameters.AddWithValue("@cod", cod);
                cmtmysql.ExecuteNonQuery();
                result = true;
            }
            catch (Exception ex)
            {
                var frmMsg = new frmMsg("[Exceção: ]" + ex.Message);
                frmMsg.ShowDialog();
                RegistraLog.Log(ex.Message, "ArquivoLog.tux");
                result = false;
                throw;
            }
            finally
            {
                conmysql.Close();
            }
            return result;
        }
        /// <summary>
        /// Returns the cost-center code for an exact name match. If several rows share the name,
        /// the last one read wins. No match returns 0, which callers cannot tell apart from a
        /// stored code of 0.
        /// </summary>
        public int getCcusto(String nome)
        {
            int result = 0;
            var conmysql = ConnectionDAO.getConnectionM();
            try
            {
                conmysql.Open();
                StringBuilder sql = new StringBuilder();
                sql.Append(" Select cod_centro_custo FROM centro_custo WHERE nome_centro_custo = @nome_ccusto");


                MySqlCommand cmtmysql = new MySqlCommand(sql.ToString(), conmysql);
                cmtmysql.Parameters.AddWithValue("@nome_ccusto", nome);

                MySqlDataReader readmysql = cmtmysql.ExecuteReader();
                if (readmysql.HasRows)
                {
                    while (readmysql.Read())
                    {
                        // GetInt32 throws if the column holds SQL NULL, and that goes through the
                        // catch below.
                        result =readmysql.GetInt32(0);
                    }
                }
                else {
                    result = 0;
                }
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
        /// Appends cost-center names to the given combo box without clearing it first, so calling
        /// it twice lists every name twice.
        /// </summary>
        public void carregaComboBox(ComboBox combo)
        {
            var conmysql = ConnectionDAO.getConnectionM();
            try
            {
                conmysql.Open();
                StringBuilder sql = new StringBuilder();
                // Filters out rows whose name is the text 'NULL'. Rows with a SQL NULL name also
                // drop out, since a comparison with NULL is never true.
                sql.Append(" Select nome_centro_custo FROM centro_custo WHERE nome_centro_custo <> 'NULL'; ");

                MySqlCommand cmtmysql = new MySqlCommand(sql.ToString(), conmysql);
                MySqlDataReader readmysql = cmtmysql.ExecuteReader();
                if (readmysql.HasRows)
                {
                    while (readmysql.Read())
                    {
                        // GetString reads the first column as text, in reader order, since the
                        // query has no ORDER BY.
                        combo.Items.Add(readmysql.GetString(0));
                    }
                }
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
        }
        /// <summary>
        /// Runs in two steps on one connection. It first reads the cod_job of the secure-print row
        /// cod, then inserts a link row joining that secure-print code, the job code and the job's
        /// cost center.
        /// </summary>
        public Boolean InsertImpressões_ImpressoesSeg(Job job, int cod)
        {
            Boolean result = false;
            // If the select finds no row, this initial value is what gets inserted as codJob.
            string codigo_job = "";
            var conmysql = ConnectionDAO.getConnectionM();
            try
            {
                conmysql.Open();
                StringBuilder sql = new StringBuilder();
                sql.Append(" Select cod_job FROM impressao_segura WHERE cod_impressao_segura = @cod; ");

                MySqlCommand cmtmysql = new MySqlCommand(sql.ToString(), conmysql);
                cmtmysql.Parameters.AddWithValue("@cod", cod);
                MySqlDataReader readmysql = cmtmysql.ExecuteReader();
                if (readmysql.HasRows)
                {
                    while (readmysql.Read())
                    {
                       // With several matching rows, the last cod_job read is the one used.
                       codigo_job = readmysql.GetString(0);
                    }
                }
                // The select's reader is still open here. Closing and reopening releases it, so
                // the insert can run on the same connection object, because a MySQL connection
                // serves one open reader at a time.
                conmysql.Close();
                conmysql.Open();
                StringBuilder sql1 = new StringBuilder();
                sql1.Append("INSERT into impressaosegura_impressoes (codImpSeg,codJob,codCCusto) values (@codImpSeg,@codJob,@codCCusto)");

                MySqlCommand cmtmysql1 = new MySqlCommand(sql1.ToString(), conmysql);
                cmtmysql1.Parameters.AddWithValue("@codCCusto", job.Cod_centro_custo);
                cmtmysql1.Parameters.AddWithValue("@codJob", codigo_job);
                cmtmysql1.Parameters.AddWithValue("@codImpSeg", cod);
                // The select and the insert are separate statements with no transaction. If the
                // insert fails, the earlier read has no lasting effect, and the error is handled
                // like the others.
                cmtmysql1.ExecuteNonQuery();
                result = true;
            }
            catch (Exception ex)
            {
                var frmMsg = new frmMsg("[Exceção: ]" + ex.Message);
                frmMsg.ShowDialog();
                RegistraLog.Log(ex.Message, "ArquivoLog.tux");
                result = false;
                throw;
            }
            finally
            {
                conmysql.Close();
            }
            return result;

        }
        }
 }
