#!/bin/sh
# Stand-in for the SMTP server that the e-mail jobs (External/Email, MailKit) send through: smtp4dev,
# the NuGet dotnet tool Rnwood.Smtp4dev, installed into bin/ beside this script on first use. It takes
# every message on 127.0.0.1:<smtp port> (plain SMTP, any or no login) and keeps it while it runs; the
# messages, with their attachments, are listed at http://127.0.0.1:<web port>/ and /api/messages.
# Usage: start.sh [smtp port, default 2525] [web port, default 5080]
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
[ -x "$HERE/bin/smtp4dev" ] || dotnet tool install --tool-path "$HERE/bin" Rnwood.Smtp4dev --version 3.15.0
exec "$HERE/bin/smtp4dev" --nousersettings --db= --tlsmode=None --smtpallowanycredentials --bindaddress=127.0.0.1 \
    --smtpport="${1:-2525}" --imapport=0 --pop3port=0 --urls="http://127.0.0.1:${2:-5080}"
