#!/bin/bash
# Test network for SessionOne: two network namespaces joined by a veth pair.
#   sessionone-app      the program's namespace; its only Ethernet interface is so-app0
#                       (192.0.2.1), with the multicast range 224.0.0.0/4 routed on it
#   sessionone-readers  the stand-in readers' namespace: so-rdr0 with 192.0.2.11 and 192.0.2.12,
#                       and 192.0.2.10, where they take the probes sent to the whole group
# /etc/netns/<name>/hosts names every address, so lookups need no outside DNS; the namespaces
# have no other link, so nothing sent in them leaves them.
# Usage: testnet.sh up | down
set -e
APP=sessionone-app
READERS=sessionone-readers

hosts() {
    mkdir -p /etc/netns/$1
    cat > /etc/netns/$1/hosts <<HOSTS
127.0.0.1 localhost
192.0.2.1 sessionone-host
192.0.2.11 FX7400alpha.sim.test FX7400alpha
192.0.2.12 FX7400beta.sim.test FX7400beta
HOSTS
    echo "nameserver 127.0.0.1" > /etc/netns/$1/resolv.conf
}

case "$1" in
    up)
        "$0" down
        ip netns add $APP
        ip netns add $READERS
        ip link add so-app0 type veth peer name so-rdr0
        ip link set so-app0 netns $APP
        ip link set so-rdr0 netns $READERS
        ip -n $APP link set lo up
        ip -n $APP addr add 192.0.2.1/24 dev so-app0
        ip -n $APP link set so-app0 up
        ip -n $APP route add 224.0.0.0/4 dev so-app0
        ip -n $READERS link set lo up
        ip -n $READERS addr add 192.0.2.10/24 dev so-rdr0
        ip -n $READERS addr add 192.0.2.11/24 dev so-rdr0
        ip -n $READERS addr add 192.0.2.12/24 dev so-rdr0
        ip -n $READERS link set so-rdr0 up
        ip -n $READERS route add 224.0.0.0/4 dev so-rdr0
        hosts $APP
        hosts $READERS
        ;;
    down)
        ip netns pids $APP 2>/dev/null | xargs -r kill 2>/dev/null || true
        ip netns pids $READERS 2>/dev/null | xargs -r kill 2>/dev/null || true
        ip netns del $APP 2>/dev/null || true
        ip netns del $READERS 2>/dev/null || true
        rm -rf /etc/netns/$APP /etc/netns/$READERS
        ;;
    *)
        echo "usage: $0 up|down" >&2
        exit 2
        ;;
esac
