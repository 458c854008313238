# Sourced by ./test.sh and ./start.sh: installs what this machine lacks, builds the program, the
# tests and the stand-ins, and starts the stand-ins on 127.0.0.1 (the warehouse server on 8080, the
# FTP label printer on 2121); they stop when the calling script ends.
need=""
command -v mono >/dev/null || need="$need mono-devel"
command -v xvfb-run >/dev/null || need="$need xvfb"
command -v xauth >/dev/null || need="$need xauth"
command -v gcc >/dev/null || need="$need gcc"
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || need="$need libgdiplus"
/usr/bin/python3 -c "import pyftpdlib" 2>/dev/null || need="$need python3-pyftpdlib"
if [ -n "$need" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null || return 1
fi
export MONO_IOMAP=all
dotnet build tests/Raktar.Tests.csproj -nologo -v q || return 1
dotnet build stubs/backend/Backend.csproj -nologo -v q || return 1

# The EAN check's local SQLite database (src/App.config, eanEllenorzesAdatbazis): made from the
# schema that ships with the program, with a few sample rows, when there is none.
if [ ! -e src/bin/Debug/eanellenorzes.db ]; then
    python3 - src/eanellenorzes/eanellenorzes.sql src/bin/Debug/eanellenorzes.db <<'PY' || return 1
import sqlite3, sys
db = sqlite3.connect(sys.argv[2])
db.executescript(open(sys.argv[1], encoding="utf-8").read())
db.executemany("insert into CIKKTORZS values (?, ?)", [(1001, "Tej 2,8% 1 l"), (2002, "Kakaó 250 ml")])
db.executemany("insert into NEANCIKK values (?, ?, ?, ?)",
               [(5990001000011, 1001, 1, "E"), (5990002000028, 2002, 1, "E"), (5990002000035, 2002, 24, "K")])
db.commit()
PY
fi

mkdir -p /tmp/raktar-ftp
# The requests the server stand-in prints also go to stubs/backend/keresek.log, which the tests read.
mono stubs/backend/bin/Debug/Backend.exe 8080 stubs/backend/data.json > >(tee stubs/backend/keresek.log) &
backend_pid=$!
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -u nyomtato -P nyomtato -d /tmp/raktar-ftp >/dev/null 2>&1 &
ftp_pid=$!
trap 'kill $backend_pid $ftp_pid 2>/dev/null' EXIT
sleep 2
