#!/bin/bash
# bash run.sh start: installs what is missing, starts PostgreSQL with the Northwind orders, builds the
#                    site and serves it behind nginx, then prints its address.
# bash run.sh test:  the same, then runs the tests and stops what it started.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
RUN=/tmp/aspgrid
missing=
for p in mono-complete mono-fastcgi-server4 nginx-light postgresql; do
	dpkg -s $p >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
	apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
fi

pg_ctlcluster 15 main status >/dev/null 2>&1 || { pg_ctlcluster 15 main start; started_pg=1; }
cd /tmp
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'aspgrid'\"" | grep -q 1 ||
	su postgres -c "psql -qc \"CREATE ROLE aspgrid LOGIN PASSWORD 'aspgrid'\""
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'northwind'\"" | grep -q 1 ||
	su postgres -c "createdb -O aspgrid northwind"
cd "$ROOT"
PGPASSWORD=aspgrid psql -q -h 127.0.0.1 -U aspgrid -d northwind -f src/App_Data/northwind.sql

dotnet build src/AspGrid.csproj
# a site left running by an earlier start is stopped first
pkill -f "fastcgi-mono-server4.exe /applications=/:$ROOT/src/" && sleep 1 || true
pkill -f "nginx -c $RUN/nginx.conf" && sleep 1 || true
mkdir -p $RUN
cat > $RUN/nginx.conf <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events {}
http {
	access_log off;
	server {
		listen 127.0.0.1:8080;
		root $ROOT/src;
		location = / { rewrite ^ /Default.aspx last; }
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_param PATH_INFO "";
			fastcgi_pass 127.0.0.1:9000;
		}
	}
}
CONF
fastcgi-mono-server4 /applications=/:$ROOT/src/ /socket=tcp:127.0.0.1:9000 >$RUN/fastcgi.log 2>&1 &
echo $! > $RUN/fastcgi.pid
nginx -c $RUN/nginx.conf -p $RUN
for i in $(seq 60); do
	curl -sf -o /dev/null http://127.0.0.1:8080/Account/About.aspx && break
	sleep 2
done
echo "AspGrid is served at http://127.0.0.1:8080/"

if [ "$1" = test ]; then
	status=0
	dotnet test tests/AspGrid.Tests.csproj || status=$?
	nginx -c $RUN/nginx.conf -p $RUN -s stop
	kill $(cat $RUN/fastcgi.pid)
	[ -z "$started_pg" ] || pg_ctlcluster 15 main stop
	exit $status
fi
