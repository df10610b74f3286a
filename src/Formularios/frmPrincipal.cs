using PrinterTuxAgent.DAO;
using PrinterTuxAgent.Util;
using System;
using System.Collections.Generic;
using System.Printing;
using System.Windows.Forms;

namespace PrinterTuxAgent.Formularios
{
    /// <summary>
    /// Hidden main form: owns the tray icon, the local store sync and the print queue watcher.
    /// </summary>
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// "queue, id" of every job already handled, so each job is handled once.
        /// </summary>
        private readonly HashSet<string> jobsVistos = new HashSet<string>();
        private readonly System.Threading.Timer tmrSincronizacao;

        public frmPrincipal()
        {
            InitializeComponent();
            notifyIcon.Text = "Printertux Agent: " + SessaoSistema.User.Nome;
            // Syncs the local store now, then every five minutes.
            tmrSincronizacao = new System.Threading.Timer(new Utilitario().TimerCallback, null, 0, 300000);
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Pauses each new job of the local print server's queues and checks its printer against
        /// the user's policy: outside it the job stays paused; inside it a silent user's job is
        /// recorded at once, anyone else's after frmApontamento. The watcher stops while it works,
        /// so no dialog opens over another.
        /// </summary>
        internal void tmrFilas_Tick(object sender, EventArgs e)
        {
            tmrFilas.Stop();
            try
            {
                foreach (PrintQueue fila in new LocalPrintServer().GetPrintQueues())
                {
                    foreach (PrintSystemJobInfo job in fila.GetPrintJobInfoCollection())
                    {
                        if (!jobsVistos.Add(fila.Name + ", " + job.JobIdentifier))
                            continue;

                        Utilitario.PausePrintJob(fila.Name, job.JobIdentifier);
                        if (!new UsuarioDAO().getValidaImpressora(SessaoSistema.User.Cod_politica, fila))
                            new frmMsg("A impressora " + fila.Name + " não é permitida pela sua política de impressão. O documento \"" + job.Name + "\" ficou retido.").ShowDialog();
                        else if (SessaoSistema.User.Silent)
                            new Utilitario().modoSilencioso(job);
                        else
                            new frmApontamento(job).ShowDialog();
                    }
                }
            }
            finally
            {
                tmrFilas.Start();
            }
        }
    }
}
