#!/usr/bin/env bash
# Starts the SQL Server stand-in on 127.0.0.1:1433 and NodeWatch under Mono; the stand-in stops when
# the program ends. The databases stay in ${NODEWATCH_DATA:-~/.local/share/nodewatch-sql}.
# Build first: dotnet build NodeWatch.csproj && dotnet build stubs/SqlServer/SqlServer.csproj
set -euo pipefail
cd "$(dirname "$0")"
DATA=${NODEWATCH_DATA:-$HOME/.local/share/nodewatch-sql}
mkdir -p "$DATA"
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 1433 --data "$DATA" > "$DATA/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for i in $(seq 1 100); do grep -q "SQL Server stand-in on" "$DATA/server.log" && break; sleep 0.2; done
MONO_IOMAP=all mono bin/Debug/net48/NodeWatch.exe
