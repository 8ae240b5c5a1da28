#!/usr/bin/env bash
# Host for tests/Servers: MariaDB (Debian) on 127.0.0.1:3306, with the loopback account that the
# GarneTix tests write into their Machine.cfg. Idempotent: installs and starts only what is missing.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
if ! command -v mariadbd-safe >/dev/null 2>&1; then
  apt-get update -qq && apt-get install -y -qq mariadb-server >/dev/null
fi
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  setsid nohup mariadbd-safe --bind-address=127.0.0.1 --port=3306 >/dev/null 2>&1 </dev/null &
  for _ in $(seq 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "CREATE USER IF NOT EXISTS 'garnetix'@'127.0.0.1' IDENTIFIED BY 'garnetix';
GRANT ALL PRIVILEGES ON \`garnetix%\`.* TO 'garnetix'@'127.0.0.1';"
