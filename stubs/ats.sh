#!/usr/bin/env bash
# Stand-in of the serial cable and the exchange: socat makes a pseudo-terminal pair, the program's
# end is /dev/ttyS_ATS and <workdir>/COM1; the exchange stand-in (stubs/ATS) serves the other end.
# usage: stubs/ats.sh <workdir>
cd "$(dirname "$0")/.."
work=$(cd "${1:-run}" && pwd)
[ -f stubs/serial/ptyline.so ] || gcc -shared -fPIC -o stubs/serial/ptyline.so stubs/serial/ptyline.c -ldl
socat pty,raw,echo=0,link=/dev/ttyS_ATS pty,raw,echo=0,link=/tmp/ttyS_ATS_dev &
sleep 1
ln -sf /dev/ttyS_ATS "$work/COM1"
LD_PRELOAD="$PWD/stubs/serial/ptyline.so" exec mono stubs/ATS/bin/Debug/net48/ATS.exe /tmp/ttyS_ATS_dev
