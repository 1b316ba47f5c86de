# Sourced by test.sh and start.sh: installs what is missing with apt-get, starts PostgreSQL, and
# defines db_create NAME [fresh], which makes the database NAME from Database/schema.sql.
need=""
for p in mono-complete xvfb postgresql hunspell-en-us fonts-dejavu-core gcc cups printer-driver-cups-pdf poppler-utils xdg-utils dillo; do
	dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
# The stand-in printer: a default CUPS queue that writes each printed job as a PDF into ~/PDF.
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF; }
pg_lsclusters -h | grep -q online || pg_ctlcluster "$(pg_lsclusters -h | awk 'NR==1{print $1}')" main start
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='rennenex'\"" | grep -q 1 ||
	su postgres -c "psql -qc \"CREATE ROLE rennenex LOGIN CREATEDB PASSWORD 'rennenex'\""
export PGHOST=localhost PGUSER=rennenex PGPASSWORD=rennenex
db_create() {
	local schema=001_PrisanorRENNENEXWindowsClient/Database/schema.sql
	if [ "${2:-}" = fresh ]; then dropdb --if-exists "$1"; fi
	if ! psql -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname='$1'" | grep -q 1; then
		createdb "$1"
		[ ! -f "$schema" ] || psql -q -v ON_ERROR_STOP=1 -d "$1" -f "$schema"
	fi
}
