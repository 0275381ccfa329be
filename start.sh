#!/bin/bash
# Starts DrariLix on this machine: MariaDB, the database, the stand-ins, then the program under Mono.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
need=""
for p in mono-complete libgdiplus xvfb xauth mariadb-server; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
[ -n "$need" ] && { apt-get update -qq; apt-get install -y -qq $need >/dev/null; }
bash db/start.sh
mysql -uroot -e "USE bd_drarilix" 2>/dev/null || bash db/load.sh bd_drarilix
bash stubs/start.sh
dotnet build DrariLix.csproj -nologo -v q
EXE="$(pwd)/bin/Debug/net48/DrariLix.exe"
# the program writes its C:\DrariLix\... files into the working directory, ~/drarilix
mkdir -p ~/drarilix && cd ~/drarilix
# the culture the program is written for (Mono takes it from LANG): "$" amounts, day-first dates
export LANG=es_MX.UTF-8
if [ -n "$DISPLAY" ]; then mono "$EXE"; else xvfb-run -a mono "$EXE"; fi
