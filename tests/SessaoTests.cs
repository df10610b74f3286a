/*
 * Covers the login form and the central connection check: the first test drives one shown frmLogin
 * through a login with PIN, a PIN alone and a wrong PIN, reading SessaoSistema.User after each
 * try, and the second points the database setting at a closed port and then back.
 */
using PrinterTuxAgent.DAO;
using PrinterTuxAgent.Formularios;
using PrinterTuxAgent.Properties;
using PrinterTuxAgent.Util;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace PrinterTuxAgent.Tests
{
    public class SessaoTests
    {
        [Fact]
        public void frmLogin_EntraPorLoginEPin_PorPinSozinho_ERecusaPinErrado()
        {
            Ambiente.Recria();
            using (var login = new frmLogin())
            {
                login.Show();

                Assert.Empty(Entra(login, "bruno", "2222"));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                var bruno = SessaoSistema.User;
                Assert.Equal(new object[] { 2, 2, 1, 1, 0, 1, false, 300f }, new object[] { bruno.Id, bruno.Cod_politica, bruno.Cod_apontamento, bruno.Cota_infinita, bruno.Impressao_segura, bruno.Centrocustoativado, bruno.Silent, bruno.Quota_A4 });

                // An empty login with PIN 3333 still signs in, so the PIN alone is enough to find
                // the user.
                Assert.Empty(Entra(login, "", "3333"));
                var carla = SessaoSistema.User;
                Assert.Equal(new object[] { "carla", 1, true, 1000f }, new object[] { carla.Login, carla.Impressao_segura, carla.Silent, carla.Quota_A4 });

                // The earlier logins left DialogResult at OK, so it is reset here so the check
                // below can show that a refused PIN does not set it.
                login.DialogResult = DialogResult.None;
                Assert.Equal(new[] { "Usuário ou PIN inválido." }, Entra(login, "ana", "9999"));
                Assert.Null(SessaoSistema.User);
                Assert.Equal(new[] { "", "" }, new[] { login.txtLogin.Text, login.txtPin.Text });
                Assert.Equal(DialogResult.None, login.DialogResult);
            }
        }

        static List<string> Entra(frmLogin form, string login, string pin)
        {
            form.txtLogin.Text = login;
            form.txtPin.Text = pin;
            return Ambiente.Mensagens(() => form.btnEntrar.PerformClick());
        }

        [Fact]
        public void testaConexaoMysql_FalhaComOServidorFechado()
        {
            string caminho = Settings.Default.CaminhoBD;
            Settings.Default.CaminhoBD = "localhost;Port=1";
            try
            {
                Assert.False(ConnectionDAO.testaConexaoMysql());
            }
            finally
            {
                Settings.Default.CaminhoBD = caminho;
            }
            // With the setting restored the same check succeeds, so the earlier false came from
            // the closed port.
            Assert.True(ConnectionDAO.testaConexaoMysql());
        }
    }
}
