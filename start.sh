#!/usr/bin/env bash
# Starts WindowsFormsApplication2 in the current folder, which keeps its Accounts data, with the
# path stand-in loaded and the mail stand-in running (its messages land in ./mail); under Xvfb
# when there is no display. It waits for the instances that Application.Restart() starts.
# Run setup.sh once first.
here=$(cd "$(dirname "$0")" && pwd)
export exe="$here/src/bin/Debug/net48/WindowsFormsApplication2.exe" LD_PRELOAD_WINPATH="$here/stubs/build/winpath.so"
python3 -W ignore "$here/stubs/smtp_server.py" mail "$here/stubs/build/smtp.mail.ru.crt" "$here/stubs/build/smtp.key" &
trap "kill $!" EXIT
run='LD_PRELOAD="$LD_PRELOAD_WINPATH" mono "$exe"; while pgrep -f "WindowsFormsApplication2[.]exe" > /dev/null; do sleep 1; done'
if [ -n "$DISPLAY" ]; then bash -c "$run"; else xvfb-run -a bash -c "$run"; fi
