#!/usr/bin/env bash
# Starts the local MariaDB (Debian's mariadb-server) unless it answers already, and
# creates the database, its user and the tables of db/schema.sql. Run as root.
set -e
here=$(cd "$(dirname "$0")" && pwd)
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe --user=mysql >/dev/null 2>&1 &)
  for _ in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql <<SQL
CREATE DATABASE IF NOT EXISTS catcher DEFAULT CHARSET utf8mb4;
CREATE USER IF NOT EXISTS 'catcher'@'%' IDENTIFIED BY 'catcher';
GRANT ALL ON catcher.* TO 'catcher'@'%';
SQL
mysql catcher < "$here/schema.sql"
