#!/usr/bin/env bash
# Stand-in for adding a printer and printing from an application on Windows: writes into the
# spooler folder that the stand-ins of this folder read (PRINTERTUX_SPOOL, default <temp>/printertux-spool).
#   spool.sh addqueue QUEUE PORT [DRIVER] [COLOR]     COLOR: Color, Grayscale or Monochrome
#   spool.sh print QUEUE DOCUMENT [PAGES] [COPIES] [PAPER] [SUBMITTER]   prints the job id
set -e
pasta=${PRINTERTUX_SPOOL:-${TMPDIR:-/tmp}/printertux-spool}
case "$1" in
  addqueue)
    mkdir -p "$pasta/$2"
    printf 'port=%s\ndriver=%s\ncolor=%s\n' "$3" "${4:-Generic Driver}" "${5:-Monochrome}" > "$pasta/$2/queue" ;;
  print)
    [ -f "$pasta/$2/queue" ] || { echo "no queue $2" >&2; exit 1; }
    id=$(( $(cat "$pasta/last-id" 2>/dev/null || echo 0) + 1 ))
    echo "$id" > "$pasta/last-id"
    printf 'document=%s\nsubmitter=%s\npages=%s\ncopies=%s\npaper=%s\nstatus=None\nuser=\n' \
      "$3" "${7:-$(id -un)}" "${4:-1}" "${5:-1}" "${6:-A4}" > "$pasta/$2/$id.job.tmp"
    mv "$pasta/$2/$id.job.tmp" "$pasta/$2/$id.job"
    echo "$id" ;;
  *) sed -n '2,5p' "$0"; exit 2 ;;
esac
