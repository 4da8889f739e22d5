#!/bin/bash
# Prepares a run of the program on this machine, with the stand-ins:
#   <folder>/Install   the sample accounting installation and company (stubs/Company/build.sh)
#   <folder>/service   data of the approval-service stand-in: API key "demo-key", downloads/ (manual,
#                      remote-support stand-in)
#   <folder>/app       the built program, its config pointed at <folder>/data and the stand-in SQL folder
#   <folder>/data      the program's data folder, with one profile made by the program's own /install
#                      from Install/setup.xml, its endpoint then set to http://127.0.0.1:<port>/
# Usage: bash stubs/prepare.sh <folder> [port]   (after `dotnet build` at the root; port 18080 by default)
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$1"
dir=$(cd "$1" && pwd)
port=${2:-18080}
bash "$root/stubs/Company/build.sh" "$dir/Install" > /dev/null
mkdir -p "$dir/service/downloads" "$dir/data"
echo '{"demo-key": "Exempelbolaget AB"}' > "$dir/service/keys.json"
cp "$root/stubs/Company/Foretag/Dokument/avtal_1001.pdf" "$dir/service/downloads/manual.pdf"
cp "$root/stubs/RemoteSupport/bin/Debug/net48/RemoteSupport.exe" "$dir/service/downloads/TeamViewerQS_sv.exe"
rm -rf "$dir/app"
cp -r "$root/001_AttestOnlineSync/src/bin/Debug/net48" "$dir/app"
config="$dir/app/AttestOnlineSync.exe.config"
D="$dir/data" S="$dir/Install/SQL" perl -0pi -e \
  's#(name="DataPath" serializeAs="String">\s*)<value />#$1<value>$ENV{D}</value>#; s#<value>localhost</value>#<value>$ENV{S}</value>#' "$config"
# The switches take a company folder written the Windows way (a leading / would read as a switch);
# MONO_IOMAP=all maps the backslashes.
win=$(echo "$dir/Install" | tr / '\\')
W="$win" perl -pe 's/\$INSTALL\$/$ENV{W}/g' "$root/stubs/Company/setup.xml" > "$dir/Install/setup.xml"
(cd "$dir/Install" && MONO_IOMAP=all xvfb-run -a mono "$dir/app/AttestOnlineSync.exe" /install /nogui /shutdown /vismapath "$win\\Foretag")
E="http://127.0.0.1:$port/" perl -pi -e 's#<Endpoint>[^<]*</Endpoint>#<Endpoint>$ENV{E}</Endpoint>#' "$dir/data/AttestOnlineSync.config"
echo "Profile: $(grep -o '<Guid>[^<]*</Guid>' "$dir/data/AttestOnlineSync.config" | head -1 | sed 's/<[^>]*>//g')"
