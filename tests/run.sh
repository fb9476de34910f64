#!/usr/bin/env bash
# Builds NodeWatch.exe and the tests, starts what the tests talk to on 127.0.0.1, runs the tests
# under Mono (in an Xvfb screen) and ends with the line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
# A mount namespace of this run's own, in which a hosts file with the test domain's names (tests/samba) is bound over /etc/hosts.
if [ -z "${NW_MOUNTNS:-}" ]; then NW_MOUNTNS=1 exec unshare -m bash "$0" "$@"; fi
export MONO_IOMAP=all
# pwsh for the PowerShell jobs, where .ci/run installs it (else PATH or ~/.dotnet/tools/pwsh).
if [ -x /opt/pwshtool/pwsh ]; then export PWSH=/opt/pwshtool/pwsh; fi

dotnet build tests/NodeWatch.Tests/NodeWatch.Tests.csproj -nologo -v q -clp:ErrorsOnly
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q -clp:ErrorsOnly

# The SQL Server stand-in on 127.0.0.1:1433 (the port of the program's connection string), on a fresh data folder.
DATA=$(mktemp -d)
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true; rm -rf "$DATA"' EXIT
# The program's user settings (Mono keeps them under XDG_DATA_HOME) start from their defaults in every run.
export XDG_DATA_HOME="$DATA/xdg"
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 1433 --data "$DATA/sql" > "$DATA/sql.log" 2>&1 &
pids+=($!)
for i in $(seq 1 100); do grep -q "SQL Server stand-in on" "$DATA/sql.log" && break; sleep 0.2; done

# Debian's snmpd on udp 127.0.0.1:16100 for the SNMP tests (tests/snmpd/snmpd.conf); start.sh prints its PID.
pids+=($(sh tests/snmpd/start.sh))

# Debian's sshd on 127.0.0.1:16022 for the SFTP test (tests/sshd/sshd_config): test user nwsftp, its folder and a host key made for this run.
mkdir -p /run/sshd "$DATA/sftp" && chmod 711 "$DATA"
id nwsftp >/dev/null 2>&1 || useradd -M -d /nonexistent -s /usr/sbin/nologin nwsftp
echo 'nwsftp:nwsftp-Test1' | chpasswd && chown nwsftp "$DATA/sftp"
ssh-keygen -q -t ed25519 -N '' -f "$DATA/ssh_host_key"
/usr/sbin/sshd -D -e -f "$PWD/tests/sshd/sshd_config" -h "$DATA/ssh_host_key" -o "ForceCommand internal-sftp -d $DATA/sftp" 2> "$DATA/sshd.log" &
pids+=($!)
for i in $(seq 1 50); do grep -q "Server listening" "$DATA/sshd.log" && break; sleep 0.2; done

# The mail servers for the mail tests (tests/mail): the SMTP sink on 127.0.0.1:10025, each mail a file in $NW_MAIL_SINK,
# and Debian's dovecot with the test user nwtest, POP3 on 127.0.0.1:10110 and IMAP on 10143; start-dovecot.sh prints its PID.
export NW_MAIL_SINK="$DATA/mail" NW_SMTP_PORT=10025 NW_POP3_PORT=10110 NW_IMAP_PORT=10143
python3 tests/mail/smtpsink.py $NW_SMTP_PORT "$NW_MAIL_SINK" > "$DATA/smtp.log" 2>&1 &
pids+=($!)
pids+=($(sh tests/mail/start-dovecot.sh $NW_POP3_PORT $NW_IMAP_PORT "$DATA/dovecot"))
for i in $(seq 1 50); do grep -q "SMTP sink on" "$DATA/smtp.log" && break; sleep 0.2; done

# Debian's Samba AD DC with the test domain NODEWATCH.TEST on 127.0.0.1:389 for the AD tests (tests/samba/start.sh prints its PID);
# its names resolve to 127.0.0.1, and the tests run as a user of that domain (the variables a Windows logon sets).
pids+=($(sh tests/samba/start.sh "$DATA/samba"))
cat /etc/hosts "$DATA/samba/hosts" > "$DATA/hosts" && mount --bind "$DATA/hosts" /etc/hosts
export USERDNSDOMAIN=nodewatch.test USERDOMAIN=NODEWATCH LOGONSERVER='\\DC1' USERNAME=Administrator

XUNIT=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -n 1)
OUT=tests/NodeWatch.Tests/bin/Debug/net48
rm -f "$OUT"/results*.xml
set +e
# The live monitor's and the start window's tests run in processes of their own: they start the
# program's timers and threads, which share static state with the rest of the program.
runs=("-class NodeWatch.Tests.MonitorTests" "-class NodeWatch.Tests.StartTests" "-noclass NodeWatch.Tests.MonitorTests -noclass NodeWatch.Tests.StartTests")
[ $# -gt 0 ] && runs=("$*")
rc=0
i=0
# A home of this run's own: Mono's file dialogs keep their last folder and files in ~/.mono and ~/.recently-used.
mkdir -p "$DATA/home"
for args in "${runs[@]}"; do
  i=$((i + 1))
  HOME="$DATA/home" xvfb-run -a mono "$XUNIT" "$OUT/NodeWatch.Tests.dll" -noshadow -parallel none -xml "$OUT/results$i.xml" $args || rc=1
done
set -e
python3 - "$OUT"/results[0-9]*.xml <<'PY'
import sys, xml.etree.ElementTree as ET
n = [0, 0, 0]
for f in sys.argv[1:]:
    a = ET.parse(f).getroot().find('assembly')
    n = [n[0] + int(a.get('passed')), n[1] + int(a.get('failed')) + int(a.get('errors')), n[2] + int(a.get('skipped'))]
print('%d passed, %d failed, %d skipped' % tuple(n))
PY
exit $rc
