#!/usr/bin/env bash
# Builds if needed, starts the stand-in movie site (stubs/MovieSite) on the port its provider file
# names, runs the program under Mono, and stops the site when the program exits.
set -eu
cd "$(dirname "$0")"
port=8642
if [ ! -f src/bin/Debug/net48/Dune_Explorer_2.exe ] || [ ! -f stubs/MovieSite/bin/Debug/net48/MovieSite.exe ]; then
  dotnet build Dune_Explorer_2.sln
fi
mono stubs/MovieSite/bin/Debug/net48/MovieSite.exe "$port" &
site=$!
trap 'kill "$site" 2>/dev/null || true' EXIT
cd src/bin/Debug/net48
MONO_IOMAP=all mono Dune_Explorer_2.exe
