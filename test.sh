#!/usr/bin/env bash
# Sends mails with the built program through Python's debugging SMTP server on 127.0.0.1:25.
t=$(mktemp -d) pass=0 fail=0
python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:25 >"$t/server" 2>&1 &
server=$!
trap 'kill $server; rm -rf "$t"' EXIT
dotnet build src/Mail-Tester -o "$t/bin" >"$t/build" || { cat "$t/build"; exit 1; }
run() { printf '%s\n' "$@" | dotnet "$t/bin/Mail-Tester.dll"; }
expect() { grep -q "$2" "$t/$1" && pass=$((pass + 1)) || { echo "FAIL: $1 lacks $2"; fail=$((fail + 1)); }; }
run localhost from@example.com to@example.com 'Hej test' 'Ett meddelande' >"$t/sent"
expect sent 'Meddelande skickat'
for s in 'From: from@example.com' 'To: to@example.com' 'Subject: Hej test' 'Ett meddelande'; do expect server "$s"; done
run '' from@example.com to@example.com 'Hej test' 'Ett meddelande' >"$t/empty"
expect empty 'Följande fel uppstod'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
