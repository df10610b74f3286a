// Stand-in for the members of the Windows System.Printing assembly that the agent calls, read from
// the spooler folder of Spool.cs. Like the real classes, an object reads its properties when made.
using SpoolerStub;
using System.Collections.Generic;
using System.IO;

namespace System.Printing
{
    public enum OutputColor { Unknown, Color, Grayscale, Monochrome }

    [Flags]
    public enum PrintJobStatus { None = 0, Paused = 1, Error = 2, Printing = 16, Printed = 128 }

    public class PrintQueueCollection : List<PrintQueue> { }

    public class PrintJobInfoCollection : List<PrintSystemJobInfo> { }

    /// <summary>
    /// Unlike the real LocalPrintServer and PrintQueue, which are IDisposable and query the
    /// spooler, this stub holds no handle and lists the folder's queues in name order.
    /// </summary>
    public class LocalPrintServer
    {
        public PrintQueueCollection GetPrintQueues()
        {
            var filas = new PrintQueueCollection();
            foreach (string nome in Spool.Filas())
                filas.Add(new PrintQueue(nome));
            return filas;
        }
    }

    public class PrintPort { public string Name { get; internal set; } }

    public class PrintDriver { public string Name { get; internal set; } }

    public class PrintTicket { public OutputColor? OutputColor { get; internal set; } }

    public class PrintJobSettings { public PrintTicket CurrentPrintTicket { get; internal set; } }

    public class PrintQueue
    {
        internal PrintQueue(string nome)
        {
            var campos = Spool.Le(Path.Combine(Spool.Pasta, nome, "queue"));
            OutputColor cor;
            Name = nome;
            QueuePort = new PrintPort { Name = campos["port"] };
            QueueDriver = new PrintDriver { Name = campos["driver"] };
            CurrentJobSettings = new PrintJobSettings { CurrentPrintTicket = new PrintTicket { OutputColor = Enum.TryParse(campos["color"], out cor) ? cor : (OutputColor?)null } };
        }

        public string Name { get; private set; }
        public PrintPort QueuePort { get; private set; }
        public PrintDriver QueueDriver { get; private set; }
        public PrintJobSettings CurrentJobSettings { get; private set; }

        public PrintJobInfoCollection GetPrintJobInfoCollection()
        {
            var jobs = new PrintJobInfoCollection();
            foreach (int id in Spool.Jobs(Name))
                jobs.Add(new PrintSystemJobInfo(this, id));
            return jobs;
        }
    }

    public class PrintSystemJobInfo
    {
        internal PrintSystemJobInfo(PrintQueue fila, int id)
        {
            var campos = Spool.Le(Spool.Arquivo(fila.Name, id));
            HostingPrintQueue = fila;
            JobIdentifier = id;
            Name = campos["document"];
            Submitter = campos["submitter"];
            // A status text that names no PrintJobStatus member throws here, and the stub's enum
            // keeps only five of the real flags, leaving out ones such as Spooling and Deleting.
            JobStatus = (PrintJobStatus)Enum.Parse(typeof(PrintJobStatus), campos["status"]);
        }

        public PrintQueue HostingPrintQueue { get; private set; }
        public int JobIdentifier { get; private set; }
        public string Name { get; private set; }
        public string Submitter { get; private set; }
        public PrintJobStatus JobStatus { get; private set; }

        /// <summary>
        /// A job on a TUX- port goes to the print server stand-in, which accounts it and takes it off
        /// the queue; any other job is marked printed.
        /// </summary>
        public void Resume()
        {
            if (HostingPrintQueue.QueuePort.Name.StartsWith("TUX-"))
                ServidorImpressao.Contabiliza(HostingPrintQueue.Name, JobIdentifier);
            else
                Spool.Altera(HostingPrintQueue.Name, JobIdentifier, "status", PrintJobStatus.Printed.ToString());
        }
    }
}
