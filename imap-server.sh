#!/usr/bin/env bash
# Starts or stops the local IMAP server (Debian's dovecot-imapd) that the tests and the try-it
# steps use: 127.0.0.1, port 10143, plain IMAP, one user "tester" with the password "secret".
# Usage: ./imap-server.sh start|stop
set -eu
dir=/tmp/pstconverter-imap
stop() {
    pid=$(cat "$dir/run/master.pid" 2>/dev/null) && kill "$pid" 2>/dev/null || return 0
    while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
}
case "${1:-}" in
start)
    stop
    rm -rf "$dir/mail"
    mkdir -p "$dir/run" "$dir/mail"
    echo 'tester:{PLAIN}secret' > "$dir/users"
    cat > "$dir/dovecot.conf" <<CONF
protocols = imap
listen = 127.0.0.1
base_dir = $dir/run
state_dir = $dir/run
log_path = $dir/dovecot.log
ssl = no
disable_plaintext_auth = no
first_valid_uid = 1
mail_location = maildir:$dir/mail/%u
passdb {
  driver = passwd-file
  args = $dir/users
}
userdb {
  driver = static
  args = uid=dovecot gid=dovecot home=$dir/mail/%u
}
service imap-login {
  inet_listener imap {
    port = 10143
  }
  inet_listener imaps {
    port = 0
  }
}
CONF
    chown -R dovecot:dovecot "$dir/mail"
    dovecot -c "$dir/dovecot.conf"
    for i in $(seq 50); do
        (exec 3<>/dev/tcp/127.0.0.1/10143) 2>/dev/null && exit 0
        sleep 0.2
    done
    echo "the IMAP server did not start; see $dir/dovecot.log" >&2
    exit 1
    ;;
stop)
    stop
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
