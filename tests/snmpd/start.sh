#!/bin/sh
# Starts Debian's snmpd for the tests with tests/snmpd/snmpd.conf on udp:127.0.0.1:16100,
# in the background with a fresh persistent dir (so the v3 users are created anew).
# Prints the PID of snmpd. Stop it with: kill <PID>
set -e
DIR=$(cd "$(dirname "$0")" && pwd)
RUN=$(mktemp -d /tmp/nw-snmpd.XXXXXX)
export SNMP_PERSISTENT_DIR="$RUN/persist"
mkdir -p "$SNMP_PERSISTENT_DIR"
SNMPD=$(command -v snmpd || echo /usr/sbin/snmpd)
# -I -smux: no SMUX listener (it would bind tcp port 199 on all addresses)
"$SNMPD" -f -C -c "$DIR/snmpd.conf" -I -smux -Lf "$RUN/snmpd.log" -m "" >/dev/null 2>&1 &
PID=$!
# wait until snmpd has logged its start line, i.e. listens (at most about 10 s)
i=0
while [ $i -lt 50 ]; do
  if ! kill -0 $PID 2>/dev/null; then echo "snmpd did not start, see $RUN/snmpd.log" >&2; exit 1; fi
  if grep -q "NET-SNMP version" "$RUN/snmpd.log" 2>/dev/null; then break; fi
  sleep 0.2; i=$((i+1))
done
echo "snmpd log: $RUN/snmpd.log" >&2
echo $PID
