#!/usr/bin/env bash
# Printer stand-in: this machine has no printer, so CUPS with CUPS-PDF plays one.
# Installs Debian's cups and printer-driver-cups-pdf where they are missing, starts cupsd,
# adds the queue "PDF" and makes it the default. Each printed job lands as a PDF under ~/PDF.
set -euo pipefail

if ! command -v cupsd >/dev/null || [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y cups printer-driver-cups-pdf
fi

if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    for i in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
fi

lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
lpstat -d
