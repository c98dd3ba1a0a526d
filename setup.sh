#!/usr/bin/env bash
# Installs what WindowsFormsApplication2 needs on Debian (as root), builds it, its tests and the
# stand-ins in stubs/, makes the mail stand-in's certificate, has Mono trust it, and points
# smtp.mail.ru at this machine in /etc/hosts.
set -e
cd "$(dirname "$0")"
pkgs="mono-runtime libmono-system-windows-forms4.0-cil libmono-system-xml-linq4.0-cil ca-certificates-mono xvfb gcc libc6-dev openssl"
dpkg -s $pkgs > /dev/null 2>&1 || { apt-get update && apt-get install -y $pkgs; }
dotnet build tests
mkdir -p stubs/build
gcc -shared -fPIC -o stubs/build/winpath.so stubs/winpath.c -ldl
if [ ! -f stubs/build/smtp.mail.ru.crt ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout stubs/build/smtp.key -out stubs/build/smtp.mail.ru.crt \
    -subj "/CN=smtp.mail.ru" -addext "subjectAltName=DNS:smtp.mail.ru" 2> /dev/null
fi
# twice: the second run drops from Mono's legacy store an older certificate of the same name (another clone's)
cert-sync --user stubs/build/smtp.mail.ru.crt > /dev/null
cert-sync --user stubs/build/smtp.mail.ru.crt > /dev/null
grep -q " smtp.mail.ru" /etc/hosts || echo "127.0.0.1 smtp.mail.ru" >> /etc/hosts
