#!/bin/sh
# Restart test, run at boot from autorun.sh on the flash. Settings from "getcfg RSP ...". Counts runs in
# RSP RUN_COUNT (a new round starts once it reached EXE_TIMES), logs a line a run, then after a short wait
# reboots (MISSION reboot_test) or power-cycles with pic_raw 71 (other missions), until EXE_TIMES.
g() { /sbin/getcfg RSP "$1" -d "$2"; }
usb=$(g WRITE_USB ""); iv=$(g POWER_ON_OFF_INTERVAL 10); drop=$(g DROP_OUT_STOP False)
m=$(g MISSION reboot_test); times=$(g EXE_TIMES 1); n=$(g RUN_COUNT 0)
[ "$n" -ge "$times" ] 2>/dev/null && n=0
n=$((n + 1)); /sbin/setcfg RSP RUN_COUNT $n
# The log goes to WRITE_USB if it is a folder or a file path, else to /mnt/HDA_ROOT/.logs.
case $usb in /*) log=$usb ;; *) log=/mnt/HDA_ROOT/.logs ;; esac
[ -d "$log" ] && log=$log/restart_test.log
disks=$(ls -d /dev/sd[a-z] 2>/dev/null | wc -l)
[ $n = 1 ] && /sbin/setcfg RSP DISKS $disks
echo "$(date '+%Y-%m-%d %H:%M:%S') $m run $n of $times, disks $disks" >> "$log"
if [ "$drop" = True ] && [ "$disks" -lt "$(g DISKS 0)" ]; then echo "A disk dropped out, test stopped." >> "$log"; exit 0; fi
[ $n -ge "$times" ] && { echo "Test finished." >> "$log"; exit 0; }
if [ "$m" = reboot_test ]; then sleep 10; reboot; else sleep "$iv"; pic_raw 71; fi
