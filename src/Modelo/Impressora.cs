/*
 * Holds one printer record as plain fields behind pass-through properties. It covers the real,
 * virtual and remote queue names, the spool path, the IP address, type and driver codes, the A4
 * and A3 per-page costs in mono and colour, and several integer settings. No property validates or
 * converts its value. A new instance starts with 0 in every number and null in every string until
 * the caller fills it.
 */
namespace PrinterTuxAgent.Modelo
{
    public class Impressora
    {

        /// <summary>
        /// Each field is reached only through the matching property below, so the property is the
        /// single place to add a check later.
        /// </summary>
        int cod_impressora;
        string nome_impressora;
        string descricao_impressora;
        string fila_real;
        string fila_virtual;
        string path_spool;
        int cod_tipo_impressora;
        int cod_driver_impressora;
        string endereco_ip;
        string fila_remota;
        /// <summary>
        /// The costs are single-precision floats, so a value such as 0.1 is stored approximately
        /// and sums of many pages can drift in the last digits.
        /// </summary>
        float custo_impressao_a4;
        float custo_impressao_a4_color;
        float custo_impressao_a3;
        float custo_impressao_a3_color;
        int cod_copiadora;
        /// <summary>
        /// These settings are plain ints, and any integer is accepted, not just 0 and 1.
        /// </summary>
        int colorida;
        int gerenciar;
        int notificacoes;
        int bloqueio_impressora;
        int exclusao;
        int paginas_toner;

        /// <summary>
        /// Like every property here, it reads and writes its field directly, with no range check or
        /// null check.
        /// </summary>
        public int Paginas_toner { get => paginas_toner; set => paginas_toner = value; }
        public int Cod_impressora { get => cod_impressora; set => cod_impressora = value; }
        public string Nome_impressora { get => nome_impressora; set => nome_impressora = value; }
        public string Descricao_impressora { get => descricao_impressora; set => descricao_impressora = value; }
        public string Fila_real { get => fila_real; set => fila_real = value; }
        public string Fila_virtual { get => fila_virtual; set => fila_virtual = value; }
        public string Path_spool { get => path_spool; set => path_spool = value; }
        public int Cod_tipo_impressora { get => cod_tipo_impressora; set => cod_tipo_impressora = value; }
        public int Cod_driver_impressora { get => cod_driver_impressora; set => cod_driver_impressora = value; }
        public string Endereco_ip { get => endereco_ip; set => endereco_ip = value; }
        public string Fila_remota { get => fila_remota; set => fila_remota = value; }
        public float Custo_impressao_a4 { get => custo_impressao_a4; set => custo_impressao_a4 = value; }
        public float Custo_impressao_a4_color { get => custo_impressao_a4_color; set => custo_impressao_a4_color = value; }
        public float Custo_impressao_a3 { get => custo_impressao_a3; set => custo_impressao_a3 = value; }
        public float Custo_impressao_a3_color { get => custo_impressao_a3_color; set => custo_impressao_a3_color = value; }
        public int Cod_copiadora { get => cod_copiadora; set => cod_copiadora = value; }
        public int Colorida { get => colorida; set => colorida = value; }
        public int Gerenciar { get => gerenciar; set => gerenciar = value; }
        public int Notificacoes { get => notificacoes; set => notificacoes = value; }
        public int Bloqueio_impressora { get => bloqueio_impressora; set => bloqueio_impressora = value; }
        public int Exclusao { get => exclusao; set => exclusao = value; }
    }
}
