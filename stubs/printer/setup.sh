#!/bin/sh
# Stand-in for the fax printer driver's setup program: makes sure CUPS runs and has a print queue named as
# [WEBFAX] PRINTERNAME of the given ZendaRio.ini, which the client checks for at start.
# Usage: setup.sh <path of ZendaRio.ini>
name=$(sed -n 's/^PRINTERNAME=\(.*\)/\1/p' "$1" | tr -d '\r')
pgrep -x cupsd >/dev/null || cupsd
lpstat -p "$name" >/dev/null 2>&1 || lpadmin -p "$name" -E -v file:///dev/null
