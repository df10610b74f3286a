/*
 * Gathers the agent's helpers: Windows identity checks, clearing text boxes, a periodic reload of
 * the local database, pausing a job through WMI, choosing the station address, and recording a
 * job. modoSilencioso needs SessaoSistema.User to be set first. It counts pages, relabels the job
 * with the session login, takes a snapshot of the user's last print id and resumes the job. It
 * then inserts a local Job record and waits until the central table shows a newer id. Once it
 * does, it links the record to that id and shows a balloon.
 */
using PrinterTuxAgent.DAO;
using PrinterTuxAgent.Formularios;
using PrinterTuxAgent.Modelo;
using PrinterTuxAgent.Properties;
using PrinterQueueWatch;
using System;
using System.Linq;
using System.Management;
using System.Net;
using System.Printing;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace PrinterTuxAgent.Util
{
    class Utilitario
    {

        /// <summary>
        /// Checks the current process token, so under UAC an unelevated administrator gets false.
        /// </summary>
        public bool IsUserAdministrator()
        {
            bool isAdmin;
            System.Security.Principal.WindowsIdentity user = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(user);
            isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            return isAdmin;
        }
        public String getUserWindows()
        {
            System.Security.Principal.WindowsIdentity user = WindowsIdentity.GetCurrent();
            String userAD = user.Name;
            return userAD;
        }
        /// <summary>
        /// Clears only the direct children; text boxes inside nested panels or group boxes keep
        /// their text.
        /// </summary>
        public void LimparTxt(Control controles)
        {
            foreach (Control c in controles.Controls)
            {
                if (c is TextBox)
                    ((TextBox)c).Text = string.Empty;
            }
        }
        /// <summary>
        /// The single Object parameter matches System.Threading.TimerCallback. The seven loads run
        /// in a fixed order, and a failure does not stop the later ones. Each failure opens its own
        /// modal message, which blocks this callback until the user closes it.
        /// </summary>
        public void TimerCallback(Object o)
        {
            UtilDAO dao = new UtilDAO();

            // Dispara a carga na tabela usuarios-spool
            if (!dao.InsertOrUpdateCargaUsuario())
            {
                frmMsg mensagem = new frmMsg("Falha na carga da base local. Favor entre em contato com o suporte@empresa.example.");
                mensagem.ShowDialog();
            }

            if (!dao.InsertOrUpdateCargaImpressoras())
            {
                frmMsg mensagem = new frmMsg("Falha na carga da base local. Favor entre em contato com o suporte@empresa.example.");
                mensagem.ShowDialog();
            }

            if (!dao.InsertOrUpdateCentroCusto())
            {
                frmMsg mensagem = new frmMsg("Falha na carga da base local. Favor entre em contato com o suporte@empresa.example.");
                mensagem.ShowDialog();
            }

            if (!dao.InsertOrUpdatePolitica())
            {
                frmMsg mensagem = new frmMsg("Falha na carga da base local. Favor entre em contato com o suporte@empresa.example.");
                mensagem.ShowDialog();
            }

            if (!dao.CargaGrupo())
            {
                frmMsg mensagem = new frmMsg("Falha na carga da base local. Favor entre em contato com o suporte@empresa.example.");
                mensagem.ShowDialog();
            }

            if (!dao.CargaGrupop())
            {
                frmMsg mensagem = new frmMsg("Falha na carga da base local. Favor entre em contato com o suporte@empresa.example.");
                mensagem.ShowDialog();
            }

            if (!dao.CargaModp())
            {
                frmMsg mensagem = new frmMsg("Falha na carga da base local. Favor entre em contato com o suporte@empresa.example.");
                mensagem.ShowDialog();
            }

            GC.Collect();
        }
        public static bool PausePrintJob(string printerName, int printJobID)
        {

            bool isSuccess = false;

            // WMI lists every print job on the machine, so the loop scans all queues for a match.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PrintJob"))
            using (ManagementObjectCollection printJobs = searcher.Get())
            {
                foreach (ManagementObject printJob in printJobs)
                {

                    string name = printJob.Properties["Name"].Value.ToString();
                    // Win32_PrintJob names take the form "printer, id", e.g. "HP01, 12" gives
                    // printer "HP01" and id 12. Convert.ToInt32 accepts the space before the
                    // number.
                    string[] arrName = name.Split(',');
                    string _printerName = arrName[0];
                    int _printJobID = Convert.ToInt32(arrName[1]);
                

                    // Printer names are compared without regard to case, and the id must match
                    // exactly.
                    if (string.Compare(_printerName, printerName, true) == 0 && _printJobID == printJobID)
                    {

                        printJob.InvokeMethod("Pause", null);
                        // The result of the Pause call is not inspected, so true means only that a
                        // matching job was found.
                        isSuccess = true;
                        break;

                    }
                }
            }
            
            return isSuccess;
        }
        public string getIp()
        {
            string ip = string.Empty;
            string caminhoip = Settings.Default["CaminhoBD"].ToString();
            IPAddress[] ipadd = Dns.GetHostAddresses(Environment.MachineName);

            foreach (IPAddress i in ipadd)
            {
                String[] sa = i.ToString().Split('.');
                String[] sb = caminhoip.Split('.');
                // Only addresses of three or more dotted parts are compared: an IPv6 address and a
                // bare host name both split into one part.
                if (sb.Length == sa.Length && sa.Length > 2)
                {
                    if (sa[0] == sb[0] && sa[1] == sb[1] && sa[2] == sb[2])
                    {
                        return i.ToString();
                    }

                }
                else
                {
                    ip = Environment.MachineName;

                }


            }
            return ip;
        }
        /// <summary>
        /// Records a paused job. Silent users keep the defaults; frmApontamento passes the user's
        /// note and chosen cost centre.
        /// </summary>
        public void modoSilencioso(PrintSystemJobInfo job, string observacao = "silent", int? codCentroCusto = null)
        {
            // One icon is created for each call and is disposed when its balloon closes or is
            // clicked.
            NotifyIcon notifyIcon = new NotifyIcon();
            // The icon only carries the balloon, so it goes when the balloon does.
            notifyIcon.BalloonTipClosed += delegate { notifyIcon.Dispose(); };
            notifyIcon.BalloonTipClicked += delegate { notifyIcon.Dispose(); };
            JobDAO dao = new JobDAO();
             
            // Opens the same job through PrinterQueueWatch by queue name and job id to read its
            // pages and copies and to change its owner.
            PrintJob printJob = new PrintJob(job.HostingPrintQueue.Name, job.JobIdentifier);

            int jobpages = printJob.TotalPages;
            int copies = printJob.Copies;
            // For example, 3 pages with 2 copies gives 6 pages to record.
            jobpages = jobpages * copies;

            printJob.UserName = SessaoSistema.User.Login;
            // Commit writes the new user name back to the spooler, so the job is credited to the
            // session login and not to the account that submitted it.
            printJob.Commit();
            int ultimaimpressao = 0;


            // The snapshot comes from the secure table when Impressao_segura is 1 and from the
            // standard table otherwise. It is taken before Resume, so the record the print server
            // writes for this job should get a higher id.
            if (SessaoSistema.User.Impressao_segura == 1)
            {
                ultimaimpressao = new UtilDAO().ultimaImpressaoSegByUser(SessaoSistema.User.Id);
            }
            else
            {
                ultimaimpressao = new UtilDAO().ultimaImpressaoByUser(SessaoSistema.User.Id);
            }
            


            // Resumes the job paused when it was intercepted; from here the server can create its
            // central record.
            job.Resume();

            Job impressao = new Job();
            impressao.Id_job = job.JobIdentifier;
            impressao.Nome_documento_job = job.Name;
            impressao.Cod_impressora = new UtilDAO().codImpressora(job.HostingPrintQueue.Name);
            impressao.Usuario_job = job.Submitter;
            impressao.Quantidade_paginas_job = jobpages;
            impressao.Estacao = new Utilitario().getIp();
            impressao.Data_impressao = DateTime.Now;
            impressao.Cod_politica = SessaoSistema.User.Cod_politica;
            impressao.Tamanho_pagina = printJob.PaperKind.ToString();
            impressao.Driver = job.HostingPrintQueue.QueueDriver.Name;
            // Reads the colour setting from the queue's current job settings, not from this job's
            // own ticket, and stores the enum as an integer.
            impressao.Cor = (int)job.HostingPrintQueue.CurrentJobSettings.CurrentPrintTicket.OutputColor;
            impressao.Status = job.JobStatus.ToString();
            impressao.Cod_usuario = SessaoSistema.User.Id;
            impressao.Observacao = observacao;
            // Unless a cost centre is given, uses the first one in the user's dictionary. An
            // empty dictionary throws here.
            impressao.Cod_centro_custo = codCentroCusto ?? SessaoSistema.User.Dict_centro_custo.Keys.ElementAt(0);


            // When the local insert fails, nothing more happens: no wait, no central update and no
            // balloon.
            if (new JobDAO().insertImpressoesLocal(impressao))
            {
                int cont = new UtilDAO().ultimaImpressaoByUser(SessaoSistema.User.Id);

                if (SessaoSistema.User.Impressao_segura == 0)
                {
                    // Busy-waits without delay or timeout until the central table shows an id above
                    // the snapshot, written by the print server once the resumed job reaches it.
                    // This thread stays blocked until that happens.
                    while (cont <= ultimaimpressao)
                    {
                        cont = new UtilDAO().ultimaImpressaoByUser(SessaoSistema.User.Id);
                    }

                    // Links the local record to the central id found by the wait; the balloon
                    // appears only if this update succeeds.
                    if (new JobDAO().updateImpressoesTux(impressao, cont))
                    {
                        notifyIcon.Visible = true;
                        notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                        notifyIcon.BalloonTipTitle = "Printertux Agent";
                        notifyIcon.BalloonTipText = "Impressão registrada com sucesso!!!";
                        notifyIcon.ShowBalloonTip(100);
                        // The short sleep keeps this thread alive briefly after the balloon is
                        // requested.
                        Thread.Sleep(100);
                        GC.Collect();
                    }
                }
                else
                {
                    // The secure path waits on the secure table against the same snapshot, again
                    // without delay or timeout.
                    int cont2 = new UtilDAO().ultimaImpressaoSegByUser(SessaoSistema.User.Id);

                    while (cont2 <= ultimaimpressao)
                    {
                        cont2 = new UtilDAO().ultimaImpressaoSegByUser(SessaoSistema.User.Id);
                    }
                    if (new JobDAO().updateImpressoesSeguraTux(impressao, cont2))
                    {
                        // Reuses the JobDAO created at the start and ignores its result, so the
                        // balloon appears even if this insert fails.
                        dao.InsertImpressões_ImpressoesSeg(impressao, cont2);
                        notifyIcon.Visible = true;
                        notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                        notifyIcon.BalloonTipTitle = "Printertux Agent";
                        notifyIcon.BalloonTipText = "Impressão registrada com sucesso!!!";
                        notifyIcon.ShowBalloonTip(100);
                        Thread.Sleep(100);
                        GC.Collect();
                    }
                }

            }

        }

    }
}
