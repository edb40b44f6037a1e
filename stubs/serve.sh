#!/bin/bash
# Stand-in for the customer's update server: builds the CRM stand-in to the file name that cProgram
# names, packs it into QuasiFR.zip and QuasiEN.zip beside server/updates/updateWin.xml, and serves
# server/ on 127.0.0.1, port $PORT (default 8765), with python3's http.server.
set -e
cd "$(dirname "$0")"
program=$(sed -n 's/.*cProgram = "\(.*\)";/\1/p' ../src/Program.cs)
build=$(mktemp -d)
mcs -out:"$build/$program" crm/CrmStandIn.cs
for zip in QuasiFR.zip QuasiEN.zip; do
    python3 -m zipfile -c "server/updates/$zip" "$build/$program"
done
rm -r "$build"
exec python3 -m http.server "${PORT:-8765}" --bind 127.0.0.1 --directory server
