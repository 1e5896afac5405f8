#!/usr/bin/env bash
# Stand-in for the scale, which is a device and is not rebuilt here.
# It makes a pty pair with socat and links the program's end as $TERAZI_PORT (default
# /dev/ttyUSB0, a name that Mono's SerialPort.GetPortNames lists). Each weight written as a line
# to the FIFO $TERAZI_FIFO (default /tmp/terazi) goes out as a line in the scale's format:
#   echo 2657 > /tmp/terazi   ->   "ST, GS,+002657kg\r\n"
#   echo 12,5 > /tmp/terazi   ->   "ST, GS,+000012,5kg\r\n"   (a decimal comma stays a comma)
# Usage: bash stubs/terazi.sh COMMAND [ARGS...]
# runs COMMAND with the stand-in attached and pty_ioctl.so preloaded, and stops with it.
set -eu
stubs=$(cd "$(dirname "$0")" && pwd)
export TERAZI_PORT=${TERAZI_PORT:-/dev/ttyUSB0} TERAZI_FIFO=${TERAZI_FIFO:-/tmp/terazi}
gcc -shared -fPIC -o "$stubs/pty_ioctl.so" "$stubs/pty_ioctl.c" -ldl

rm -f "$TERAZI_FIFO" "$TERAZI_FIFO.pty"
mkfifo "$TERAZI_FIFO"
socat pty,raw,echo=0,link="$TERAZI_PORT" pty,raw,echo=0,link="$TERAZI_FIFO.pty" &
socat_pid=$!
trap 'kill $socat_pid $yazici_pid 2>/dev/null; wait; rm -f "$TERAZI_FIFO"' EXIT
while [ ! -e "$TERAZI_FIFO.pty" ] || [ ! -e "$TERAZI_PORT" ]; do sleep 0.1; done

# Read-write opens keep the FIFO from reaching end-of-file between writers.
(
    exec 3<>"$TERAZI_FIFO" 4>"$TERAZI_FIFO.pty"
    export LC_ALL=C
    while read -r kg <&3; do
        ayirac=.
        [[ $kg == *,* ]] && ayirac=, && kg=${kg/,/.}
        # Integers are zero-padded to six digits (+002657); decimals keep their places (+000012.5).
        ondalik=""
        [[ $kg == *.* ]] && ondalik=${kg#*.}
        hane=${#ondalik}
        printf 'ST, GS,%+0*.*fkg\r\n' $((7 + hane + (hane > 0))) "$hane" "$kg" | tr . "$ayirac" >&4
    done
) &
yazici_pid=$!

LD_PRELOAD="$stubs/pty_ioctl.so" "$@"
