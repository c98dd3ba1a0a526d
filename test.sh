#!/usr/bin/env bash
# Installs what is missing, builds, and runs the tests of WindowsFormsApplication2 under Mono and
# Xvfb, with the path stand-in loaded and the mail stand-in running.
set -e
cd "$(dirname "$0")"
bash setup.sh
export MAIL_DIR=$(mktemp -d)
python3 -W ignore stubs/smtp_server.py "$MAIL_DIR" stubs/build/smtp.mail.ru.crt stubs/build/smtp.key &
trap "kill $!; rm -rf $MAIL_DIR" EXIT
for i in $(seq 50); do (exec 3<> /dev/tcp/127.0.0.1/2525) 2> /dev/null && break; sleep 0.1; done
runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
xvfb-run -a timeout -k 10 600 env LD_PRELOAD="$PWD/stubs/build/winpath.so" \
  mono --debug "$runner" tests/bin/Debug/net48/WindowsFormsApplication2.Tests.dll -noshadow -parallel none
