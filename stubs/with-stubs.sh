#!/bin/sh
# Runs a command with the stand-ins of this folder in place: builds the user32/gdi32 library and
# registers it with Mono in ~/.mono/config, starts the local server for NOAA's station files and
# the city service, and points http_proxy at it for the command.
set -e
here=$(cd "$(dirname "$0")" && pwd)
lib="$here/libwin32stub.so"
gcc -shared -fPIC -o "$lib" "$here/win32stub.c" -ldl

config="$HOME/.mono/config"
mkdir -p "$HOME/.mono"
[ -f "$config" ] || printf '<configuration>\n</configuration>\n' > "$config"
grep -v libwin32stub "$config" | sed "s#</configuration>#\t<dllmap dll=\"user32.dll\" target=\"$lib\"/>\n\t<dllmap dll=\"gdi32.dll\" target=\"$lib\"/>\n</configuration>#" > "$config.new"
mv "$config.new" "$config"

port=$(mktemp)
python3 "$here/server.py" > "$port" &
server=$!
trap 'kill $server; rm -f "$port"' EXIT
trap 'exit 1' INT TERM
while [ ! -s "$port" ]; do sleep 0.1; done
http_proxy="http://127.0.0.1:$(cat "$port")" "$@"
