#!/usr/bin/env bash
# Installs what a new machine lacks and starts the services the POS needs:
# MariaDB with the schema loaded, an X display (Xvfb) when there is none, and CUPS with PDF printers.
set -e
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v mariadbd >/dev/null || need="$need mariadb-server mariadb-client"
command -v Xvfb >/dev/null || need="$need xvfb"
command -v cupsd >/dev/null || need="$need cups cups-client"
[ -f /usr/lib/cups/backend/cups-pdf ] || need="$need printer-driver-cups-pdf"
command -v import >/dev/null || need="$need imagemagick"
command -v pdftotext >/dev/null || need="$need poppler-utils"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
bash "$root/001_RetailShopPOS/Database/load.sh"
if [ -z "$DISPLAY" ]; then
  export DISPLAY=:99
  pgrep -x Xvfb >/dev/null || { Xvfb :99 -screen 0 1366x768x24 >/dev/null 2>&1 & sleep 2; }
fi
pgrep -x cupsd >/dev/null || { cupsd; sleep 2; }
for printer in POS_Receipt POS_Kitchen POS_Label; do
  lpstat -p "$printer" >/dev/null 2>&1 || lpadmin -p "$printer" -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
done
lpadmin -d POS_Receipt
# Where the automatic backup at logout goes (setting Backuppathforautobackup).
mkdir -p /tmp/posbackup
# No sound card: ALSA plays into a null sink, or Mono's SoundPlayer (Order.wav, Barcode.wav) spins for ever.
[ -f /etc/asound.conf ] || echo 'pcm.!default { type null }' > /etc/asound.conf
# The online-orders web API stand-in, where the OnlineorderAPI setting points.
(exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null || { setsid python3 "$root/stubs/OnlineOrdersServer/server.py" >/dev/null 2>&1 & sleep 1; }
export MONO_IOMAP=all
