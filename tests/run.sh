#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono and Xvfb with the CLI stand-in on PATH, its
# systems file (tests/systems.txt) and a registry folder of their own.
set -e
cd "$(dirname "$0")/.."
dotnet build ProvCfg.sln
export PATH="$PWD/stubs/bin/Debug/net48:$PATH" INFORM_CLI_SYSTEMS="$PWD/tests/systems.txt" MONO_REGISTRY_PATH="$(mktemp -d)"
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
