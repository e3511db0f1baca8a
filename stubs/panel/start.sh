#!/bin/sh
# Stand-in for a display panel: runs Debian's snmpd in the foreground on udp port 1610, in the
# current network namespace, with community "public" read-write, sysDescr set to the panel's MAC
# and pass.sh answering .1.3.6.1.4.1.12619 from a state file that starts as a copy of ./values.
# PANEL_DIR (default /tmp/scommtest-panel) holds the state, the config and received.log.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${PANEL_DIR:-/tmp/scommtest-panel}
mkdir -p "$dir"
grep -v '^#' "$here/values" > "$dir/state"
: > "$dir/received.log"
cat > "$dir/snmpd.conf" <<CONF
agentAddress udp:1610
rwcommunity public
sysDescr A0:B1:C2:D3:E4:F5
pass .1.3.6.1.4.1.12619 /bin/sh $here/pass.sh $dir
CONF
export MIBS= SNMP_PERSISTENT_DIR="$dir"
exec /usr/sbin/snmpd -f -Lo -C -c "$dir/snmpd.conf"
