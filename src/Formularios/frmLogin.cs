using PrinterTuxAgent.DAO;
using PrinterTuxAgent.Util;
using System;
using System.Windows.Forms;

namespace PrinterTuxAgent.Formularios
{
    /// <summary>
    /// Asks for login and PIN, or the PIN alone when the login box is left empty. Closes with OK
    /// once SessaoSistema.User holds the user.
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            UsuarioDAO dao = new UsuarioDAO();
            SessaoSistema.User = txtLogin.Text == string.Empty ? dao.getUsuarioPinCompleto(txtPin.Text) : dao.getUsuarioCompleto(txtLogin.Text, txtPin.Text);

            if (SessaoSistema.User == null)
            {
                new frmMsg("Usuário ou PIN inválido.").ShowDialog();
                new Utilitario().LimparTxt(this);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
