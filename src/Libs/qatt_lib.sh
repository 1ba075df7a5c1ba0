#!/bin/sh
# qatt: the program's helper on the NAS (copied to /sbin/qatt).
# qatt receive_information | get_usb_disk | get_fullimage_progress
v() { set -f; r=$(echo $* | tr ',:' ';.'); set +f; echo "${r:-No_Info}"; }

receive_information() {
	m=$(v "$(/sbin/getcfg System Model)")
	c=$(grep -m1 -i '^model name' /proc/cpuinfo | cut -d: -f2)
	printf 'qatt,%s,System Model:%s,Firmware Version:%s,Build Number:%s,Host Name:%s,Kernel:%s,CPU:%s,Memory:%s,\n' "$m" "$m" \
		"$(v "$(/sbin/getcfg System Version)")" "$(v "$(/sbin/getcfg System 'Build Number')")" "$(v "$(cat /proc/sys/kernel/hostname)")" \
		"$(v "$(uname -r)")" "$(v "${c:-$(uname -m)} x $(grep -c ^processor /proc/cpuinfo)")" "$(v "$(awk '/^MemTotal/ {print int($2 / 1024) " MB"}' /proc/meminfo)")"
}

# USB disks: /dev/sdX whose /sys/block entry sits on a USB bus, or a file standing in for a disk.
get_usb_disk() {
	for d in /dev/sd[a-z]; do
		n=${d#/dev/}
		if [ -f "$d" ]; then b=$(stat -c %s "$d"); m="File Disk"
		elif readlink -f /sys/block/$n 2>/dev/null | grep -q /usb; then
			b=$(($(cat /sys/block/$n/size) * 512)); m=$(cat /sys/block/$n/device/vendor /sys/block/$n/device/model 2>/dev/null)
		else continue; fi
		echo "$n:$(v "$m"):$(((b + 1048575) / 1048576)) MB"
	done
	echo GET_USB_END_HERE
}

# Prints "percent done time" from the last progress line of the wget in /tmp/wget_2out.
get_fullimage_progress() {
	l=$(tr '\r' '\n' < /tmp/wget_2out 2>/dev/null | grep '%' | tail -1)
	p=$(echo "$l" | grep -o '[0-9]*%' | tail -1); p=${p%\%}
	set -- ${l##*|}
	echo "${p:-0} ${1:-0k} ${2:---:--:--}"
}

case $1 in
	receive_information|get_usb_disk|get_fullimage_progress) $1 ;;
	*) echo "usage: qatt receive_information|get_usb_disk|get_fullimage_progress" >&2; exit 1 ;;
esac
