#!/bin/sh
# Makes the field diary database for the embedded engine (no server needed).
# Use: makedb.sh [DB_DIR [LIB_DIR]]   (DB_DIR: default the current folder)
# - creates the empty database file FiDi in DB_DIR from FiDi.sql (beside this script) with
#   isql-fb, unless DB_DIR already holds one;
# - puts the link libfbembed.so -> this machine's libfbclient.so.2 into LIB_DIR (default:
#   DB_DIR), the library the provider loads in embedded mode;
# - prints LIB_DIR: start the program from DB_DIR with LD_LIBRARY_PATH set to it.
# The embedded engine keeps its lock files in FIREBIRD_LOCK (default /tmp/firebird); when that
# folder belongs to another user, a folder of this user's own is taken (export the same
# FIREBIRD_LOCK for the program then).
set -e
sql="$(cd "$(dirname "$0")" && pwd)/FiDi.sql"
mkdir -p "${1:-.}" "${2:-${1:-.}}"
db_dir="$(cd "${1:-.}" && pwd)"
lib_dir="$(cd "${2:-${1:-.}}" && pwd)"

export FIREBIRD_LOCK="${FIREBIRD_LOCK:-/tmp/firebird}"
if [ -e "$FIREBIRD_LOCK" ] && [ ! -w "$FIREBIRD_LOCK" ]; then
    export FIREBIRD_LOCK="/tmp/firebird-$(id -u)"
fi

client="/usr/lib/$(dpkg-architecture -qDEB_HOST_MULTIARCH 2>/dev/null)/libfbclient.so.2"
[ -e "$client" ] || client="$(ldconfig -p | awk '/libfbclient\.so\.2 /{print $NF; exit}')"
[ -e "$client" ] || { echo "libfbclient.so.2 not found (apt-get install libfbclient2)" >&2; exit 1; }
ln -sf "$client" "$lib_dir/libfbembed.so"

if [ ! -e "$db_dir/FiDi" ]; then
    (cd "$db_dir" && isql-fb -q -b -i "$sql" >&2) || { rm -f "$db_dir/FiDi"; exit 1; }
fi
echo "$lib_dir"
