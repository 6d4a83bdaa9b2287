#!/bin/bash
# Starts SessionOne with its stand-ins: builds everything, makes the test network, starts the
# stand-in readers in their namespace and SessionOne in its own, on $DISPLAY if set, else under
# Xvfb. Closing SessionOne stops the readers and removes the network.
set -e
cd "$(dirname "$0")/.."
dotnet build src/SessionOne.csproj
dotnet build stubs/ReaderDevices/ReaderDevices.csproj
bash stubs/testnet.sh up
exec 3> >(bash stubs/run-readers.sh)
READERS=$!
trap 'exec 3>&-; wait $READERS; bash stubs/testnet.sh down' EXIT
export RFID3_FIELD="$PWD/stubs/field.txt" SESSIONONE_DISCOVERY_ADDRESS=192.0.2.10 MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
    ip netns exec sessionone-app mono src/bin/Debug/net48/SessionOne.exe
else
    ip netns exec sessionone-app xvfb-run -a mono src/bin/Debug/net48/SessionOne.exe
fi
