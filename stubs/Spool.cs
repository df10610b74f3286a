// Stand-in for the Windows print spooler's storage, shared by the System.Printing, System.Management
// and PrinterQueueWatch stand-ins of this folder. The spooler is a folder, named by the environment
// variable PRINTERTUX_SPOOL (default: <temp>/printertux-spool): one subfolder a queue, holding the file
// "queue" (port, driver, color), and one file "<id>.job" a job (document, submitter, pages, copies,
// paper, status, user), each line "key=value". spool.sh adds queues and prints into them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SpoolerStub
{
    static class Spool
    {
        public static string Pasta
        {
            get { return Environment.GetEnvironmentVariable("PRINTERTUX_SPOOL") ?? Path.Combine(Path.GetTempPath(), "printertux-spool"); }
        }

        public static IEnumerable<string> Filas()
        {
            if (!Directory.Exists(Pasta))
                return new string[0];
            return Directory.GetDirectories(Pasta).Where(d => File.Exists(Path.Combine(d, "queue"))).OrderBy(d => d).Select(Path.GetFileName);
        }

        public static IEnumerable<int> Jobs(string fila)
        {
            return Directory.GetFiles(Path.Combine(Pasta, fila), "*.job").Select(f => int.Parse(Path.GetFileNameWithoutExtension(f))).OrderBy(id => id);
        }

        public static string Arquivo(string fila, int id)
        {
            return Path.Combine(Pasta, fila, id + ".job");
        }

        public static Dictionary<string, string> Le(string arquivo)
        {
            return File.ReadAllLines(arquivo).Where(l => l.Contains("=")).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }

        public static void Altera(string fila, int id, string campo, string valor)
        {
            var campos = Le(Arquivo(fila, id));
            campos[campo] = valor;
            File.WriteAllLines(Arquivo(fila, id), campos.Select(c => c.Key + "=" + c.Value));
        }
    }
}
