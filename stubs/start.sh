#!/usr/bin/env bash
# Stand-in start: the API stand-in on 127.0.0.1:5080 and the Outlook stand-in host with the add-in and the sample mailbox.
# Without a display, run it as: xvfb-run -a bash stubs/start.sh
set -e
cd "$(dirname "$0")/.."
dotnet build -v q stubs/ApiServer/ApiServer.csproj
dotnet build -v q stubs/OutlookHost/OutlookHost.csproj

# De mails worden gewijzigd (koppelinfo): werk met een kopie van de voorbeeldmailbox.
mailbox="${OUTLOOKHOST_MAILBOX:-$HOME/.local/share/OutlookHost/mailbox}"
[ -d "$mailbox" ] || { mkdir -p "$mailbox"; cp -r stubs/mailbox/. "$mailbox"; }

mono stubs/ApiServer/bin/Debug/net48/ApiServer.exe --urls http://127.0.0.1:5080 --data stubs/ApiServer/data.json &
api=$!
trap 'kill $api' EXIT
MONO_IOMAP=all mono stubs/OutlookHost/bin/Debug/net48/OutlookHost.exe --mailbox "$mailbox" --user jan@mijnbedrijf.nl
