#!/usr/bin/env bash
# Stand-in for the printer: a default CUPS queue that prints to PDF files (cups-pdf backend).
# Installs cups and printer-driver-cups-pdf when missing, starts cupsd when it is not running.
set -e
if ! command -v cupsd >/dev/null || [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y cups printer-driver-cups-pdf
fi
if ! lpstat -r 2>/dev/null | grep -qx "scheduler is running"; then
    cupsd
    for i in $(seq 1 20); do lpstat -r 2>/dev/null | grep -qx "scheduler is running" && break; sleep 0.5; done
fi
if ! lpstat -d 2>/dev/null | grep -q PDF; then
    lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
    lpadmin -d PDF
fi
lpstat -d
