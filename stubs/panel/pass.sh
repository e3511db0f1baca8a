#!/bin/sh
# Stand-in for a display panel: the pass script that snmpd runs for .1.3.6.1.4.1.12619.
# Usage: pass.sh STATE_DIR -g OID | -n OID | -s OID TYPE VALUE...
# GET and GETNEXT answer from STATE_DIR/state (lines "OID TYPE VALUE") with three lines: OID,
# type and value. SET stores the value and appends "OID VALUE" to STATE_DIR/received.log.
dir=$1 op=$2 oid=$3
state=$dir/state
case "$op" in
-g)
    awk -v oid="$oid" '$1 == oid { value = $0; sub(/^[^ ]+ [^ ]+ ?/, "", value); print $1; print $2; print value; exit }' "$state"
    ;;
-n)
    # The next OID in numeric order, arc by arc, not in text order.
    awk -v oid="$oid" '
        function after(a, b,   x, y, n, m, i) {
            n = split(a, x, "."); m = split(b, y, ".")
            for (i = 2; i <= n && i <= m; i++)
                if (x[i] + 0 != y[i] + 0) return x[i] + 0 > y[i] + 0
            return n > m
        }
        /^\./ && after($1, oid) && (best == "" || after(best, $1)) { best = $1; line = $0 }
        END {
            if (best != "") {
                split(line, f, " "); value = line; sub(/^[^ ]+ [^ ]+ ?/, "", value)
                print best; print f[2]; print value
            }
        }' "$state"
    ;;
-s)
    type=$4
    shift 4
    value="$*"
    awk -v oid="$oid" -v type="$type" -v value="$value" '
        $1 == oid { print oid, type, value; found = 1; next } { print }
        END { if (!found) print oid, type, value }' "$state" > "$state.new" && mv "$state.new" "$state"
    echo "$oid $value" >> "$dir/received.log"
    ;;
esac
