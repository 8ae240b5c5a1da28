#!/usr/bin/env bash
# Host for tests/Servers: Azurite (npm), the Azure blob storage emulator, on 127.0.0.1:10000,
# with the storage account "servers" whose key the blob tests sign their container SAS with.
# Idempotent: installs and starts it only when missing.
set -euo pipefail
if ! command -v azurite-blob >/dev/null 2>&1; then
  npm install -g --silent azurite@3.37.0 >/dev/null
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/10000) 2>/dev/null; then
  mkdir -p /tmp/azurite
  AZURITE_ACCOUNTS="servers:c2VydmVycy1sb29wYmFjay1henVyaXRlLWtleS0wMDAx" \
  setsid nohup azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --location /tmp/azurite \
    --skipApiVersionCheck --silent >/dev/null 2>&1 </dev/null &
  for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/10000) 2>/dev/null && break; sleep 1; done
fi
