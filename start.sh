#!/bin/sh
# Builds the program as a native executable (bin/printerapp) and starts it from stubs/printer,
# against the simulated printers. Arguments are handed to the program (e.g. /shutdown).
set -e
cd "$(dirname "$0")"
dotnet build Printers.slnx -nologo -v q >/dev/null
(cd bin && mkbundle --simple -o printerapp.new PrinterApp.exe -L /usr/lib/mono/4.5 -L . \
    --machine-config /etc/mono/4.5/machine.config --config /etc/mono/config >/dev/null && mv -f printerapp.new printerapp)
cd stubs/printer
PATH="$(cd ../browser && pwd):$PATH"
MONO_IOMAP=all exec ../../bin/printerapp "$@"
