#!/bin/bash
# Serves the site ($1 or src/) on 127.0.0.1:$2 (8080) through nginx and fastcgi-mono-server4 on $2+1.
site=$(realpath "${1:-src}"); port=${2:-8080}
[ -f "$site/App_Data/centre.db" ] || sqlite3 "$site/App_Data/centre.db" < "$site/App_Data/schema.sql"
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port+1)) &
cat > /tmp/nginx-$port.conf <<EOF
pid /tmp/nginx-$port.pid;
error_log stderr;
events {}
http {
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((port+1));
    }
  }
}
EOF
nginx -c /tmp/nginx-$port.conf -g 'daemon off;'
