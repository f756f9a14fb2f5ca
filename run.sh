#!/usr/bin/env bash
# ./run.sh test  - build and run every test
# ./run.sh start - build, start the exchange stand-in, then the program (working folder run/)
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
gcc -shared -fPIC -o stubs/serial/ptyline.so stubs/serial/ptyline.c -ldl
case "$1" in
  test)
    dotnet build WinConf_S.sln
    LD_PRELOAD="$PWD/stubs/serial/ptyline.so" xvfb-run -a dotnet test WinConf_S.sln --no-build
    ;;
  start)
    dotnet build WinConf_S.sln
    mkdir -p run
    stubs/ats.sh run & ats=$!
    trap 'kill $ats 2>/dev/null; pkill -f "link=/dev/ttyS_ATS" 2>/dev/null' EXIT
    sleep 3
    cd run
    LD_PRELOAD="$PWD/../stubs/serial/ptyline.so" mono ../WinConf_S/bin/Debug/net48/WinConf_S.exe
    ;;
  *)
    echo "usage: $0 test|start" >&2; exit 2 ;;
esac
