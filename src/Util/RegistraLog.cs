/*
 * Appends text log entries to a file in a Logs folder under the drive root of the application's
 * base directory. Log builds the path, creates the folder and the file when they are missing, and
 * hands an append writer to AppendLog. AppendLog writes a header with the current time and date,
 * then the message, then a dashed separator. Log reports any failure as false instead of throwing.
 */
using System;
using System.IO;

namespace PrinterTuxAgent.Util
{
    public static class RegistraLog
    {

        /// <summary>
        /// With the default name, entries go to a file called ArquivoLog with no extension.
        /// </summary>
        public static bool Log(String strMensagem, String strNomeArquivo = "ArquivoLog")
        {
            
            try
            {
                
                System.String strPastaAplicacao = "PrinterTuxAgentApp";

                // Uses the root of the base directory's path, e.g. a base directory C:\Apps\Agent\
                // gives C:\PrinterTuxAgentApp\Logs.
                System.String strPastaDestino = System.IO.Path.Combine(System.IO.Path.GetPathRoot(System.AppDomain.CurrentDomain.BaseDirectory), strPastaAplicacao, "Logs");
                
                
                if (!System.IO.Directory.Exists(strPastaDestino))
                {
                    System.IO.Directory.CreateDirectory(strPastaDestino);
                }

                System.String strRotaCompletaDestino = System.IO.Path.Combine(strPastaDestino, strNomeArquivo);

                if (!System.IO.File.Exists(strRotaCompletaDestino))
                {
                    // File.Create returns an open stream, and Close releases it before AppendText
                    // reopens the same file.
                    System.IO.File.Create(strRotaCompletaDestino).Close();
                }

                // Disposing the writer flushes it and releases the file after each entry, so no
                // handle stays open between calls.
                using (System.IO.StreamWriter w = System.IO.File.AppendText(strRotaCompletaDestino))
                {
                    AppendLog(strMensagem, w);

                }

                return true;
            }

            catch (Exception exError)
            {

                // Every exception, from creating the folder through writing, ends here, and the
                // caller sees only false with no detail.
                return false;
            }


        }

        /// <summary>
        /// Any write error passes up to Log, which turns it into a false result.
        /// </summary>
        private static void AppendLog(String logMensagem, TextWriter txtWriter)
        {
            try
            {
                txtWriter.Write("\r\nLog Entrada [PRINTERTUX] : ");
                // Both time and date use the long formats of the current culture, so the header
                // text changes with regional settings.
                txtWriter.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(),
                    DateTime.Now.ToLongDateString());

                txtWriter.WriteLine("  :");
                txtWriter.WriteLine("  :{0}", logMensagem);
                txtWriter.WriteLine(
                    "------------------------------------");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
