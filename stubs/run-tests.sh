#!/bin/bash
# Builds everything and runs all tests inside the test network: the tests and the program run
# in SessionOne's namespace under Xvfb, the stand-in readers that tests start in the readers'.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/SessionOne.Tests/SessionOne.Tests.csproj
dotnet build stubs/ReaderDevices/ReaderDevices.csproj
bash stubs/testnet.sh up
trap 'bash stubs/testnet.sh down' EXIT
export RFID3_FIELD="$PWD/stubs/field.txt" SESSIONONE_DISCOVERY_ADDRESS=192.0.2.10 MONO_IOMAP=all
ip netns exec sessionone-app xvfb-run -a dotnet test tests/SessionOne.Tests/SessionOne.Tests.csproj --no-build "$@"
