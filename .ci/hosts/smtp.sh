#!/usr/bin/env bash
# Host for tests/Servers: an SMTP server on 127.0.0.1:2525 (aiosmtpd from Debian) that stores each
# message it receives in the Maildir /tmp/smtp-maildir. Idempotent.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
if ! /usr/bin/python3 -c "import aiosmtpd" >/dev/null 2>&1; then
  apt-get update -qq && apt-get install -y -qq python3-aiosmtpd >/dev/null
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null; then
  setsid nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 \
    -c aiosmtpd.handlers.Mailbox /tmp/smtp-maildir >/dev/null 2>&1 </dev/null &
  for _ in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null && break; sleep 1; done
fi
