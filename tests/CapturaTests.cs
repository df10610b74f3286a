/*
 * Checks print capture: a fixture built once for the class rebuilds the databases and spooler,
 * loads the local store and creates the hidden main form, and each test prints a job with spool.sh
 * as one login, runs one tick of the queue timer and inspects the job file and the local and
 * central rows, which carry over between tests.
 */
using PrinterTuxAgent.DAO;
using PrinterTuxAgent.Formularios;
using PrinterTuxAgent.Properties;
using PrinterTuxAgent.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using Xunit;

namespace PrinterTuxAgent.Tests
{
    /// <summary>
    /// One agent for the class: seeded databases, the stand-in queues, and the hidden main form
    /// whose watcher the tests run.
    /// </summary>
    public class Agente : IDisposable
    {
        public frmPrincipal Principal;

        public Agente()
        {
            Ambiente.Recria();
            // Fills the local store from the central database, the load that SincronizacaoTests
            // checks, before the session user and the form are set up.
            new Utilitario().TimerCallback(null);
            SessaoSistema.User = new UsuarioDAO().getUsuarioLoginCompleto("ana");
            Principal = new frmPrincipal();
        }

        public void Dispose()
        {
            Principal.Dispose();
        }
    }

    public class CapturaTests : IClassFixture<Agente>
    {
        readonly Agente agente;
        /// <summary>
        /// Dialog texts from the latest Imprime call, which each test reads right after printing.
        /// </summary>
        List<string> mensagens;

        public CapturaTests(Agente agente)
        {
            this.agente = agente;
        }

        string Imprime(string login, string fila, string documento, int paginas, int copias)
        {
            SessaoSistema.User = new UsuarioDAO().getUsuarioLoginCompleto(login);
            string id = Ambiente.Spool("print " + fila + " " + documento + " " + paginas + " " + copias);
            mensagens = Ambiente.Mensagens(() => agente.Principal.tmrFilas_Tick(null, EventArgs.Empty));
            return id;
        }

        [Fact]
        public void UsuarioSilencioso_GravaALinhaLocalEAtualizaADoServidor()
        {
            string id = Imprime("ana", "Fila01", "relatorio.pdf", 3, 2);

            Assert.Empty(mensagens);
            // Three pages times two copies give the 6 stored in paginas, and the local values come
            // back as long because SQLite returns integers as Int64.
            Assert.Equal(new object[] { 1L, 6L, 1L, "silent", 1L, "A4" }, Ambiente.Linha(ConnectionDAO.getConnectionS(), "SELECT cod_usuario, paginas, cod_impressora, obs, cod_centro_custo, tamanho_pagina FROM impressoes WHERE job_numero = " + id));
            Assert.Equal(new object[] { 1, 6, "silent", 1 }, Ambiente.Linha(ConnectionDAO.getConnectionM(), "SELECT cod_usuario, paginas, obs, cod_centro_custo FROM impressoes WHERE job_numero = '" + id + "'"));
        }

        [Fact]
        public void Apontamento_OkGravaOCentroDeCustoEscolhidoEAObservacao()
        {
            string id = null;
            // Wraps Imprime so its timer answers the frmApontamento that the tick opens, choosing
            // Vendas and a note and clicking Ok, and the expected cod_centro_custo 2 is that
            // choice in the example data.
            Ambiente.Responde<frmApontamento>(f =>
            {
                f.cboCentroCusto.SelectedItem = "Vendas";
                f.txtObservacao.Text = "Relatório mensal";
                f.btnOk.PerformClick();
            }, () => id = Imprime("bruno", "Fila01", "mensal.xlsx", 2, 1));

            Assert.Empty(mensagens);
            Assert.Equal(new object[] { 2, "Relatório mensal", 2 }, Ambiente.Linha(ConnectionDAO.getConnectionM(), "SELECT cod_usuario, obs, cod_centro_custo FROM impressoes WHERE job_numero = '" + id + "'"));
        }

        [Fact]
        public void ImpressaoSegura_AtualizaOJobSeguroELigaAoCentroDeCusto()
        {
            string id = Imprime("carla", "Fila01", "contrato.pdf", 4, 1);

            Assert.Empty(mensagens);
            var segura = Ambiente.Linha(ConnectionDAO.getConnectionM(), "SELECT cod_impressao_segura, nome_documento, tamanho_pagina, estacao FROM impressao_segura WHERE cod_job = 'Fila01-" + id + "' AND cod_usuario = 3");
            // The first column is the generated key, so it is skipped here and matched below
            // against codImpSeg of the link row, where a subquery count of 1 shows that only one
            // link was made.
            Assert.Equal(new object[] { "contrato.pdf", "A4", new Utilitario().getIp() }, segura.Skip(1));
            Assert.Equal(new object[] { segura[0], "Fila01-" + id, 2, 1L }, Ambiente.Linha(ConnectionDAO.getConnectionM(), "SELECT codImpSeg, codJob, codCCusto, (SELECT COUNT(*) FROM impressaosegura_impressoes) FROM impressaosegura_impressoes"));
        }

        [Fact]
        public void ImpressoraForaDaPolitica_AvisaEDeixaOJobPausadoSemGravar()
        {
            // Fila02 is in no policy, so the tick should warn once, pause the job and record it in
            // neither database.
            string id = Imprime("ana", "Fila02", "fora.pdf", 1, 1);

            Assert.Single(mensagens);
            Assert.Contains("status=Paused", Ambiente.Job("Fila02", id));
            Assert.Null(Ambiente.Linha(ConnectionDAO.getConnectionS(), "SELECT * FROM impressoes WHERE nome_documento = 'fora.pdf'"));
            Assert.Null(Ambiente.Linha(ConnectionDAO.getConnectionM(), "SELECT * FROM impressoes WHERE nome_documento = 'fora.pdf'"));
        }

        [Fact]
        public void getValidaImpressora_RecusaPortaSemExatamenteUmTracoSemConsultar()
        {
            Ambiente.Spool("addqueue SemTraco TUXFila01");
            Ambiente.Spool("addqueue DoisTracos TUX-Fila-01");
            var filas = new LocalPrintServer().GetPrintQueues().Where(f => f.Name.Contains("Traco")).ToList();
            string caminho = Settings.Default.CaminhoBD;
            // Nothing listens on port 1, so any query would fail and raise a message; getting
            // false with no messages shows both ports were refused before querying. The setting is
            // shared by all tests, hence the restore in finally.
            Settings.Default.CaminhoBD = "localhost;Port=1";
            try
            {
                Assert.Empty(Ambiente.Mensagens(() =>
                {
                    foreach (PrintQueue fila in filas)
                        Assert.False(new UsuarioDAO().getValidaImpressora(1, fila));
                }));
            }
            finally
            {
                Settings.Default.CaminhoBD = caminho;
            }
        }
    }
}
