#!/usr/bin/env bash
# The test command: builds the program and the tests, then runs the tests with the stand-in panel
# (stubs/panel) inside a private network namespace, so that no packet, broadcasts included, leaves
# the machine; the panel is stopped after.
set -euo pipefail
cd "$(dirname "$0")/.."
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
if [ ! -x /usr/sbin/snmpd ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq snmpd > /dev/null
fi
dotnet build tests --nologo -v q
PANEL_DIR=$(mktemp -d)
export PANEL_DIR
unshare -n bash -c '
    set -euo pipefail
    ip link set lo up
    stubs/panel/start.sh > "$PANEL_DIR/panel.log" 2>&1 &
    panel=$!
    trap "kill $panel; wait $panel || true" EXIT
    for i in $(seq 100); do grep -q "NET-SNMP version" "$PANEL_DIR/panel.log" && break; sleep 0.1; done
    dotnet test tests --no-build --nologo --logger "console;verbosity=normal"
'
