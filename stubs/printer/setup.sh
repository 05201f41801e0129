#!/bin/sh
# Stand-in for the fax printer driver (a device) and its setup program, ZendaRio_PrnDrvSetup.exe, as which the
# build installs this file beside the client. It makes sure CUPS runs and has a print queue named as [WEBFAX]
# PRINTERNAME of ZendaRio.ini, whose backend (written below) does for each job what the driver does: the pages as
# one fax TIFF <name>.TIF (1728 wide, 204x196 dpi, CCITT G4) and their words as the BI text <name>.txt, in the
# OutputPath the client gives the driver (HKLM\SOFTWARE\SoldaNor\BIPrint in Mono's registry), then the client
# (ExecPath) started with ZENDARIO_PRINTERSTART <title words> <OutputPath>/<name>.grp on the display of this setup.
# Usage: setup.sh [path of ZendaRio.ini]   (default: the ZendaRio.ini beside this file)
ini=${1:-$(dirname "$0")/ZendaRio.ini}
name=$(sed -n 's/^PRINTERNAME=\(.*\)/\1/p' "$ini" | tr -d '\r')

# What the backend needs to reach the display and to run the client as it runs here.
export -p | grep -E '^export (DISPLAY|XAUTHORITY|HOME|PATH|MONO_IOMAP|MONO_REGISTRY_PATH|FONTCONFIG_FILE|SystemDrive)=' > /etc/cups/zendario.env

cat > /usr/lib/cups/backend/zendario <<'BACKEND'
#!/bin/sh
# CUPS backend of the fax printer's stand-in (written by stubs/printer/setup.sh): job $1, titled $3.
[ $# -eq 0 ] && { echo 'direct zendario "Unknown" "ZendaRio fax printer"'; exit 0; }
set -f
. /etc/cups/zendario.env
reg=$(tr -d '\n' < "${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/soldanor/biprint/values.xml")
value() { printf "%s" "$reg" | sed -n "s/.*name=\"$1\"[^>]*>\([^<]*\)<.*/\1/p"; }
dest=$(value OutputPath | tr '\\' '/')
exec=$(value ExecPath)
file=${dest%/}/FAX$1
# The job as it was printed (a raw queue): PDF as it is, PostScript and plain text (ghostscript's gslp) made PDF.
# ghostscript's PDF writer fails here when TMPDIR is set, as CUPS sets it.
unset TMPDIR
cat "${6:-/dev/stdin}" > "$file.job"
case $(head -c 4 "$file.job") in
    %PDF) mv "$file.job" "$file.pdf" ;;
    %!*) gs -q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=pdfwrite -sOutputFile="$file.pdf" "$file.job" ;;
    *) gs -q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=pdfwrite -sOutputFile="$file.pdf" -- gslp.ps -B --encoding StandardEncoding "$file.job" > /dev/null ;;
esac
rm -f "$file.job"
gs -q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=tiffg4 -r204x196 -g1728x2292 -dFIXEDMEDIA -sOutputFile="$file.TIF" "$file.pdf" || exit 1
# One BI record a word, "[[left,top,right,bottom][size][bold,underline,italic][font]]text", in the TIFF's pixels
# (the page at 204x196 dpi, on the bottom left of the 1728x2292 fax page as ghostscript puts it).
pdftotext -bbox "$file.pdf" - | awk -F'"' '
/<page / { n++; print "Page " n ":"; top = 2292 - $4 * 196 / 72 }
/<word / {
    t = $9; sub(/^>/, "", t); sub(/<\/word>.*/, "", t)
    gsub(/&lt;/, "<", t); gsub(/&gt;/, ">", t); gsub(/&quot;/, "\"", t); gsub(/&apos;/, "\047", t); gsub(/&amp;/, "\\&", t)
    gsub(/\[/, "\\[", t); gsub(/\]/, "\\]", t)
    printf "[[%d,%d,%d,%d][%d][,,][굴림]]%s \n", $2 * 204 / 72, top + $4 * 196 / 72, $6 * 204 / 72, top + $8 * 196 / 72, $8 - $4, t
}' > "$file.txt"
rm -f "$file.pdf"
cd "$(dirname "$exec")"
case $exec in *.exe) run="mono $exec" ;; *) run=$exec ;; esac
setsid $run ZENDARIO_PRINTERSTART $3 "$file.grp" < /dev/null > /dev/null 2>&1 &
BACKEND
chmod 700 /usr/lib/cups/backend/zendario

pgrep -x cupsd >/dev/null || cupsd
lpstat -p "$name" >/dev/null 2>&1 || lpadmin -p "$name" -E -v zendario:/ -o printer-error-policy=abort-job
