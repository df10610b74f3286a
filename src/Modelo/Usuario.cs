/*
 * Holds the data of the signed-in user, kept process-wide in SessaoSistema.User. modoSilencioso
 * reads Login to relabel jobs and Id to query the last print. It reads Cod_politica for the job
 * record and Impressao_segura to choose between the standard tables and the secure ones.
 * Dict_centro_custo maps cost-centre codes to names; its first key is the default centre of a job.
 */
using System.Collections.Generic;

namespace PrinterTuxAgent.Modelo
{
    class Usuario
    {
        string nome;
        string login;
        int id;
        int cod_politica;
        /// <summary>
        /// Stored as an int, so any leading zeros of a typed PIN are lost.
        /// </summary>
        int pin;
        int cod_grupo;
        float quota_A4;
        float quota_A4_Cor;
        float quota_A3;
        float quota_A3_Cor;
        int cod_apontamento;
        int cota_infinita;
        /// <summary>
        /// modoSilencioso compares this with 1 when it takes the starting snapshot and with 0 when
        /// it chooses which table to wait on.
        /// </summary>
        int impressao_segura;
        int centrocustoativado;
        bool silent;
        /// <summary>
        /// Starts as an empty, non-null dictionary, but the setter can replace it. modoSilencioso
        /// throws when it is empty and no centre is passed in.
        /// </summary>
        Dictionary<int,string> dict_centro_custo = new Dictionary<int, string>();

        public string Nome { get => nome; set => nome = value; }
        public int Id { get => id; set => id = value; }
        public int Cod_politica { get => cod_politica; set => cod_politica = value; }
        public Dictionary<int, string> Dict_centro_custo { get => dict_centro_custo; set => dict_centro_custo = value; }
        public float Quota_A4 { get => quota_A4; set => quota_A4 = value; }
        public float Quota_A4_Cor { get => quota_A4_Cor; set => quota_A4_Cor = value; }
        public float Quota_A3 { get => quota_A3; set => quota_A3 = value; }
        public float Quota_A3_Cor { get => quota_A3_Cor; set => quota_A3_Cor = value; }
        public int Cod_grupo { get => cod_grupo; set => cod_grupo = value; }
        public int Pin { get => pin; set => pin = value; }
        public int Cod_apontamento { get => cod_apontamento; set => cod_apontamento = value; }
        public int Cota_infinita { get => cota_infinita; set => cota_infinita = value; }
        public int Impressao_segura { get => impressao_segura; set => impressao_segura = value; }
        public int Centrocustoativado { get => centrocustoativado; set => centrocustoativado = value; }
        public string Login { get => login; set => login = value; }
        public bool Silent { get => silent; set => silent = value; }
    }
}
