#!/usr/bin/env bash
# Installs what AgeDB needs on Debian (run as root): Mono, unixODBC with the SQLite driver,
# the "Microsoft Access Driver (*.mdb)" stand-in built from accessodbc.c, Xvfb, and a cups-pdf
# printer as the default printer.
set -e
here=$(cd "$(dirname "$0")" && pwd)
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-devel unixodbc unixodbc-dev libsqliteodbc sqlite3 gcc xvfb xauth \
	cups printer-driver-cups-pdf
drv=$(dirname "$(find /usr/lib -name libsqlite3odbc.so | head -n 1)")
gcc -shared -fPIC -O2 -o /usr/local/lib/libaccessodbc.so "$here/accessodbc.c" \
	-Wl,--no-as-needed -L"$drv" -l:libsqlite3odbc.so -Wl,-rpath,"$drv"
printf '[Microsoft Access Driver (*.mdb)]\nDescription=Access driver stand-in over SQLite\nDriver=/usr/local/lib/libaccessodbc.so\n' \
	> /tmp/accessodbc.ini
odbcinst -i -d -r < /tmp/accessodbc.ini
# Printer stand-in: every print becomes a PDF file in ~/PDF (cups-pdf)
(service cups start || cupsd) >/dev/null 2>&1 || true
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null \
	|| lpadmin -p PDF -E -v cups-pdf:/ -m everywhere 2>/dev/null || true
lpadmin -d PDF || true
