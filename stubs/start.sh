#!/bin/bash
# Стенд вместо оборудования, которого здесь нет:
#  - заглушка контроллера ТТР-01А (ttr01a.py) на паре pty (socat), порт программы
#    /dev/ttyUSB7 (ссылка на pty, чтобы SerialPort.GetPortNames его видел);
#  - ttyshim.so (LD_PRELOAD): Mono открывает pty как последовательный порт;
#  - принтер PDF в CUPS (печать ложится в ~/PDF).
# Затем запускает команду из аргументов с LD_PRELOAD.
# Пример: bash stubs/start.sh xvfb-run -a mono bin/Debug/net48/TTR01U21.exe
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
DIR=${TTR01_DIR:-/tmp/ttr01}
mkdir -p "$DIR"
gcc -shared -fPIC -O2 -o "$DIR/ttyshim.so" "$HERE/ttyshim.c" -ldl
if ! pgrep -f "ttr01a.py $DIR/dev" >/dev/null; then
  socat pty,raw,echo=0,link="$DIR/dev" pty,raw,echo=0,link="$DIR/host" &
  for i in $(seq 50); do [ -e "$DIR/host" ] && break; sleep 0.1; done
  python3 "$HERE/ttr01a.py" "$DIR/dev" > "$DIR/device.log" 2>&1 &
fi
ln -sf "$(readlink -f "$DIR/host")" /dev/ttyUSB7
if command -v cupsd >/dev/null; then
  pgrep -x cupsd >/dev/null || cupsd || true
  for i in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.1; done
  lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd || true
  lpadmin -d PDF || true
fi
echo "Заглушка ТТР-01А: порт /dev/ttyUSB7 (адрес 247, RTU); журнал $DIR/device.log"
[ $# -gt 0 ] && LD_PRELOAD="$DIR/ttyshim.so" exec "$@"
exit 0
