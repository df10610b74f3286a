// Stand-in for PrinterQueueWatch.PrintJob, which reads and changes a job's spooler data, over the
// spooler folder of Spool.cs. Like the real class, it reads the job when made; Commit writes the
// user name back.
using SpoolerStub;
using System;
using System.Drawing.Printing;

namespace PrinterQueueWatch
{
    public class PrintJob
    {
        private readonly string fila;
        private readonly int id;

        public PrintJob(string printerName, int jobId)
        {
            var campos = Spool.Le(Spool.Arquivo(printerName, jobId));
            fila = printerName;
            id = jobId;
            TotalPages = int.Parse(campos["pages"]);
            Copies = int.Parse(campos["copies"]);
            PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), campos["paper"]);
            UserName = campos["user"];
        }

        public int TotalPages { get; private set; }
        public int Copies { get; private set; }
        public PaperKind PaperKind { get; private set; }
        public string UserName { get; set; }

        public void Commit()
        {
            Spool.Altera(fila, id, "user", UserName);
        }
    }
}
