#!/bin/bash
# Stands in for the NAS's firmware updater: update.sh IMAGE. An image is good when its first line is
# "NASFW <model> <version> <build>" naming this NAS's model (any case); it then sets System Version and Build Number.
UPDATE_FOLDER=/mnt/HDA_ROOT/update
mkdir -p $UPDATE_FOLDER && touch $UPDATE_FOLDER/update_check
echo "Update : Checking firmware image..."
l=$(head -c 200 "$1" 2>/dev/null | head -1 | tr -d '\0'); read -r tag model ver build <<<"$l"
if [ "$tag" = NASFW ] && [ "${model,,}" = "$(/sbin/getcfg System Model | tr A-Z a-z)" ] && [ -n "$build" ]; then
  echo "Update : Writing firmware $ver ($build)..."
  /sbin/setcfg System Version "$ver" && /sbin/setcfg System "Build Number" "$build"
  echo 3 > /tmp/update_process; echo "Update : Finished."
else
  echo 1 > /tmp/update_process; echo "Update : Failed, the image is not for this model."
fi
/bin/rm -f $UPDATE_FOLDER/update_check
