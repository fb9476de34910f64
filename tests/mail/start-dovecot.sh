#!/bin/sh
# Starts Debian's dovecot for the tests with tests/mail/dovecot.conf: POP3 on 127.0.0.1:$1, IMAP on
# 127.0.0.1:$2, run folder $3 (made fresh). Test user nwtest, password nwtest, its mail in
# $3/home/nwtest/Maildir (owned by nobody). Prints the PID of dovecot. Stop it with: kill <PID>
set -e
DIR=$(cd "$(dirname "$0")" && pwd)
POP3=$1 IMAP=$2 RUN=$3
mkdir -p "$RUN/base" "$RUN/state" "$RUN/home/nwtest"
chown -R nobody:nogroup "$RUN/home"
echo "nwtest:{PLAIN}nwtest" > "$RUN/users"
cat > "$RUN/dovecot.conf" <<CONF
!include $DIR/dovecot.conf
base_dir = $RUN/base
state_dir = $RUN/state
log_path = $RUN/dovecot.log
passdb {
  driver = passwd-file
  args = $RUN/users
}
userdb {
  driver = static
  args = uid=nobody gid=nogroup home=$RUN/home/%u
}
service pop3-login {
  inet_listener pop3 {
    port = $POP3
  }
}
service imap-login {
  inet_listener imap {
    port = $IMAP
  }
}
CONF
DOVECOT=$(command -v dovecot || echo /usr/sbin/dovecot)
"$DOVECOT" -F -c "$RUN/dovecot.conf" >/dev/null 2>&1 &
PID=$!
# wait until both ports answer (at most about 10 s)
i=0
while [ $i -lt 50 ]; do
  if ! kill -0 $PID 2>/dev/null; then echo "dovecot did not start, see $RUN/dovecot.log" >&2; exit 1; fi
  if python3 -c "import socket,sys; [socket.create_connection(('127.0.0.1', int(p)), 1).close() for p in sys.argv[1:]]" "$POP3" "$IMAP" 2>/dev/null; then break; fi
  sleep 0.2; i=$((i+1))
done
echo "dovecot log: $RUN/dovecot.log" >&2
echo $PID
