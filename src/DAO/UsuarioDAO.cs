/*
 * Looks up print users in a MySQL database and checks their credentials, policy, cost centers,
 * quotas and allowed printer queues. Each method gets its own connection from
 * ConnectionDAO.getConnectionM, opens it, runs one parameterized query, reads the result and
 * closes the connection in finally. The "Completo" loaders build a Usuario from a join of user,
 * policy, policy type and config rows. For each row they call getPolitica, getCentroCusto,
 * getSilent and getQuotas, and each of those opens a second connection while the outer reader is
 * still open. Every catch block shows a frmMsg dialog, appends to ArquivoLog.tux through
 * RegistraLog and rethrows with throw;, so the caller still receives the original exception.
 */
using PrinterTuxAgent.Formularios;
using PrinterTuxAgent.Modelo;
using PrinterTuxAgent.Util;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Text;
using System.Printing;
using System.Text;

namespace PrinterTuxAgent.DAO
{
    /// <summary>
    /// Holds no state; each method builds and closes its own MySqlConnection, so calls do not
    /// depend on each other's order.
    /// </summary>
    class UsuarioDAO
    {
        /// <summary>
        /// Returns true when at least one usuario row has both this login and this pin, and false
        /// when none does. On a database error it shows the dialog, logs and rethrows, so the
        /// caller gets the exception rather than a false result.
        /// </summary>
        public Boolean validaUsuarioSenha(String usuario, String pin)
        {
            Boolean retorno = false;
            // The connection is obtained outside the try, so a failure inside getConnectionM
            // itself is neither shown nor logged here.
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();
                StringBuilder strSql = new StringBuilder();

                strSql.Append("SELECT cod_usuario FROM usuario WHERE login =@usuario AND pin=@pin");

                MySqlCommand cmdUsuario = new MySqlCommand(strSql.ToString(), cn);
                cmdUsuario.Parameters.AddWithValue("@usuario", usuario);
                cmdUsuario.Parameters.AddWithValue("@pin", pin);

                MySqlDataReader drUsuario = cmdUsuario.ExecuteReader();

                // Only the existence of a row matters here; no row is read and cod_usuario is
                // never used.
                if (drUsuario.HasRows)
                {
                    retorno = true;
                }
                else
                {
                    retorno = false;
                }
            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("validaUsuarioSenha ->> " + ex.Message, @"ArquivoLog.tux");
                retorno = false;
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed before the method
                // returns or the exception propagates.
                cn.Close();
            }

            return retorno;
        }
        /// <summary>
        /// Maps each cost center code linked to the user to its name. The caller always gets at
        /// least one entry, because an empty result becomes the single pair 0 → "".
        /// </summary>
        public Dictionary<int, String> getCentroCusto(int codUsuario)
        {
            Dictionary<int, string> retorno = new Dictionary<int, String>();
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();
                StringBuilder strSql = new StringBuilder();

                // The RIGHT JOIN keeps every usuario_centro_custo link, but the WHERE on
                // nome_centro_custo drops links whose cost center is missing, since NULL <> 'NULL'
                // is not true. It also drops any center whose name is literally the text NULL.
                strSql.Append("select centro_custo.cod_centro_custo, centro_custo.nome_centro_custo from centro_custo RIGHT JOIN usuario_centro_custo ON usuario_centro_custo.cod_centro_custo = centro_custo.cod_centro_custo where nome_centro_custo <> 'NULL' and cod_usuario = @codUsuario");

                MySqlCommand cmdUsuario = new MySqlCommand(strSql.ToString(), cn);
                cmdUsuario.Parameters.AddWithValue("@codUsuario", codUsuario);
                
                MySqlDataReader drUsuario = cmdUsuario.ExecuteReader();


                if (drUsuario.HasRows)
                {
                    while (drUsuario.Read())
                    {
                        // Dictionary.Add throws on a repeated key. If the user is linked twice to
                        // the same center, the exception reaches the catch, which shows the
                        // dialog, logs and rethrows instead of returning a partial map.
                        retorno.Add(drUsuario.GetInt32(drUsuario.GetOrdinal("cod_centro_custo")), drUsuario.GetString(drUsuario.GetOrdinal("nome_centro_custo")));
                    }
                }
                else
                {
                    // Sentinel entry: code 0 with an empty name means the user has no usable cost
                    // center.
                    retorno.Add(0, "");
                }

            }

            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getCentroCusto ->> " + ex.Message, @"ArquivoLog.tux");
                throw;
            }
            finally
            {
                cn.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Loads a basic Usuario (Id, Nome, policy code, cost centers) for a login and pin pair, or
        /// returns null when no row matches. The other Usuario fields stay at their defaults.
        /// </summary>
        public Usuario getUsuario(String usuario, String senha)
        {

            Usuario usu = new Usuario();
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();
                StringBuilder strSql = new StringBuilder();
                                
                strSql.Append("SELECT * FROM usuario WHERE login =@usuario AND pin=@pin");

                MySqlCommand cmdUsuario = new MySqlCommand(strSql.ToString(), cn);
                cmdUsuario.Parameters.AddWithValue("@usuario", usuario);
                cmdUsuario.Parameters.AddWithValue("@pin", senha);

                MySqlDataReader drUsuario = cmdUsuario.ExecuteReader();

                
                if (drUsuario.HasRows)
                {
                    // If several rows match, each pass overwrites the same object, so the last row
                    // read wins.
                    while (drUsuario.Read())
                    {
                        usu.Id = drUsuario.GetInt32(drUsuario.GetOrdinal("cod_usuario"));
                        usu.Nome = drUsuario.GetString(drUsuario.GetOrdinal("nome"));
                        // getPolitica and getCentroCusto each open a separate connection while
                        // this reader is still open on cn; they need usu.Id, which is set on the
                        // line before.
                        usu.Cod_politica = getPolitica(usu.Id);
                        usu.Dict_centro_custo = getCentroCusto(usu.Id);
                    }
                }
                else
                {
                    // Null is the "not found" signal; callers have to check for it before using
                    // the result.
                    usu = null;

                }
            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getUsuario ->> " + ex.Message, @"ArquivoLog.tux");
                throw;
            }
            finally
            {
                cn.Close();
            }

            return usu;
        }


        /// <summary>
        /// Same as getUsuario but matches by pin alone. When several users share a pin, the object
        /// describes whichever row was read last.
        /// </summary>
        public Usuario getUsuarioPin(string pin)
        {

            Usuario usu = new Usuario();
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();
                StringBuilder strSql = new StringBuilder();

                strSql.Append("SELECT * FROM usuario WHERE pin=@pin");

                MySqlCommand cmdUsuario = new MySqlCommand(strSql.ToString(), cn);
                cmdUsuario.Parameters.AddWithValue("@pin", pin);

                MySqlDataReader drUsuario = cmdUsuario.ExecuteReader();


                if (drUsuario.HasRows)
                {
                    while (drUsuario.Read())
                    {
                        usu.Id = drUsuario.GetInt32(drUsuario.GetOrdinal("cod_usuario"));
                        usu.Nome = drUsuario.GetString(drUsuario.GetOrdinal("nome"));
                        usu.Cod_politica = getPolitica(usu.Id);
                        usu.Dict_centro_custo = getCentroCusto(usu.Id);
                    }
                }
                else
                {
                    usu = null;

                }
            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getUsuarioPin ->> " + ex.Message, @"ArquivoLog.tux");
                throw;
            }
            finally
            {
                cn.Close();
            }

            return usu;
        }

        /// <summary>
        /// Loads the full Usuario for a pin: identity, group, policy flags, cost center setting,
        /// silent flag and paper quotas. Returns null when the join yields no row.
        /// </summary>
        public Usuario getUsuarioPinCompleto(string pin)
        {

            Usuario usu = new Usuario();
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();
                StringBuilder strSql = new StringBuilder();
                // Implicit join of four tables. The config table is restricted to the single row
                // named centro_de_custo, so if that row is missing, or the user's group has no
                // policy with a valid policy type, no row comes back and the method returns null.
                // One row is produced per matching policy of the group.
                strSql.Append("SELECT tipo_politica.tabela_modulo_perl,usuario.*, politica.quota_infinita,politica.impressao_segura,config.valor " +
                               " FROM tipo_politica, politica, usuario, config WHERE usuario.pin = @pin AND config.nome =@centro_de_custo AND politica.cod_grupo = usuario.cod_grupo AND tipo_politica.cod_tipo_politica = politica.cod_tipo_politica;");

                MySqlCommand cmdUsuario = new MySqlCommand(strSql.ToString(), cn);
                cmdUsuario.Parameters.AddWithValue("@pin", pin);
                // The parameter value is the fixed config key, not user input; it selects which
                // config row supplies the valor column.
                cmdUsuario.Parameters.AddWithValue("@centro_de_custo", "centro_de_custo");

                MySqlDataReader drUsuario = cmdUsuario.ExecuteReader();


                if (drUsuario.HasRows)
                {
                    while (drUsuario.Read())
                    {
                        usu.Id = drUsuario.GetInt32(drUsuario.GetOrdinal("cod_usuario"));
                        usu.Cod_grupo = drUsuario.GetInt32(drUsuario.GetOrdinal("cod_grupo"));
                        usu.Login = drUsuario.GetString(drUsuario.GetOrdinal("login"));
                        usu.Nome = drUsuario.GetString(drUsuario.GetOrdinal("nome"));
                        // The pin column is read as text and parsed, so a pin holding non-digits
                        // or exceeding int range raises an exception that goes through the catch
                        // and is rethrown.
                        usu.Pin = int.Parse(drUsuario.GetString(drUsuario.GetOrdinal("pin")));
                        usu.Cod_politica = getPolitica(usu.Id);
                        usu.Dict_centro_custo = getCentroCusto(usu.Id);
                        // -99 marks a NULL column. This applies to cod_apontamento and to the two
                        // policy flags on the next lines, which keeps 0 and 1 available as real
                        // values.
                        usu.Cod_apontamento = drUsuario["cod_apontamento"].Equals(DBNull.Value) ? -99 : drUsuario.GetInt32(drUsuario.GetOrdinal("cod_apontamento"));
                        usu.Cota_infinita = drUsuario["quota_infinita"].Equals(DBNull.Value) ? -99 : drUsuario.GetInt32(drUsuario.GetOrdinal("quota_infinita"));
                        usu.Impressao_segura = drUsuario["impressao_segura"].Equals(DBNull.Value) ? -99 : drUsuario.GetInt32(drUsuario.GetOrdinal("impressao_segura"));
                        // Cost center mode is 1 only when the config value is exactly "sim"; the
                        // comparison is case-sensitive, so "Sim" or "SIM" gives 0.
                        usu.Centrocustoativado = drUsuario["valor"].ToString().Equals("sim") ? 1 : 0;
                        usu.Silent = getSilent(usu.Login) == "nulo";

                        // Must run after Pin and Cod_grupo are set, because getQuotas uses both as
                        // query parameters and writes the four quotas straight into usu.
                        getQuotas(usu, drUsuario.GetString(drUsuario.GetOrdinal("tabela_modulo_perl")));
                    }
                }
                else
                {
                    usu = null;

                }
            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getUsuarioPinCompleto ->> " + ex.Message, @"ArquivoLog.tux");
                throw;
            }
            finally
            {
                cn.Close();
            }
            return usu;
        }

        /// <summary>
        /// Same as getUsuarioPinCompleto, but the user row must match both pin and login, so a pin
        /// shared between users resolves to one person.
        /// </summary>
        public Usuario getUsuarioCompleto(string usuario, string pin)
        {

            Usuario usu = new Usuario();
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try {
                cn.Open();
                StringBuilder strSql = new StringBuilder();

                strSql.Append("SELECT tipo_politica.tabela_modulo_perl,usuario.*,politica.quota_infinita,politica.impressao_segura,config.valor " +
                                " FROM tipo_politica, politica, usuario,config WHERE usuario.pin = @pin AND usuario.login = @login AND config.nome =@centro_de_custo AND politica.cod_grupo = usuario.cod_grupo AND tipo_politica.cod_tipo_politica = politica.cod_tipo_politica");

                MySqlCommand cmdUsuario = new MySqlCommand(strSql.ToString(), cn);
                cmdUsuario.Parameters.AddWithValue("@pin", pin);
                cmdUsuario.Parameters.AddWithValue("@login", usuario);
                cmdUsuario.Parameters.AddWithValue("@centro_de_custo", "centro_de_custo");

                MySqlDataReader drUsuario = cmdUsuario.ExecuteReader();


                if (drUsuario.HasRows)
                {
                    while (drUsuario.Read())
                    {
                        usu.Id = drUsuario.GetInt32(drUsuario.GetOrdinal("cod_usuario"));
                        usu.Cod_grupo = drUsuario.GetInt32(drUsuario.GetOrdinal("cod_grupo"));
                        usu.Login = drUsuario.GetString(drUsuario.GetOrdinal("login"));
                        usu.Nome = drUsuario.GetString(drUsuario.GetOrdinal("nome"));
                        usu.Pin = int.Parse(drUsuario.GetString(drUsuario.GetOrdinal("pin")));
                        usu.Cod_politica = getPolitica(usu.Id);
                        usu.Dict_centro_custo = getCentroCusto(usu.Id);
                        usu.Cod_apontamento = drUsuario["cod_apontamento"].Equals(DBNull.Value) ? -99 : drUsuario.GetInt32(drUsuario.GetOrdinal("cod_apontamento"));
                        usu.Cota_infinita = drUsuario["quota_infinita"].Equals(DBNull.Value) ? -99 : drUsuario.GetInt32(drUsuario.GetOrdinal("quota_infinita"));
                        usu.Impressao_segura = drUsuario["impressao_segura"].Equals(DBNull.Value) ? -99 : drUsuario.GetInt32(drUsuario.GetOrdinal("impressao_segura"));
                        usu.Centrocustoativado = drUsuario["valor"].ToString().Equals("sim") ? 1 : 0;
                        // Uses the login argument; since the query filtered on usuario.login =
                        // @login, it names the same user row.
                        usu.Silent = getSilent(usuario) == "nulo";
                        getQuotas(usu, drUsuario.GetString(drUsuario.GetOrdinal("tabela_modulo_perl")));
                    }
                }
                else
                {
                    usu = null;

                }
            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getUsuarioCompleto ->> " + ex.Message, @"ArquivoLog.tux");
                throw;
            }
            finally
            {
                cn.Close();
            }

            return usu;
        }

        /// <summary>
        /// Full loader by login alone, with no pin check; it suits callers that have already
        /// identified the user some other way.
        /// </summary>
        public Usuario getUsuarioLoginCompleto(string usuario)
        {
            Usuario usu = new Usuario();
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();
                StringBuilder strSql = new StringBuilder();

                strSql.Append("SELECT tipo_politica.tabela_modulo_perl,usuario.*,politica.quota_infinita,politica.impressao_segura,config.valor" +
                                " FROM tipo_politica, politica, usuario,config WHERE usuario.login = @login AND politica.cod_grupo = usuario.cod_grupo AND config.nome =@centro_de_custo AND tipo_politica.cod_tipo_politica = politica.cod_tipo_politica");
                                
                MySqlCommand cmdUsuario = new MySqlCommand(strSql.ToString(), cn);
                cmdUsuario.Parameters.AddWithValue("@login", usuario);
                cmdUsuario.Parameters.AddWithValue("@centro_de_custo", "centro_de_custo");

                MySqlDataReader drUsuario = cmdUsuario.ExecuteReader();


                if (drUsuario.HasRows)
                {
                    while (drUsuario.Read())
                    {
                        usu.Id = drUsuario.GetInt32(drUsuario.GetOrdinal("cod_usuario"));
                        usu.Cod_grupo = drUsuario.GetInt32(drUsuario.GetOrdinal("cod_grupo"));
                        usu.Login = drUsuario.GetString(drUsuario.GetOrdinal("login"));
                        usu.Nome = drUsuario.GetString(drUsuario.GetOrdinal("nome"));
                        usu.Pin = int.Parse(drUsuario.GetString(drUsuario.GetOrdinal("pin")));
                        usu.Cod_politica = getPolitica(usu.Id);
                        usu.Dict_centro_custo = getCentroCusto(usu.Id);
                        usu.Cod_apontamento = drUsuario["cod_apontamento"].Equals(DBNull.Value) ? -99 : drUsuario.GetInt32(drUsuario.GetOrdinal("cod_apontamento"));
                        usu.Cota_infinita = drUsuario["quota_infinita"].Equals(DBNull.Value) ? -99 : drUsuario.GetInt32(drUsuario.GetOrdinal("quota_infinita"));
                        usu.Impressao_segura = drUsuario["impressao_segura"].Equals(DBNull.Value) ? -99 : drUsuario.GetInt32(drUsuario.GetOrdinal("impressao_segura"));
                        usu.Centrocustoativado = drUsuario["valor"].ToString().Equals("sim") ? 1 : 0;
                        // The pin is still parsed from the row here, because getQuotas needs it
                        // even though the caller never supplied one.
                        usu.Silent = getSilent(usuario) == "nulo";
                        getQuotas(usu, drUsuario.GetString(drUsuario.GetOrdinal("tabela_modulo_perl")));
                    }
                }
                else
                {
                    usu = null;

                }
            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getUsuarioLoginCompleto ->> " + ex.Message, @"ArquivoLog.tux");
                throw;
            }
            finally
            {
                cn.Close();
            }
            return usu;
        }

        /// <summary>
        /// Fills the four paper quotas (A4, A4 color, A3, A3 color) of user in place from the table
        /// named by the user's policy type. Pin and Cod_grupo must already be set. The method
        /// returns nothing, and when no row matches, the quotas keep whatever values they had
        /// before.
        /// </summary>
        private void getQuotas(Usuario user, String tabela)
        {

            MySqlConnection cn = ConnectionDAO.getConnectionM();
            MySqlCommand cmdUsuario = null;
            try
            {
                cn.Open();
                StringBuilder strSql = new StringBuilder();

                // The "modp" table holds per-user quotas and is joined on cod_usuario. Every other
                // table is treated as holding per-group quotas.
                if (tabela.Equals("modp"))
                {
                    strSql.Append("SELECT modp.quota_a4, modp.quota_a4_cor, modp.quota_a3, modp.quota_a3_cor " +
                    " FROM modp, usuario WHERE usuario.pin = @pin AND modp.cod_usuario = usuario.cod_usuario; ");

                    cmdUsuario = new MySqlCommand(strSql.ToString(), cn);
                    cmdUsuario.Parameters.AddWithValue("@pin", user.Pin);
                }
                else
                {
                    // The table name cannot be a query parameter, so it is quoted as an
                    // identifier: embedded backticks are doubled and the whole name is wrapped.
                    // For example, the name ab`c becomes `ab``c`, which MySQL reads as a single
                    // name.
                    String tabelaSegura = "`" + tabela.Replace("`", "``") + "`";
                    // The group quota row is chosen by cod_grupo. The usuario table only has to
                    // contain some user with this pin, so the cross join repeats the group row
                    // once per user sharing that pin.
                    strSql.Append("SELECT " + tabelaSegura + ".quota_a4, " + tabelaSegura + ".quota_a4_cor, " + tabelaSegura + ".quota_a3, " + tabelaSegura + ".quota_a3_cor, usuario.cod_grupo " +
                    " FROM " + tabelaSegura + ", usuario WHERE usuario.pin = @pin AND " + tabelaSegura + ".cod_grupo = @cod_grupo; ");

                    cmdUsuario = new MySqlCommand(strSql.ToString(), cn);

                    // Both parameters are bound by name, so their order here does not matter.
                    cmdUsuario.Parameters.AddWithValue("@cod_grupo", user.Cod_grupo);
                    cmdUsuario.Parameters.AddWithValue("@pin", user.Pin);
                }

                MySqlDataReader drUsuario = cmdUsuario.ExecuteReader();


                if (drUsuario.HasRows)
                {
                    // When several rows come back, the last one read sets the quotas.
                    while (drUsuario.Read())
                    {
                        // GetFloat throws on a NULL quota, so every quota column must be filled
                        // for a matching row.
                        user.Quota_A4 = drUsuario.GetFloat(drUsuario.GetOrdinal("quota_a4"));
                        user.Quota_A4_Cor = drUsuario.GetFloat(drUsuario.GetOrdinal("quota_a4_cor"));
                        user.Quota_A3 = drUsuario.GetFloat(drUsuario.GetOrdinal("quota_a3"));
                        user.Quota_A3_Cor = drUsuario.GetFloat(drUsuario.GetOrdinal("quota_a3_cor"));
                    }
                }
            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getQuotas ->> " + ex.Message, @"ArquivoLog.tux");
                throw;
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Returns the cod_politica of the user's group, or 0 when the user or the group's policy
        /// is not found. If the group has several policies, the last row read is returned.
        /// </summary>
        private int getPolitica(int codUsuario)
        {
            int politica = 0;
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();
                StringBuilder strSql = new StringBuilder();
                // The subquery resolves the user's group first; if it returns nothing, the
                // comparison with NULL matches no policy.
                strSql.Append("Select cod_politica from politica where cod_grupo = (SELECT cod_grupo FROM usuario where cod_usuario = @usuario)");

                MySqlCommand cmdPolitica = new MySqlCommand(strSql.ToString(), cn);
                cmdPolitica.Parameters.AddWithValue("@usuario", codUsuario);
                MySqlDataReader drPolitica = cmdPolitica.ExecuteReader();

                if (drPolitica.HasRows)
                {
                    while (drPolitica.Read())
                    {
                        // Column 0 is cod_politica, the only selected column.
                        politica = drPolitica.GetInt32(0);
                    }
                }

            }

            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getPolitica ->> " + ex.Message, @"ArquivoLog.tux");
                throw;
            }
            finally
            {
                cn.Close();
            }

            return politica;
        }

        /// <summary>
        /// Returns true when any user has this pin, whoever it belongs to.
        /// </summary>
        public Boolean validaPin(String pin)
        {
            Boolean retorno = false;
            // Unlike the other methods, the connection is created inside the try, so a failure in
            // getConnectionM is also shown and logged; the null check in finally covers that case.
            MySqlConnection cn = null;
            try
            {
                cn = ConnectionDAO.getConnectionM();
                cn.Open();

                StringBuilder strSql = new StringBuilder();

                strSql.Append("SELECT COD_USUARIO FROM usuario WHERE pin =@pin");

                MySqlCommand cmdUsuario = new MySqlCommand(strSql.ToString(), cn);
                cmdUsuario.Parameters.AddWithValue("@pin", pin);

                MySqlDataReader drUsuario = cmdUsuario.ExecuteReader();


                if (drUsuario.HasRows)
                {
                    retorno = true;
                }

            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("validaPin ->> " + ex.Message, @"ArquivoLog.tux");
                retorno = false;
                throw;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
            }


            return retorno;

        }

       

        /// <summary>
        /// Checks whether the policy allows the virtual queue named after the dash in the Windows
        /// print queue's port name. For example, port "IP-fila1" checks fila_virtual "fila1".
        /// </summary>
        public Boolean getValidaImpressora(int codigoPolitica, PrintQueue fila)
        {
            Boolean retorno = false;
            String[] partesPorta;

            // Splitting on '-' means a port name without a dash, or with more than one, cannot be
            // matched.
            partesPorta = fila.QueuePort.Name.Split('-');

            // Returns false before touching the database when the port name does not have exactly
            // two parts. For example, "a-b-c" gives three parts and returns false.
            if (partesPorta.Length != 2)
                return retorno;
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();
                StringBuilder strSql = new StringBuilder();

                // A printer is allowed when conjunto_impressora links it to this policy and its
                // fila_virtual matches; the three selected columns are not read, only whether a
                // row exists.
                strSql.Append("select impressora.fila_virtual, impressora.cod_impressora, impressora.endereco_ip from impressora, politica, conjunto_impressora where conjunto_impressora.cod_politica = politica.cod_politica and conjunto_impressora.cod_impressora = impressora.cod_impressora and politica.cod_politica =@cod_politica and impressora.fila_virtual=@fila_virtual");

                MySqlCommand cmdImpressora = new MySqlCommand(strSql.ToString(), cn);
                cmdImpressora.Parameters.AddWithValue("@cod_politica", codigoPolitica);
                // Surrounding whitespace after the dash is removed, so "IP- fila1" still checks
                // "fila1".
                cmdImpressora.Parameters.AddWithValue("@fila_virtual", partesPorta[1].Trim());
                MySqlDataReader drImpressora = cmdImpressora.ExecuteReader();

                if (drImpressora.HasRows)
                {
                    retorno = true;
                }
                else
                {
                    retorno = false;

                }

            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getValidaImpressora ->> " + ex.Message, @"ArquivoLog.tux");
                throw;

            }
            finally
            {
                cn.Close();
            }

            return retorno;
        }
        /// <summary>
        /// Same check as getValidaImpressora, but the caller passes the virtual queue name directly
        /// instead of a PrintQueue whose port name has to be split.
        /// </summary>
        public Boolean getValidaImpressoraFila(int codigoPolitica, string nomefila)
        {
            Boolean retorno = false;
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();

                StringBuilder strSql = new StringBuilder();

                strSql.Append("select impressora.fila_virtual, impressora.cod_impressora, impressora.endereco_ip from impressora, politica, conjunto_impressora where conjunto_impressora.cod_politica = politica.cod_politica and conjunto_impressora.cod_impressora = impressora.cod_impressora and politica.cod_politica =@cod_politica and impressora.fila_virtual=@fila_virtual");

                MySqlCommand cmdImpressora = new MySqlCommand(strSql.ToString(), cn);
                cmdImpressora.Parameters.AddWithValue("@cod_politica", codigoPolitica);
                // A null nomefila makes Trim throw inside the try, so it ends in the dialog, the
                // log and a rethrow rather than a false result.
                cmdImpressora.Parameters.AddWithValue("@fila_virtual", nomefila.Trim());
                MySqlDataReader drImpressora = cmdImpressora.ExecuteReader();

                if (drImpressora.HasRows)
                {
                    retorno = true;
                }
                else
                {
                    retorno = false;

                }

            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getValidaImpressoraFila ->> " + ex.Message, @"ArquivoLog.tux");
                throw;

            }
            finally
            {
                cn.Close();
            }

            return retorno;
        }
        /// <summary>
        /// Returns the user's cod_apontamento as decimal text, or "nulo" when that column is NULL
        /// or no user has this login. Callers compare the result with "nulo" to set Usuario.Silent.
        /// </summary>
        public String getSilent(String login)
        {

            String retorno = String.Empty;
            MySqlConnection cn = ConnectionDAO.getConnectionM();
            try
            {
                cn.Open();

                StringBuilder strSql = new StringBuilder();
                // The query selects only cod_apontamento, which makes it column 0 for the
                // GetInt32(0) read below.
                strSql.Append("select usuario.cod_apontamento from usuario where usuario.login =@login");

                MySqlCommand cmdLogin = new MySqlCommand(strSql.ToString(), cn);
                cmdLogin.Parameters.AddWithValue("@login", login);
                MySqlDataReader drLogin = cmdLogin.ExecuteReader();

                if (drLogin.HasRows)
                {
                    // If several users share the login, the last row read sets the result.
                    while (drLogin.Read())

                    {
                        // The DBNull check comes before GetInt32, which would throw on NULL. For
                        // example, a value of 15 returns "15" and NULL returns "nulo".
                        retorno = drLogin["cod_apontamento"].Equals(DBNull.Value) ? "nulo" : drLogin.GetInt32(0).ToString();
                    }

                }
                else
                {
                    // A missing user gives the same "nulo" as a NULL column, so the caller cannot
                    // tell the two apart.
                    retorno = "nulo";
                }

            }
            catch (Exception ex)
            {
                (new frmMsg("[Exceção: ]" + ex.Message)).ShowDialog();
                RegistraLog.Log("getSilent ->> " + ex.Message, @"ArquivoLog.tux");
                throw;

            }
            finally
            {
                cn.Close();
            }


            return retorno;
        }
    }
}
