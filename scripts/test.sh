#!/usr/bin/env bash
# Builds and runs all tests on a clean clone. It resets the pro_dispensing database.
source "$(dirname "$0")/setup.sh"
load_schema
xvfb-run -a -s "-screen 0 1366x768x24" dotnet test tests/proDispensing.Tests --no-build
