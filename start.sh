#!/bin/sh
# Builds the program as a native executable (bin/printerapp) and starts it from stubs/printer,
# against the simulated printers, with the stand-ins of stubs/ on the PATH and the cartridge
# verification stand-in running. Arguments are handed to the program (e.g. /shutdown).
set -e
cd "$(dirname "$0")"
dotnet build Printers.slnx -nologo -v q >/dev/null
(cd bin && mkbundle --simple -o printerapp.new PrinterApp.exe LEDMMapperObjects.dll -L /usr/lib/mono/4.5 -L . \
    --machine-config /etc/mono/4.5/machine.config --config /etc/mono/config >/dev/null && mv -f printerapp.new printerapp)
# The machine registry (print queues the simulated printers install) in a folder the user can write;
# the native stand-ins and the assemblies the program loads by name are found in bin/.
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$HOME/.mono/registry}" LD_LIBRARY_PATH="$PWD/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" MONO_PATH="$PWD/bin"
cd stubs/printer
PATH="$(cd ../browser && pwd):$(cd ../bin && pwd):$PATH"
# The cartridge verification stand-in (127.0.0.1:8765); it ends with the program (a later start,
# finding the port taken, ends at once).
mono ../../bin/OcvService.exe >/dev/null 2>&1 &
ocv=$!
status=0
MONO_IOMAP=all ../../bin/printerapp "$@" || status=$?
kill $ocv 2>/dev/null || true
exit $status
