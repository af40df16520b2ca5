#!/usr/bin/env bash
# Starts the Debian Firebird 3 server (127.0.0.1:3050) unless it runs already.
if ! (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; then
  mkdir -p /var/run/firebird/3.0 && chown firebird:firebird /var/run/firebird/3.0
  su -s /bin/sh firebird -c "/usr/sbin/fbguard -daemon -forever"
  for i in $(seq 1 30); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 0.5; done
fi
