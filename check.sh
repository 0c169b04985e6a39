#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, MariaDB), starts MariaDB, creates the database `mes` from
# database/, builds the program and runs all tests.
set -euo pipefail
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
command -v mariadbd >/dev/null || need="$need mariadb-server"
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need
fi
service mariadb start
bash database/setup.sh mes
dotnet build src/MES.csproj
cd tests
MONO_IOMAP=all LANG=zh_CN.UTF-8 xvfb-run -a dotnet test
