#!/bin/sh
# Provisions a fresh Samba AD domain NODEWATCH.TEST (DC DC1.nodewatch.test) in the folder $1 and starts its
# LDAP server on 127.0.0.1:389 only; prints samba's PID. Run it inside a network namespace of its own
# (unshare -n, lo up), as root. Test data: users alice and bob (group Staff), the disabled user carol,
# computers WS01 (Windows 11 Pro) and SRV01 (Windows Server 2022, created after WS01); anonymous reads are allowed (dsHeuristics, an ACE for ANONYMOUS LOGON).
# Administrator's password: Admin-Pass1. Also writes $1/hosts: the domain's names on 127.0.0.1, lines for /etc/hosts.
set -e
D=$1
mkdir -p "$D/log" "$D/run"
H="-H $D/private/sam.ldb"
samba-tool domain provision --realm=NODEWATCH.TEST --domain=NODEWATCH --server-role=dc --dns-backend=NONE \
  --adminpass=Admin-Pass1 --host-name=DC1 --host-ip=127.0.0.1 --targetdir="$D" \
  --option="interfaces=127.0.0.1" --option="bind interfaces only=yes" --option="disable netbios=yes" \
  --option="server services=ldap" --option="log file=$D/log/samba.log" --option="pid directory=$D/run" > "$D/provision.log" 2>&1
# simple binds with a password over plain LDAP (provision does not keep this option)
sed -i 's/^\[global\]$/[global]\n\tldap server require strong auth = no/' "$D/etc/smb.conf"
{
  samba-tool user create alice Alice-Pass1 --given-name=Alice --surname=Adler $H
  samba-tool user create bob Bob-Pass1 --given-name=Bob --surname=Berg $H
  samba-tool user create carol Carol-Pass1 --given-name=Carol --surname=Clausen $H
  samba-tool user disable carol $H
  samba-tool group add Staff $H
  samba-tool group addmembers Staff alice,bob $H
  # the computers' operating systems, added by an "editor" to the object that computer edit hands it
  printf '#!/bin/sh\nsed -i "/^dn: /a operatingSystem: $OS" "$1"\n' > "$D/os-editor" && chmod +x "$D/os-editor"
  samba-tool computer create WS01 $H
  OS="Windows 11 Pro" samba-tool computer edit WS01 --editor="$D/os-editor" $H
  sleep 1   # SRV01 is created after WS01: the AD scan reads the computers by whenCreated
  samba-tool computer create SRV01 $H
  OS="Windows Server 2022" samba-tool computer edit SRV01 --editor="$D/os-editor" $H
  samba-tool forest directory_service dsheuristics 0000002 $H
  for dn in DC=nodewatch,DC=test CN=Configuration,DC=nodewatch,DC=test CN=Schema,CN=Configuration,DC=nodewatch,DC=test; do
    samba-tool dsacl set --objectdn=$dn --sddl='(A;CI;RPLCLORC;;;AN)' $H
  done
} >> "$D/provision.log" 2>&1
printf '127.0.0.1 dc1.nodewatch.test dc1 nodewatch.test\n' > "$D/hosts"
samba -i -s "$D/etc/smb.conf" > "$D/log/samba.out" 2>&1 &
echo $!
for i in $(seq 1 150); do ss -ltn | grep -q '127.0.0.1:389 ' && break; sleep 0.2; done
