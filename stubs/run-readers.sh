#!/bin/bash
# Starts the stand-in readers (ReaderDevices) in the readers' namespace of the test network:
# FX7400alpha (192.0.2.11) and FX7400beta (192.0.2.12), answering probes to their own addresses
# and, both, to 192.0.2.10, which stands for the discovery multicast group. They announce
# themselves to SessionOne's address.
# They run until their standard input closes, then say Bye.
cd "$(dirname "$0")"
exec ip netns exec sessionone-readers mono ReaderDevices/bin/Debug/net48/ReaderDevices.exe --hello-to 192.0.2.1 --group 192.0.2.10 \
    --reader 192.0.2.11 FriendlyName="Dock door 1" Manufacturer="SessionOne test network" ManufacturerUrl=http://192.0.2.11/ \
        ModelName=SIM-4 ModelNumber=A ModelUrl=http://192.0.2.11/model PresentationUrl=http://192.0.2.11/ \
        FirmwareVersion=1.0.0-sim SerialNumber=SIM0001 \
    --reader 192.0.2.12 FriendlyName="Dock door 2" Manufacturer="SessionOne test network" ManufacturerUrl=http://192.0.2.12/ \
        ModelName=SIM-4 ModelNumber=B ModelUrl=ftp://192.0.2.12/model PresentationUrl=http://192.0.2.12/ \
        FirmwareVersion=1.0.0-sim SerialNumber=SIM0002
