#!/bin/bash
# Starts the built launcher against the stand-ins: the update server of serve.sh on 127.0.0.1,
# the built ValneRa.exe.config's custURL pointed at it, then mono ValneRa.exe with the arguments given.
set -e
cd "$(dirname "$0")"
export PORT=${PORT:-8765}
bash serve.sh & server=$!
trap 'kill $server' EXIT
exe=../src/bin/Debug/net48/ValneRa.exe
sed -i "s#<value>.*</value>#<value>http://127.0.0.1:$PORT/</value>#" "$exe.config"
until (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; do sleep 0.2; done
mono "$exe" "$@"
