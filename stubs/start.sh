#!/bin/bash
# Builds and starts the stand-ins (stubs/StandIns: HTTP on 127.0.0.1:8099, SMTP on 127.0.0.1:2525) if they are not running.
cd "$(dirname "$0")/StandIns"
if ! (exec 3<>/dev/tcp/127.0.0.1/8099) 2>/dev/null; then
  dotnet build -nologo -v q -c Release >/dev/null || exit 1
  (nohup dotnet bin/Release/net10.0/StandIns.dll 8099 2525 >/tmp/standins.log 2>&1 &)
  for i in $(seq 1 30); do (exec 3<>/dev/tcp/127.0.0.1/8099) 2>/dev/null && break; sleep 1; done
fi
