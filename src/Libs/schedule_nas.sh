#!/bin/sh
# schedule_nas: the program's scheduled update on the NAS (copied to /sbin/schedule_nas).
# go_update: installs the image named by "getcfg schedule_nas update" (<yyyyMMdd>-<fwver>, or No)
# and reboots; the image is the last *.img (by name) in "getcfg schedule_nas image_dir" whose
# name holds both the date and the fwver. go_initial: applies initial and curtail. Status: /schedule_nas_is_runing.
st() { echo "$*" > /schedule_nas_is_runing; }
g() { /sbin/getcfg schedule_nas "$1" -d No; }

go_initial() {
	st "Initializing"
	i=$(g initial); c=$(g curtail)
	# A NAS would initialise its disks here; the values applied are recorded.
	/sbin/setcfg schedule_nas initialized "$i" && /sbin/setcfg schedule_nas curtailed "$c" || { st "ERROR : Initial failed"; exit 1; }
	st "Mission Complete"
}

go_update() {
	u=$(g update)
	[ "$u" = No ] && { go_initial; return; }
	st "Updating"
	d=${u%%-*}; v=${u#*-}
	img=
	for f in "$(g image_dir)"/*"$d"*.img; do case $f in *"$v"*) img=$f ;; esac; done
	[ -f "$img" ] || { st "ERROR : No image for $u"; exit 1; }
	/etc/init.d/update.sh "$img" >> /tmp/update_progress 2>&1
	[ "$(cat /tmp/update_process)" = 3 ] || { st "ERROR : Update failed ($img)"; exit 1; }
	st "Rebooting"
	reboot
}

case $1 in
	go_update|go_initial) $1 ;;
	*) echo "usage: schedule_nas go_update|go_initial" >&2; exit 1 ;;
esac
