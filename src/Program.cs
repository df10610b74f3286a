using PrinterTuxAgent.DAO;
using PrinterTuxAgent.Formularios;
using PrinterTuxAgent.Util;
using System;
using System.Windows.Forms;

namespace PrinterTuxAgent
{
    static class Program
    {
        /// <summary>
        /// Checks both databases, signs the Windows account in (or asks for login and PIN), then
        /// runs the hidden main form that lives in the tray.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!ConnectionDAO.testaConexaoMysql() || !ConnectionDAO.testaConexaoSqlite())
            {
                RegistraLog.Log("Program ->> sem conexão com o banco de dados", "ArquivoLog.tux");
                new frmMsg("Não foi possível conectar ao banco de dados. Favor entre em contato com o suporte@empresa.example.").ShowDialog();
                return;
            }

            SessaoSistema.User = new UsuarioDAO().getUsuarioLoginCompleto(new Utilitario().getUserWindows());
            if (SessaoSistema.User == null && new frmLogin().ShowDialog() != DialogResult.OK)
                return;

            // The main form is never shown: it owns the tray icon and the timers, and the message
            // loop runs until the tray's exit entry ends it.
            using (new frmPrincipal())
                Application.Run();
        }
    }
}
