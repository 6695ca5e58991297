-- Banco PortalSelmeVio do TeldeNia (MariaDB): as tabelas do PortalSelmeVioDataSet e o usuário do programa.
-- Pode ser carregado de novo sem perder dados.
CREATE DATABASE IF NOT EXISTS PortalSelmeVio;
USE PortalSelmeVio;

CREATE TABLE IF NOT EXISTS Bancos (
  IdBanco INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CodigoBanco VARCHAR(10) NOT NULL,
  NomeBanco VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS Users (
  IdUser INT NOT NULL AUTO_INCREMENT PRIMARY KEY
);

CREATE USER IF NOT EXISTS 'teldenia'@'localhost' IDENTIFIED BY 'teldenia';
GRANT SELECT, INSERT, UPDATE, DELETE ON PortalSelmeVio.* TO 'teldenia'@'localhost';
