#!/usr/bin/env bash
# Starts NodeWatch (start.sh) as a user of a local Samba AD domain: provisions a fresh domain NODEWATCH.TEST
# (tests/samba/start.sh: users alice, bob in Staff, the disabled carol, computers WS01, SRV01; Administrator's
# password Admin-Pass1) in a temporary folder, its DC on 127.0.0.1:389 only, in a network and mount namespace
# of its own, where the domain's names resolve to 127.0.0.1. The program finds the domain through the
# variables a Windows logon sets: USERDNSDOMAIN=nodewatch.test, USERDOMAIN=NODEWATCH, LOGONSERVER=\\DC1, and
# USERNAME=Administrator: the domain's administrator is the user the program runs as (stubs/AccountManagement).
# As root, after the build of README.md; with a screen, e.g. xvfb-run -a ./start-ad.sh
set -euo pipefail
cd "$(dirname "$0")"
if [ -z "${NW_AD_NS:-}" ]; then NW_AD_NS=1 exec unshare -n -m bash "$0" "$@"; fi
ip link set lo up
D=$(mktemp -d)
samba=$(sh tests/samba/start.sh "$D/samba")
trap 'kill $samba 2>/dev/null || true; rm -rf "$D"' EXIT
cat /etc/hosts "$D/samba/hosts" > "$D/hosts" && mount --bind "$D/hosts" /etc/hosts
export USERDNSDOMAIN=nodewatch.test USERDOMAIN=NODEWATCH LOGONSERVER='\\DC1' USERNAME=Administrator
./start.sh "$@"
