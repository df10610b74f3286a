/*
 * Tests the load of the central tables into the local store by TimerCallback and the lookup of a
 * user's latest print key, and each test first rebuilds the databases with Ambiente.Recria.
 */
using PrinterTuxAgent.DAO;
using PrinterTuxAgent.Util;
using System.Collections.Generic;
using Xunit;

namespace PrinterTuxAgent.Tests
{
    public class SincronizacaoTests
    {
        /// <summary>
        /// Row count of each table in the example data, which the local store must match after one
        /// load.
        /// </summary>
        static readonly Dictionary<string, long> linhasCentrais = new Dictionary<string, long>
        {
            { "usuario", 3 }, { "impressora", 2 }, { "centro_custo", 2 }, { "politica", 3 }, { "grupo", 3 }, { "grupop", 2 }, { "modp", 1 }
        };

        [Fact]
        public void TimerCallback_CopiaAsSeteTabelas_EAtualizaSemDuplicar()
        {
            Ambiente.Recria();
            Assert.Empty(Ambiente.Mensagens(() => new Utilitario().TimerCallback(null)));
            foreach (var tabela in linhasCentrais)
                Assert.Equal(tabela.Value, Ambiente.Linha(ConnectionDAO.getConnectionS(), "SELECT COUNT(*) FROM " + tabela.Key)[0]);

            Ambiente.Executa(ConnectionDAO.getConnectionM(), "UPDATE usuario SET nome = 'Ana Maria Lima' WHERE cod_usuario = 1");
            new Utilitario().TimerCallback(null);

            // After the second load there are still three users and the new name shows, so rows
            // are updated in place rather than added again.
            Assert.Equal(new object[] { 3L, "Ana Maria Lima" }, Ambiente.Linha(ConnectionDAO.getConnectionS(), "SELECT (SELECT COUNT(*) FROM usuario), nome FROM usuario WHERE cod_usuario = 1"));
        }

        [Fact]
        public void TimerCallback_UmaCargaQueFalha_MostraAMensagemECarregaAsOutras()
        {
            Ambiente.Recria();
            // Dropping one local table makes its load fail, and the single message plus a filled
            // modp show that the failure is reported once while the other loads still run.
            Ambiente.Executa(ConnectionDAO.getConnectionS(), "DROP TABLE politica");
            var mensagens = Ambiente.Mensagens(() => new Utilitario().TimerCallback(null));

            Assert.Equal(new[] { "Falha na carga da base local. Favor entre em contato com o suporte@empresa.example." }, mensagens);
            Assert.Equal(1L, Ambiente.Linha(ConnectionDAO.getConnectionS(), "SELECT COUNT(*) FROM modp")[0]);
        }

        [Fact]
        public void ultimaImpressaoByUser_ZeroSemImpressoes_EAMaiorChaveDoUsuario()
        {
            Ambiente.Recria();
            Assert.Equal(0, new UtilDAO().ultimaImpressaoByUser(1));

            // The keys go in out of order and another user holds 12, so the expected 9 can only be
            // user 1's largest key, not the last one inserted or the table's largest.
            Ambiente.Executa(ConnectionDAO.getConnectionM(), "INSERT INTO impressoes (cod_impressoes, cod_usuario) VALUES (4, 1), (9, 1), (7, 1), (12, 2)");

            Assert.Equal(9, new UtilDAO().ultimaImpressaoByUser(1));
        }
    }
}
