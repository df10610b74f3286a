-- Central database PRINTERTUX (MySQL/MariaDB): the tables and columns that the agent and the
-- print server read and write. Loading it drops and recreates them.
DROP TABLE IF EXISTS usuario, grupo, politica, tipo_politica, grupop, modp, config, centro_custo,
  usuario_centro_custo, impressora, conjunto_impressora, impressoes, impressao_segura,
  impressaosegura_impressoes;

CREATE TABLE grupo (cod_grupo INT PRIMARY KEY, nome_grupo VARCHAR(100));
CREATE TABLE usuario (cod_usuario INT AUTO_INCREMENT PRIMARY KEY, nome VARCHAR(100), login VARCHAR(100),
  pin VARCHAR(20), cod_grupo INT, cod_apontamento INT NULL);
CREATE TABLE tipo_politica (cod_tipo_politica INT PRIMARY KEY, tabela_modulo_perl VARCHAR(50));
CREATE TABLE politica (cod_politica INT PRIMARY KEY, cod_grupo INT, cod_tipo_politica INT,
  quota_infinita INT, impressao_segura INT);
CREATE TABLE grupop (cod_grupo INT PRIMARY KEY, quota_a4 FLOAT, quota_a4_cor FLOAT, quota_a3 FLOAT, quota_a3_cor FLOAT);
CREATE TABLE modp (cod_usuario INT PRIMARY KEY, quota_a4 FLOAT, quota_a4_cor FLOAT, quota_a3 FLOAT, quota_a3_cor FLOAT);
CREATE TABLE config (nome VARCHAR(50) PRIMARY KEY, valor VARCHAR(100));
CREATE TABLE centro_custo (cod_centro_custo INT PRIMARY KEY, nome_centro_custo VARCHAR(100));
CREATE TABLE usuario_centro_custo (cod_usuario INT, cod_centro_custo INT, PRIMARY KEY (cod_usuario, cod_centro_custo));
CREATE TABLE impressora (cod_impressora INT PRIMARY KEY, nome_impressora VARCHAR(100), descricao_impressora VARCHAR(200),
  fila_real VARCHAR(100), fila_virtual VARCHAR(100), path_spool VARCHAR(200), cod_tipo_impressora INT,
  cod_driver_impressora INT, endereco_ip VARCHAR(50), fila_remota VARCHAR(100), custo_impressao_a4 FLOAT,
  custo_impressao_a4_color FLOAT, custo_impressao_a3 FLOAT, custo_impressao_a3_color FLOAT, cod_copiadora INT,
  colorida INT, gerenciar INT, notificacoes INT, bloqueio_impressora INT, exclusao INT, paginas_toner INT);
CREATE TABLE conjunto_impressora (cod_politica INT, cod_impressora INT, PRIMARY KEY (cod_politica, cod_impressora));
CREATE TABLE impressoes (cod_impressoes INT AUTO_INCREMENT PRIMARY KEY, cod_usuario INT, job_numero VARCHAR(50),
  nome_documento VARCHAR(255), paginas INT, obs VARCHAR(255), cod_centro_custo INT);
CREATE TABLE impressao_segura (cod_impressao_segura INT AUTO_INCREMENT PRIMARY KEY, cod_job VARCHAR(50), cod_usuario INT,
  nome_documento VARCHAR(255), paginas INT, tamanho_pagina VARCHAR(50), estacao VARCHAR(100));
CREATE TABLE impressaosegura_impressoes (codImpSeg INT, codJob VARCHAR(50), codCCusto INT);
