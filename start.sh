#!/usr/bin/env bash
# Starts the program here: builds it if needed, starts the stand-in central service
# (stubs/BenefitServer) in the background, waits until it answers, then starts Client.exe under mono
# (under xvfb-run when there is no display). The service stops when the client ends.
# Arguments are passed to Client.exe (any argument shows the release notes after sign-in).
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
client=Client/bin/Debug/net48/Client.exe
server=stubs/BenefitServer/bin/Debug/net48/BenefitServer.exe
changed=$(find Client GALBERIX.* stubs -newer "$client" -type f \( -name '*.cs' -o -name '*.csproj' -o -name '*.resx' -o -name '*.config' -o -name '*.rdlc' \) \
    -not -path '*/bin/*' -not -path '*/obj/*' 2>/dev/null | head -1)
if [ ! -f "$client" ] || [ ! -f "$server" ] || [ -n "$changed" ]; then
    dotnet build Client/Client.csproj -nologo -v q -clp:ErrorsOnly || exit 1
    dotnet build stubs/BenefitServer/BenefitServer.csproj -nologo -v q -clp:ErrorsOnly || exit 1
fi
address=$(sed -n 's/.*key="address" value="\([^"]*\)".*/\1/p' "$server.config")
(cd "$(dirname "$server")" && exec mono BenefitServer.exe) &
server_pid=$!
trap 'kill $server_pid 2>/dev/null' EXIT
for i in $(seq 60); do
    curl -s -o /dev/null "${address%/}/basic.svc" && break
    kill -0 $server_pid 2>/dev/null || { echo "The stand-in service did not start" >&2; exit 1; }
    sleep 1
done
cd "$(dirname "$client")"
if [ -n "${DISPLAY:-}" ]; then
    mono Client.exe "$@"
else
    xvfb-run -a mono Client.exe "$@"
fi
