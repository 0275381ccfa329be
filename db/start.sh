#!/bin/bash
# Starts this machine's MariaDB with the options the code needs (lower_case_table_names=1,
# no ONLY_FULL_GROUP_BY), if it is not answering already.
CNF=/etc/mysql/mariadb.conf.d/99-drarilix.cnf
if [ ! -f "$CNF" ]; then
  cat > "$CNF" <<'CONF'
[mysqld]
lower_case_table_names=1
sql_mode=STRICT_TRANS_TABLES,NO_ZERO_IN_DATE,NO_ZERO_DATE,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
CONF
fi
# a server started before the option file existed (e.g. by the package install) is restarted
if mysqladmin ping >/dev/null 2>&1 && [ "$(mysql -uroot -N -e 'SELECT @@lower_case_table_names' 2>/dev/null)" != "1" ]; then
  mysqladmin -uroot shutdown; sleep 2
fi
if ! mysqladmin ping >/dev/null 2>&1; then
  (mysqld_safe --user=mysql >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysqladmin ping >/dev/null
