/*
 * Keeps the signed-in Usuario in one static field shared by the whole process, which Utilitario
 * reads.
 */
using PrinterTuxAgent.Modelo;

namespace PrinterTuxAgent.Util
{
    class SessaoSistema
    {
        static Usuario user;

        public static Usuario User { get => user; set => user = value; }
    }
}
