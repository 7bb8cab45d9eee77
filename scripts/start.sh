#!/usr/bin/env bash
# Starts the HMI here: MariaDB (the schema is loaded only when pro_dispensing does not exist yet), one
# ModbusDevice stand-in per device address of tbl_setting, then the HMI under mono (on Xvfb :99 when
# there is no display, with openbox to frame its window). Each stand-in reads value lines from run/<address>.in and logs to run/<address>.log.
source "$(dirname "$0")/setup.sh"
mariadb -e 'use pro_dispensing' 2>/dev/null || load_schema
mkdir -p run
pids=""
for ip in $(mariadb -N -e 'select io_module_ip, robot_ip, wago_ip from pro_dispensing.tbl_setting limit 1'); do
  case "$ip" in 127.*) ;; *) echo "$ip is not a loopback address: no stand-in started for it"; continue ;; esac
  [ -p "run/$ip.in" ] || mkfifo "run/$ip.in"
  mono stubs/ModbusDevice/bin/Debug/net48/ModbusDevice.exe "$ip" 502 <>"run/$ip.in" >"run/$ip.log" 2>&1 &
  pids="$pids $!"
  echo "stand-in on $ip:502: set values in run/$ip.in, writes in run/$ip.log"
done
if [ -z "$DISPLAY" ]; then
  Xvfb :99 -screen 0 1600x900x24 >/dev/null 2>&1 &
  pids="$pids $!"
  export DISPLAY=:99
  sleep 1
  openbox >/dev/null 2>&1 &
  pids="$pids $!"
  echo "HMI on display :99: DISPLAY=:99 import -window root shot.png"
fi
trap 'kill $pids 2>/dev/null' EXIT
mono src/bin/Debug/net48/proDispensing.exe
