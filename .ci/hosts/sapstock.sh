#!/usr/bin/env bash
# Host for tests/Servers: the SAP stock web service stand-in (stubs/SapStockService) on
# 127.0.0.1:8095. Idempotent: starts it only when the port is free.
set -euo pipefail
cd "$(dirname "$0")/../.."
if ! (exec 3<>/dev/tcp/127.0.0.1/8095) 2>/dev/null; then
  setsid nohup /usr/bin/python3 stubs/SapStockService/sapstock_server.py 8095 >/dev/null 2>&1 </dev/null &
  for _ in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/8095) 2>/dev/null && break; sleep 1; done
fi
