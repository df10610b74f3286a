using PrinterTuxAgent.DAO;
using PrinterTuxAgent.Util;
using System;
using System.Printing;
using System.Windows.Forms;

namespace PrinterTuxAgent.Formularios
{
    /// <summary>
    /// Asks the user for the cost centre and a note of a paused job. OK records the job as silent
    /// mode does, with these two; Cancel leaves it paused.
    /// </summary>
    public partial class frmApontamento : Form
    {
        private readonly PrintSystemJobInfo job;

        public frmApontamento(PrintSystemJobInfo job)
        {
            InitializeComponent();
            this.job = job;
            lblDocumento.Text = job.Name;
            if (SessaoSistema.User.Centrocustoativado == 1)
                new JobDAO().carregaComboBox(cboCentroCusto);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            new Utilitario().modoSilencioso(job, txtObservacao.Text, new JobDAO().getCcusto(cboCentroCusto.Text));
            DialogResult = DialogResult.OK;
        }
    }
}
