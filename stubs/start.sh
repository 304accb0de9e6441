#!/bin/sh
# Stand-in for the application server that cannot be had: starts the stand-in server
# (stubs/StandInServer, port 8090) in the background, waits until it listens, runs the stock client
# against it (under xvfb-run -a when there is no $DISPLAY) and stops the server when the client exits.
# Build first: dotnet build FENDANIA.sln
cd "$(dirname "$0")/.." || exit 1

SERVER=stubs/StandInServer/bin/Debug/net48/FENDANIA.StandInServer.exe
CLIENT=FENDANIA.Client.Stock/bin/Debug/net48/FENDANIA.Client.Stock.exe
PORT=8090
if [ ! -f "$SERVER" ]; then
    echo "start.sh: $SERVER is missing; build it: dotnet build FENDANIA.sln" >&2
    exit 1
fi
if [ ! -f "$CLIENT" ]; then
    echo "start.sh: $CLIENT is missing; build it: dotnet build FENDANIA.sln" >&2
    exit 1
fi

# The forms' Tahoma, where Debian's fonts-wine is installed (see stubs/fonts.conf).
if [ -d /usr/share/wine/fonts ] && [ -z "$FONTCONFIG_FILE" ]; then
    export FONTCONFIG_FILE="$PWD/stubs/fonts.conf"
fi

LOG=$(mktemp "${TMPDIR:-/tmp}/standin.XXXXXX")
mono "$SERVER" --port "$PORT" >"$LOG" 2>&1 &
SERVER_PID=$!
trap 'kill "$SERVER_PID" 2>/dev/null; wait "$SERVER_PID" 2>/dev/null; rm -f "$LOG"' EXIT
trap 'exit 130' INT TERM

i=0
until grep -q "listening" "$LOG"; do
    if ! kill -0 "$SERVER_PID" 2>/dev/null || [ "$i" -ge 100 ]; then
        echo "start.sh: the stand-in server did not start:" >&2
        cat "$LOG" >&2
        exit 1
    fi
    i=$((i + 1))
    sleep 0.2
done
cat "$LOG"

if [ -z "$DISPLAY" ]; then
    xvfb-run -a mono "$CLIENT"
else
    mono "$CLIENT"
fi
