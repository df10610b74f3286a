-- Example data for the README's walk-through and the tests: three users with the PINs 1111, 2222
-- and 3333 (ana prints silently, bruno picks a cost centre, carla prints securely), and the
-- printers Fila01 (in every policy) and Fila02 (in none).
INSERT INTO grupo VALUES (1, 'Administrativo'), (2, 'Financeiro'), (3, 'Diretoria');
INSERT INTO tipo_politica VALUES (1, 'grupop'), (2, 'modp');
INSERT INTO politica VALUES (1, 1, 1, 0, 0), (2, 2, 2, 1, 0), (3, 3, 1, 0, 1);
INSERT INTO grupop VALUES (1, 500, 100, 50, 10), (3, 1000, 200, 100, 20);
INSERT INTO modp VALUES (2, 300, 60, 30, 6);
INSERT INTO usuario VALUES (1, 'Ana Lima', 'ana', '1111', 1, NULL), (2, 'Bruno Costa', 'bruno', '2222', 2, 1),
  (3, 'Carla Souza', 'carla', '3333', 3, NULL);
INSERT INTO config VALUES ('centro_de_custo', 'sim');
INSERT INTO centro_custo VALUES (1, 'Administração'), (2, 'Vendas');
INSERT INTO usuario_centro_custo VALUES (1, 1), (2, 2), (2, 1), (3, 2);
INSERT INTO impressora (cod_impressora, nome_impressora, fila_virtual, endereco_ip, custo_impressao_a4, colorida)
  VALUES (1, 'Fila01', 'Fila01', 'localhost', 0.1, 0), (2, 'Fila02', 'Fila02', 'localhost', 0.5, 1);
INSERT INTO conjunto_impressora VALUES (1, 1), (2, 1), (3, 1);
