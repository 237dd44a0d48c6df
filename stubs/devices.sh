#!/bin/sh
# Starts and stops the device stand-ins (stubs/Devices: generator, reference meter, IVTM-7M,
# pulse counters) for MivaDex and its tests.
#   devices.sh env          build the ioctl shim and print "export LD_PRELOAD=..."; Mono's
#                           SerialPort needs it to open a pty, and it must be set before mono
#                           starts: eval "$(stubs/devices.sh env)"
#   devices.sh start [DIR]  socat pty pairs DIR/NAME <-> DIR/NAME.dev for the meter, generator
#                           and IVTM ports named in the settings, then the stand-in program that
#                           the build made (dotnet build MivaDex.sln, or dotnet test, whose test
#                           project builds it; start builds nothing) in working folder DIR,
#                           default .; settings: DIR/devices.cfg if there,
#                           else stubs/devices.cfg. Where DIR has no ptnclist.ptnc (the program's
#                           list of devices under test), it writes one that points at the counters
#                           on 127.0.0.1
#   devices.sh stop [DIR]   stops what start started (pids in DIR/devices.pids)
set -e
STUBS=$(cd "$(dirname "$0")" && pwd)
BIN=$STUBS/Devices/bin
DIR=$(cd "${2:-.}" && pwd)
CFG=$DIR/devices.cfg
[ -f "$CFG" ] || CFG=$STUBS/devices.cfg

shim() {
    mkdir -p "$BIN"
    [ "$BIN/ioctl_shim.so" -nt "$STUBS/ioctl_shim.c" ] ||
        gcc -shared -fPIC -O2 -o "$BIN/ioctl_shim.so" "$STUBS/ioctl_shim.c" -ldl
}

case "$1" in
env)
    shim
    echo "export LD_PRELOAD=$BIN/ioctl_shim.so"
    ;;
start)
    shim
    EXE=$BIN/Debug/net48/DeviceStandIns.exe
    [ -f "$EXE" ] || { echo "$EXE is missing: dotnet build MivaDex.sln first" >&2; exit 1; }
    for p in $(sed -n 's/^\(meter\|generator\|ivtm\)=//p' "$CFG"); do
        socat pty,raw,echo=0,link="$DIR/$p" pty,raw,echo=0,link="$DIR/$p.dev" </dev/null >/dev/null 2>&1 &
        echo $! >> "$DIR/devices.pids"
        n=0; until [ -e "$DIR/$p.dev" ] || [ $n -ge 50 ]; do sleep 0.1; n=$((n+1)); done
        [ -e "$DIR/$p.dev" ] || { echo "socat failed for $DIR/$p" >&2; exit 1; }
    done
    cd "$DIR"
    [ -f ptnclist.ptnc ] || sed -n 's/^counter=\([0-9]*\) \([0-9]*\) \([^ ]*\).*/Counter \2\r127.0.0.1\r\1\r\2\r\3\r/p' "$CFG" > ptnclist.ptnc
    mono "$EXE" "$CFG" </dev/null >devices.log 2>&1 &
    echo $! >> devices.pids
    n=0; until grep -q ready devices.log || [ $n -ge 100 ]; do sleep 0.1; n=$((n+1)); done
    grep -q ready devices.log || { cat devices.log >&2; exit 1; }
    ;;
stop)
    [ -f "$DIR/devices.pids" ] && kill $(cat "$DIR/devices.pids") 2>/dev/null || true
    rm -f "$DIR/devices.pids"
    ;;
*)
    echo "usage: $0 env | start [DIR] | stop [DIR]" >&2; exit 2
    ;;
esac
