#!/usr/bin/env bash
# Runs a command with the transit stand-in server (stubs/server, built first) up on 127.0.0.1,
# http_proxy pointing Mono's WebRequest at it, MONO_IOMAP=all for the program's backslash paths
# and BUSGUIDE_CELL naming the cell tower the RIL stand-in reports; stops the server afterwards.
set -u
here=$(cd "$(dirname "$0")" && pwd)
port=${TRANSIT_PORT:-8642}
mono "$here/server/bin/Debug/net48/server.exe" "$port" >/dev/null &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 100); do (echo >"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
unset no_proxy NO_PROXY
export http_proxy=http://127.0.0.1:$port MONO_IOMAP=all BUSGUIDE_CELL=${BUSGUIDE_CELL:-1021-301-525-1}
"$@"
