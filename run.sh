#!/usr/bin/env bash
# bash run.sh test              installs what is missing, sets up the database, builds, runs all tests
# bash run.sh start             sets up the database, builds, starts the back end (until Ctrl+C)
# bash run.sh example N [ID CITY]   runs the client example against the running back end
set -euo pipefail
cd "$(dirname "$0")"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

install() {
    local need=""
    for package in mono-complete postgresql; do
        dpkg -s "$package" >/dev/null 2>&1 || need="$need $package"
    done
    if [ -n "$need" ]; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
    fi
}

# The PostgreSQL cluster, role and databases that the configs name (the tests have their own); running it again does no harm.
database() {
    local version
    version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
    pg_lsclusters -h | grep -q "^$version main" || pg_createcluster "$version" main
    pg_lsclusters -h | grep -q "^$version main .* online" || pg_ctlcluster "$version" main start
    local sql="runuser -u postgres -- psql -v ON_ERROR_STOP=1 -tAq"
    [ "$($sql -c "SELECT 1 FROM pg_roles WHERE rolname = 'slbestpractices'")" = 1 ] ||
        $sql -c "CREATE ROLE slbestpractices LOGIN PASSWORD 'slbestpractices'"
    for name in sampledatabase sampledatabase_tests; do
        [ "$($sql -c "SELECT 1 FROM pg_database WHERE datname = '$name'")" = 1 ] ||
            $sql -c "CREATE DATABASE $name OWNER slbestpractices"
        PGPASSWORD=slbestpractices psql -h 127.0.0.1 -U slbestpractices -d "$name" -v ON_ERROR_STOP=1 -q \
            -f SLBestPractices.Web/SampleDatabase.sql
    done
}

case "${1:-}" in
    test)
        install
        database
        dotnet build SLBestPractices.slnx
        dotnet test tests/SLBestPractices.Tests/SLBestPractices.Tests.csproj --no-build
        ;;
    start)
        install
        database
        dotnet build SLBestPractices.Web/SLBestPractices.Web.csproj
        exec mono SLBestPractices.Web/bin/Debug/net48/SLBestPractices.Web.exe
        ;;
    example)
        shift
        build=$(dotnet build example/Example.csproj 2>&1) || { echo "$build"; exit 1; }
        exec mono example/bin/Debug/net48/Example.exe "$@"
        ;;
    *)
        sed -n '2,4p' "$0"
        exit 2
        ;;
esac
