#!/bin/bash
# Builds the library, puts its three assemblies into the site's bin/ and serves the site at
# http://127.0.0.1:$PORT/ with fastcgi-mono-server4 behind an nginx of its own, until stopped
# (Ctrl-C or SIGTERM); then both are stopped and the temp folder is removed.
#   PORT       nginx port (default 8080); mono listens on FCGI_PORT (default PORT+1000)
#   SITE       folder to serve (default: this folder)
#   NO_BUILD=1 skip the build; ASSEMBLIES: folder to copy the assemblies from
#   RUN_DIR    folder for nginx's config, logs and temp files (default: a new temp folder)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(dirname "$here")"
PORT="${PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-$((PORT + 1000))}"
SITE="$(cd "${SITE:-$here}" && pwd)"
ASSEMBLIES="${ASSEMBLIES:-$root/BrisaVik.SDK.Web.Controls/bin/Debug/net48}"
RUN_DIR="${RUN_DIR:-$(mktemp -d)}"
# The library joins Windows-style paths (ToolUtility.UrlConvertorLocal); Mono maps them with this.
export MONO_IOMAP="${MONO_IOMAP:-all}"

if [ -z "${NO_BUILD:-}" ]; then
    dotnet build "$root/BrisaVik.SDK.Web.slnx" -nologo -v q
fi
mkdir -p "$SITE/bin" "$RUN_DIR"
for a in BrisaVik.SDK.Web BrisaVik.SDK.Web.Controls BrisaVik.Game; do
    cp "$ASSEMBLIES/$a.dll" "$SITE/bin/"
done

user=""
[ "$(id -u)" = 0 ] && user="user root;"
cat > "$RUN_DIR/nginx.conf" <<CONF
$user
daemon off;
worker_processes 1;
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $RUN_DIR/body;
  proxy_temp_path $RUN_DIR/proxy;
  fastcgi_temp_path $RUN_DIR/fastcgi;
  uwsgi_temp_path $RUN_DIR/uwsgi;
  scgi_temp_path $RUN_DIR/scgi;
  server {
    listen 127.0.0.1:$PORT;
    location / {
      root $SITE;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF

pids=()
stop() {
    trap - EXIT INT TERM
    [ ${#pids[@]} -gt 0 ] && kill "${pids[@]}" 2>/dev/null || true
    wait || true
    rm -rf "$RUN_DIR"
}
trap stop EXIT
trap 'exit 130' INT
trap 'exit 143' TERM

fastcgi-mono-server4 "/applications=/:$SITE/" "/socket=tcp:127.0.0.1:$FCGI_PORT" &
pids+=($!)
echo $! > "$RUN_DIR/fastcgi.pid"
nginx -e "$RUN_DIR/error.log" -p "$RUN_DIR" -c "$RUN_DIR/nginx.conf" &
pids+=($!)
echo "Serving $SITE at http://127.0.0.1:$PORT/ (Ctrl-C stops)"
wait -n || true
