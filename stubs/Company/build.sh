#!/bin/bash
# STAND-IN: builds a fresh copy of the sample accounting-system installation in the given folder:
#   Gemensamma/  common-files folder; adm_info.ini gets the program folder and [SQL] Server
#   Program/     program folder holding AdkNet4Wrapper.dll (the programming-interface stand-in)
#   SQL/         the folder that stands in for the SQL server: Foretag.sqlite, the company database
#   Foretag/     company folder with AutoInvoice/, Scanner/ and Dokument/
#   setup.xml    the sample first-run setup for /install, pointing at this installation
# Usage: stubs/Company/build.sh <folder>   (build the solution first, for AdkNet4Wrapper.dll)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$1"
target=$(cd "$1" && pwd)
rm -rf "$target/Gemensamma" "$target/Foretag" "$target/SQL" "$target/Program"
cp -r "$here/Gemensamma" "$here/Foretag" "$target/"
mkdir -p "$target/SQL" "$target/Program"
printf 'ProgramPath=%s\r\n\r\n[SQL]\r\nServer=%s\r\n' "$target/Program" "$target/SQL" >> "$target/Gemensamma/adm_info.ini"
sed "s#\\\$COMPANY\\\$#$target/Foretag#g" "$here/schema.sql" "$here/sample.sql" | sqlite3 "$target/SQL/Foretag.sqlite"
W="$target" perl -pe 's/\$INSTALL\$/$ENV{W}/g' "$here/setup.xml" > "$target/setup.xml"
dll=$(ls -t "$here"/../Adk/bin/*/net48/AdkNet4Wrapper.dll 2>/dev/null | head -1 || true)
[ -n "$dll" ] && cp "$dll" "$target/Program/"
echo "$target"
