-- Local store (SQLite, banco.sqlite): the jobs that the agent records and the seven tables that
-- it copies from the central database, with the central columns.
CREATE TABLE IF NOT EXISTS impressoes (cod_impressoes INTEGER PRIMARY KEY AUTOINCREMENT, cod_status_impressao INT,
  cod_usuario INT, data_impressao TEXT, hora_impressao TEXT, job_numero INT, nome_documento TEXT, paginas INT,
  estacao TEXT, cod_formato INT, cod_politica INT, tamanho_pagina TEXT, obs TEXT, cod_centro_custo INT,
  data_atualizacao TEXT, cod_impressora INT);
CREATE TABLE IF NOT EXISTS usuario (cod_usuario INT PRIMARY KEY, nome TEXT, login TEXT, pin TEXT, cod_grupo INT, cod_apontamento INT);
CREATE TABLE IF NOT EXISTS grupo (cod_grupo INT PRIMARY KEY, nome_grupo TEXT);
CREATE TABLE IF NOT EXISTS politica (cod_politica INT PRIMARY KEY, cod_grupo INT, cod_tipo_politica INT, quota_infinita INT, impressao_segura INT);
CREATE TABLE IF NOT EXISTS grupop (cod_grupo INT PRIMARY KEY, quota_a4 REAL, quota_a4_cor REAL, quota_a3 REAL, quota_a3_cor REAL);
CREATE TABLE IF NOT EXISTS modp (cod_usuario INT PRIMARY KEY, quota_a4 REAL, quota_a4_cor REAL, quota_a3 REAL, quota_a3_cor REAL);
CREATE TABLE IF NOT EXISTS centro_custo (cod_centro_custo INT PRIMARY KEY, nome_centro_custo TEXT);
CREATE TABLE IF NOT EXISTS impressora (cod_impressora INT PRIMARY KEY, nome_impressora TEXT, descricao_impressora TEXT,
  fila_real TEXT, fila_virtual TEXT, path_spool TEXT, cod_tipo_impressora INT, cod_driver_impressora INT, endereco_ip TEXT,
  fila_remota TEXT, custo_impressao_a4 REAL, custo_impressao_a4_color REAL, custo_impressao_a3 REAL,
  custo_impressao_a3_color REAL, cod_copiadora INT, colorida INT, gerenciar INT, notificacoes INT,
  bloqueio_impressora INT, exclusao INT, paginas_toner INT);
