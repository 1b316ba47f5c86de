#!/usr/bin/env bash
# Builds every project and runs all tests, on a clean checkout of a Debian machine with the .NET SDK.
set -euo pipefail
cd "$(dirname "$0")"
. ./setup.sh
# The tests use their own database, made fresh from the schema.
export RENNENEX_TEST_DATABASE=${RENNENEX_TEST_DATABASE:-rennenex_test}
db_create "$RENNENEX_TEST_DATABASE" fresh
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/Tests.csproj "$@"
