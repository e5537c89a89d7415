#!/bin/sh
# Stand-in for the cable and the XM500 module: builds the module stand-in and the preload library
# (stubs/XM500Module, stubs/ptyfix.c), makes a socat pseudo-terminal pair and starts the stand-in on
# its far end, holding a copy of CONFIG.xml (the shipped default configuration if none is given).
# Prints the port name to give in Port Settings and the command that starts the tool. Ctrl-C stops it.
#
# stubs/start-link.sh [CONFIG.xml [RATE [FRAMING]]]
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dir=/tmp/xm500-link
mod=$root/stubs/XM500Module/bin/Debug/net48

dotnet build "$root/stubs/XM500Module/XM500Module.csproj" -v q -nologo >/dev/null
mkdir -p "$dir"
cp "${1:-$root/src/XM500_default_E.xml}" "$dir/module.xml"

socat pty,raw,echo=0,link="$dir/pc" pty,raw,echo=0,link="$dir/xm500" &
socat_pid=$!
trap 'kill $socat_pid $module_pid 2>/dev/null' EXIT
trap 'exit 130' INT TERM
while [ ! -e "$dir/pc" ] || [ ! -e "$dir/xm500" ]; do sleep 0.1; done

echo "Port Settings > Port: $dir/pc  (rate ${2:-9600}, framing ${3:-N81})"
echo "Start the tool: cd $root/src/bin/Debug/net48 && MONO_IOMAP=all LD_PRELOAD=$mod/libptyfix.so mono XM500_Configurator.exe"
echo "The stand-in's configuration file: $dir/module.xml"
LD_PRELOAD=$mod/libptyfix.so mono "$mod/XM500Module.exe" "$dir/xm500" "$dir/module.xml" ${2:-9600} ${3:-N81} &
module_pid=$!
wait $module_pid
