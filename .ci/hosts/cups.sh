#!/usr/bin/env bash
# Print server on loopback for the print control's tests: CUPS (localhost:631 and its socket)
# with one virtual PDF printer, set as the default. Idempotent.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
need=""
for p in cups printer-driver-cups-pdf; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then apt-get update -qq && apt-get install -y -qq $need >/dev/null; fi
if ! lpstat -r 2>/dev/null | grep "is running" >/dev/null; then
  mkdir -p /run/cups
  /usr/sbin/cupsd
  for i in $(seq 1 50); do lpstat -r 2>/dev/null | grep "is running" >/dev/null && break; sleep 0.2; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
  ppd=$(lpinfo -m 2>/dev/null | awk '/CUPS-PDF/ {print $1; exit}')
  lpadmin -p PDF -E -v cups-pdf:/ ${ppd:+-m "$ppd"}
fi
lpadmin -d PDF
