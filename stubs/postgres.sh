#!/usr/bin/env bash
# Stand-in for SQL Server, SyvaTra's database host, which can't run here: installs Debian's PostgreSQL where it is
# missing, starts it and sets the password that the App.config files use. Harmless to run again.
set -euo pipefail
if ! dpkg -s postgresql >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
version=$(ls /etc/postgresql | sort -n | tail -1)
# A server that a stopped session leaves behind may still look alive while it shuts down: wait until one answers.
for attempt in 1 2 3 4 5 6 7 8 9 10; do
  pg_isready -q && break
  pg_ctlcluster "$version" main start || sleep 1
done
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'syvatra'\""
