using System.Windows.Forms;

namespace PrinterTuxAgent.Formularios
{
    /// <summary>
    /// Modal message with an icon and OK; OK is the accept button and closes it.
    /// </summary>
    public partial class frmMsg : Form
    {
        public frmMsg(string mensagem)
        {
            InitializeComponent();
            lblMensagem.Text = mensagem;
        }
    }
}
