#!/usr/bin/env bash
# Builds, starts the stand-in movie site (stubs/MovieSite) on the port its provider file
# names, runs the program under Mono, and stops the site when the program exits.
set -eu
cd "$(dirname "$0")"
port=8642
dotnet build Dune_Explorer_2.sln -nologo -v q
mono stubs/MovieSite/bin/Debug/net48/MovieSite.exe "$port" &
site=$!
trap 'kill "$site" 2>/dev/null || true' EXIT
cd src/bin/Debug/net48
MONO_IOMAP=all mono Dune_Explorer_2.exe
