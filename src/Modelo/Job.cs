/*
 * Describes one print job as Utilitario.modoSilencioso builds it before passing it to JobDAO for
 * the local insert and the later central update. The job id and document name come from the
 * Windows job. The page count is total pages times copies. The station is the address that getIp
 * chooses, and the cost centre comes from the session user or from the caller.
 */
using System;

namespace PrinterTuxAgent.Modelo
{
    /// <summary>
    /// Has no access modifier, so it is internal and visible only within this assembly.
    /// </summary>
    class Job
    {
        int id_job;
        string nome_documento_job;
        /// <summary>
        /// Holds total pages already multiplied by copies, e.g. 3 pages × 2 copies is stored as 6.
        /// </summary>
        int quantidade_paginas_job;
        string usuario_job;
        string estacao;
        string tamanho_pagina;
        int cod_centro_custo;
        /// <summary>
        /// Set from DateTime.Now, so it is local machine time with no zone information.
        /// </summary>
        DateTime data_impressao;
        int cod_impressora;
        int cod_politica;
        string driver;
        string status;
        int cod_usuario;
        /// <summary>
        /// Stores the integer value of the queue's OutputColor enum, not a yes/no flag.
        /// </summary>
        int cor;
        string observacao;

        public int Id_job { get => id_job; set => id_job = value; }
        public string Nome_documento_job { get => nome_documento_job; set => nome_documento_job = value; }
        public int Quantidade_paginas_job { get => quantidade_paginas_job; set => quantidade_paginas_job = value; }
        public string Usuario_job { get => usuario_job; set => usuario_job = value; }
        public string Estacao { get => estacao; set => estacao = value; }
        public string Tamanho_pagina { get => tamanho_pagina; set => tamanho_pagina = value; }
        public int Cod_centro_custo { get => cod_centro_custo; set => cod_centro_custo = value; }
        public DateTime Data_impressao { get => data_impressao; set => data_impressao = value; }
        public int Cod_impressora { get => cod_impressora; set => cod_impressora = value; }
        public int Cod_politica { get => cod_politica; set => cod_politica = value; }
        public string Driver { get => driver; set => driver = value; }
        public string Status { get => status; set => status = value; }
        public int Cod_usuario { get => cod_usuario; set => cod_usuario = value; }
        public int Cor { get => cor; set => cor = value; }
        public string Observacao { get => observacao; set => observacao = value; }
    }
}
