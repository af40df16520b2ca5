#!/usr/bin/env bash
# Starts a program as a user would: bash run.sh <exe> [args]
# Makes the configuration the program reads if it is missing (under run/), starts the servers it
# needs on 127.0.0.1 and starts the program (under Xvfb when there is no display).
set -eu
cd "$(dirname "$0")"
root=$(pwd)
exe=${1:?usage: bash run.sh <exe> [args]}
shift

need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
ls /usr/lib/libgdiplus.so* /usr/lib/*/libgdiplus.so* 2>/dev/null | grep -q . || need+=(libgdiplus)
case $exe in
  MailSender) [ -d /usr/lib/python3/dist-packages/aiosmtpd ] || need+=(python3-aiosmtpd)
              [ -d /usr/lib/python3/dist-packages/pyftpdlib ] || need+=(python3-pyftpdlib) ;;
  SYLEFEN) [ -x /usr/sbin/fbguard ] || need+=(firebird3.0-server) ;;
  EIB) [ -x /usr/sbin/fbguard ] || need+=(firebird3.0-server) ;;
  FTPTransfer) [ -x /usr/sbin/fbguard ] || need+=(firebird3.0-server)
               [ -d /usr/lib/python3/dist-packages/pyftpdlib ] || need+=(python3-pyftpdlib) ;;
  SyncToGoogle) [ -x /usr/sbin/fbguard ] || need+=(firebird3.0-server) ;;
  HDB) [ -x /usr/sbin/fbguard ] || need+=(firebird3.0-server) ;;
  FillPDF|PDFManager) [ -x /usr/sbin/fbguard ] || need+=(firebird3.0-server)
           command -v xdg-open >/dev/null || need+=(xdg-utils) ;;
  RemoteService|RemoteClient) [ -x /usr/sbin/fbguard ] || need+=(firebird3.0-server)
                 [ -x /usr/bin/gbak ] || need+=(firebird3.0-utils)
                 [ -d /usr/lib/python3/dist-packages/pyftpdlib ] || need+=(python3-pyftpdlib) ;;
esac
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

dotnet build "start/$exe/$exe.csproj" -nologo -v q >/dev/null

run=$root/run
mkdir -p "$run"

# Writes a value into Mono's registry files (HKEY_LOCAL_MACHINE\<key> under $MONO_REGISTRY_PATH or
# /etc/mono/registry, or under the hive folder given as fourth argument).
set_registry() {
  local dir=${4:-${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine}/$(echo "$1" | tr '\\' '/' | tr 'A-Z' 'a-z')
  mkdir -p "$dir"
  [ -f "$dir/values.xml" ] && grep -q "name=\"$2\"" "$dir/values.xml" && return
  printf '<values>\n<value name="%s"\ntype="string">%s</value>\n</values>\n' "$2" "$3" > "$dir/values.xml"
}

# Starts a server in the background unless something listens on the port already.
start_server() {
  local port=$1; shift
  (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null && return
  nohup "$@" >"$run/server-$port.log" 2>&1 &
  for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null && return; sleep 0.1; done
}

# The database run/db/beldadex.fdb (made from db/ when missing) and its entries in Beldadex.ini
# under the IniPath of the configuration named by the first argument (else Standard).
db_config() {
  ini=$run/ini
  mkdir -p "$ini"
  bash db/start.sh
  bash db/create.sh "$run/db/beldadex.fdb"
  pw=$(sed -n 's/^ISC_PASSWORD="\?\([^"]*\)"\?/\1/p' /etc/firebird/3.0/SYSDBA.password)
  set_registry "SOFTWARE\\Beldadex\\Config\\${1:-Standard}" IniPath "$ini/"
  grep -qs '^DATENBANK=' "$ini/Beldadex.ini" || printf '[Datenbank]\nSERVER=localhost\nDATENBANK=%s\nBENUTZER=SYSDBA\nPASSWORT=%s\n' \
    "$run/db/beldadex.fdb" "$pw" >> "$ini/Beldadex.ini"
}

ftp_account() {
  [ -f "$1" ] || cat > "$1" <<XML
<?xml version="1.0" encoding="utf-8"?>
<FtpParams>
  <Username>beldadex</Username>
  <Password>beldadex</Password>
  <FtpServer>ftp://127.0.0.1</FtpServer>
  <FtpRootDir>$2</FtpRootDir>
  <Port>2121</Port>
</FtpParams>
XML
}

case $exe in
  MailSender)
    ini=$run/ini
    mkdir -p "$ini" "$run/PDF/CONFIG" "$run/ftp/dms" "$run/ftp/support" "$run/mail" "$run/outlook"
    set_registry 'SOFTWARE\Beldadex\Config\Standard' IniPath "$ini/"
    grep -qs '^PDFPFAD=' "$ini/Beldadex.ini" || printf '[Pfade]\nPDFPFAD=%s\n' "$run/PDF" >> "$ini/Beldadex.ini"
    [ -f "$ini/email.xml" ] || cat > "$ini/email.xml" <<XML
<?xml version="1.0" encoding="utf-8"?>
<EmailSettings>
  <Typ>Mime</Typ>
  <Server>127.0.0.1</Server>
  <Port>2525</Port>
  <Ssl>false</Ssl>
  <User>beldadex</User>
  <Passwort>beldadex</Passwort>
  <Absender>buero@example.com</Absender>
  <Subject>Rechnung [ReNr]</Subject>
  <Body>Sehr geehrte(r) [Name], anbei Ihre Rechnung.</Body>
  <ProviderLimit>300</ProviderLimit>
</EmailSettings>
XML
    # The Outlook stand-in's profile (stubs/NetOffice): the sender's account, sent mails into run/outlook/Outbox.
    export OUTLOOK_PROFILE=$run/outlook/Profile.xml
    [ -f "$OUTLOOK_PROFILE" ] || cat > "$OUTLOOK_PROFILE" <<XML
<?xml version="1.0" encoding="utf-8"?>
<OutlookProfile>
  <Accounts>
    <Account>buero@example.com</Account>
  </Accounts>
  <OutboxFolder>$run/outlook/Outbox</OutboxFolder>
</OutlookProfile>
XML
    ftp_account "$ini/Dms.xml" dms
    ftp_account "$ini/BeldadexSupport.xml" support
    start_server 2525 /usr/bin/python3 "$root/tools/smtp_server.py" 127.0.0.1 2525 "$run/mail" beldadex beldadex
    start_server 2121 /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d "$run/ftp" -u beldadex -P beldadex
    ;;
  SYLEFEN)
    db_config "$@"
    # The export folder of the aladin program (HKCU); a small sample export when it is new.
    set_registry 'SOFTWARE\Sylefen\aladin' ProgDir "$run/aladin" ~/.mono/registry/CurrentUser
    if [ ! -d "$run/aladin" ]; then
      mkdir -p "$run/aladin"
      printf '1;ABG;Abgastechnik GmbH;;Hauptstr. 1;12345 Musterstadt\n2;KAM;Kaminwerk AG;;Ringweg 2;54321 Beispielort\n' > "$run/aladin/ala_SHER.txt"
      printf '1;HEI;Heizkessel GmbH;;Ofenweg 3;11111 Warmdorf\n2;BRE;Brennwert KG;;Feuerstr. 4;22222 Glutstadt\n' > "$run/aladin/ala_WHER.txt"
      for h in 1 2; do for n in 1 2 3; do
        printf '%s;1;%s%s;System %s-%s;;;T400;N1;D;3;G;X;X;X;Z-7.1-%s;X;X;X;CE;X;X\n' $h $h $n $h $n $n >> "$run/aladin/ala_SSRC.txt"
        printf '%s;2;%s%s;Kessel %s-%s;1;3;24;-1;160;W;80;2001;;\n' $h $h $n $h $n >> "$run/aladin/ala_WSRC.txt"
      done; done
    fi
    ;;
  FTPTransfer)
    mkdir -p "$run/ftp"
    db_config "$@"
    # A database without staff gets the sample staff, properties and appointments.
    echo "SELECT 'STAFF', COUNT(*) FROM MITARBEITER;" | isql-fb -q -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" | grep -q 'STAFF *0 *$' &&
      isql-fb -q -b -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" -i tools/ftp_sample.sql
    grep -qs '^DATENPFAD=' "$ini/Beldadex.ini" || printf 'DATENPFAD=%s\n' "$run/data" >> "$ini/Beldadex.ini"
    ftp_account "$ini/Exchange.xml" ""
    start_server 2121 /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d "$run/ftp" -u beldadex -P beldadex
    ;;
  SyncToGoogle|RemoteService|RemoteClient)
    db_config "$@"
    # A database made before the calendar sync joined gets its tables.
    echo "SELECT 'GTAB', COUNT(*) FROM RDB\$RELATIONS WHERE RDB\$RELATION_NAME='GOOGLECALENDAR';" | isql-fb -q -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" | grep -q 'GTAB *0 *$' &&
      isql-fb -q -b -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" -i db/google.sql
    echo "SELECT 'STAFF', COUNT(*) FROM MITARBEITER;" | isql-fb -q -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" | grep -q 'STAFF *0 *$' &&
      isql-fb -q -b -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" -i tools/ftp_sample.sql
    grep -qs '^DATENPFAD=' "$ini/Beldadex.ini" || printf 'DATENPFAD=%s\n' "$run/data" >> "$ini/Beldadex.ini"
    # The Google Calendar stand-in's account (stubs/GoogleCalendar): two calendars, not signed in.
    mkdir -p "$run/data"
    [ -f "$run/data/GoogleCalendar.xml" ] || cat > "$run/data/GoogleCalendar.xml" <<XML
<?xml version="1.0" encoding="utf-8"?>
<GoogleCalendar>
  <SignedIn>false</SignedIn>
  <LastId>2</LastId>
  <Calendars>
    <CalendarEntry><Id>c1</Id><Summary>Kehrbezirk Karl</Summary></CalendarEntry>
    <CalendarEntry><Id>c2</Id><Summary>Kehrbezirk Eva</Summary></CalendarEntry>
  </Calendars>
  <Events />
</GoogleCalendar>
XML
    ;;&
  EIB)
    db_config "$@"
    # A database without invoices gets the sample company, customers and invoices (Austria).
    echo "SELECT 'INVOICES', COUNT(*) FROM RECHNUNG;" | isql-fb -q -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" | grep -q 'INVOICES *0 *$' &&
      isql-fb -q -b -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" -i tools/eib_sample.sql
    grep -qs '^DATENPFAD=' "$ini/Beldadex.ini" || printf 'DATENPFAD=%s\n' "$run/data" >> "$ini/Beldadex.ini"
    # The invoice PDFs (DATENPFAD/RECHNUNG/<year><company><number>.pdf) of the sample invoices.
    mkdir -p "$run/data/RECHNUNG"
    for n in 1 2 3 4; do
      f=$run/data/RECHNUNG/$(date +%Y)01$(printf %06d $n).pdf
      [ -f "$f" ] || printf '%%PDF-1.4\n%% Rechnung %s\n%%%%EOF\n' $n > "$f"
    done
    # The stand-in of the federal e-invoice web service (login beldadex/beldadex), OPTIONS EIB_URL.
    dotnet build start/ERechnungBund/ERechnungBund.csproj -nologo -v q >/dev/null
    start_server 8731 mono "$root/start/bin/ERechnungBund.exe" http://127.0.0.1:8731/ beldadex beldadex
    ;;
  HDB)
    db_config "$@"
    # A database without the sample's plants gets the sample companies, properties, boilers and measurements.
    echo "SELECT 'PLANTS', COUNT(*) FROM FEUERSTAETTE WHERE OBJEKT='B1';" | isql-fb -q -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" | grep -q 'PLANTS *0 *$' &&
      isql-fb -q -b -ch UTF8 -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" -i tools/hdb_sample.sql
    grep -qs '^DATENPFAD=' "$ini/Beldadex.ini" || printf 'DATENPFAD=%s\n' "$run/data" >> "$ini/Beldadex.ini"
    mkdir -p "$run/data"
    # The SOAP regions' sample (Lower Austria 4, Salzburg 5, Styria 6) and their stand-ins
    # (stubs/HdbServices) on 127.0.0.1:8741-8743; HDB.exe.config points the clients at them.
    echo "SELECT 'SOAPPLANTS', COUNT(*) FROM FEUERSTAETTE WHERE OBJEKT='N1';" | isql-fb -q -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" | grep -q 'SOAPPLANTS *0 *$' &&
      isql-fb -q -b -ch UTF8 -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" -i tools/hdb_soap_sample.sql
    dotnet build start/HdbServices/HdbServices.csproj -nologo -v q >/dev/null
    start_server 8741 mono "$root/start/bin/HdbServices.exe" Noe 8741 noe noe "gis:3100;St. Pölten;Rathausplatz;3;30201-1010-3;30201" \
      "agwr:3100;Rathausplatz;3;1001;1,1,EG,links,Wohnung,60|2,2,01,rechts,Wohnung,80"
    start_server 8742 mono "$root/start/bin/HdbServices.exe" Sbg 8742 sbg sbg "gis:5020;Salzburg;Getreidegasse;9;50101-3000-9;50101"
    start_server 8743 mono "$root/start/bin/HdbServices.exe" Stmk 8743 stmk stmk
    sed -i -e 's|https://noe.anlagendatenbank.net/api/rfk/3.0/|http://127.0.0.1:8741/api/rfk/3.0/|' \
      -e 's|https://sbg.heizungsdatenbank.net/api/rfk/2.0/|http://127.0.0.1:8742/api/rfk/2.0/|' \
      -e 's|https://stmk.heizungsdatenbank.net/api/rfk/2.0/|http://127.0.0.1:8743/api/rfk/2.0/|' \
      -e 's|security mode="Transport"|security mode="TransportCredentialOnly"|' start/bin/HDB.exe.config
    ;;
  FillPDF|PDFManager)
    db_config "$@"
    # A database without objects of the year gets the sample objects, parties, fireplaces, defect
    # and boiler catalogues; an empty template folder the sample templates (PdfVorlagenPath = DATENPFAD/Vorlagen).
    echo "SELECT 'OBJECTS', COUNT(*) FROM JAHRESOBJEKTE;" | isql-fb -q -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" | grep -q 'OBJECTS *0 *$' &&
      isql-fb -q -b -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" -i tools/pdf_sample.sql
    grep -qs '^DATENPFAD=' "$ini/Beldadex.ini" || printf 'DATENPFAD=%s\n' "$run/data" >> "$ini/Beldadex.ini"
    mkdir -p "$run/data/PDFDaten" "$run/data/Protokolle" "$run/data/PDFErr"
    [ -n "$(ls -A "$run/data/Vorlagen" 2>/dev/null)" ] || python3 tools/pdf_sample.py "$run/data/Vorlagen"
    ;;
  RemoteService|RemoteClient)
    # The main database and the blob database, the data folder tree, and the devices' FTP server
    # (pyftpdlib on 127.0.0.1:2122, folder run/ftp_remote with LOG and TMP) in ftp.xml.
    db_config "$@"
    bash db/create.sh "$run/db/blob.fdb" db/blob.sql
    # The programs the service starts beside it: the calendar sync (its tables and stand-in account
    # made above, as for SyncToGoogle) and FillPDF ("Befundprogramm öffnen").
    for p in SyncToGoogle FillPDF; do dotnet build "start/$p/$p.csproj" -nologo -v q >/dev/null; done
    grep -qs '^DATENPFAD=' "$ini/Beldadex.ini" || printf 'DATENPFAD=%s\n' "$run/data" >> "$ini/Beldadex.ini"
    grep -qs '^BLOBDATENBANK=' "$ini/Beldadex.ini" || printf 'BLOBDATENBANK=%s\n' "$run/db/blob.fdb" >> "$ini/Beldadex.ini"
    # gbak (firebird3.0-utils), its login and the password of the zipped device databases.
    [ -f "$ini/appSettings.config" ] || printf '<appSettings>\n  <add key="FirebirdDir" value="/usr/bin" />\n  <add key="DbUser" value="SYSDBA" />\n  <add key="DbPassword" value="%s" />\n  <add key="ZipKey" value="%s" />\n</appSettings>\n' \
      "$pw" "$(head -c 12 /dev/urandom | base64)" > "$ini/appSettings.config"
    # The TCP port of the service, which the client (RemoteClient) connects to.
    grep -qs '^JALVOROPORT=' "$ini/Beldadex.ini" || printf 'JALVOROPORT=2124\n' >> "$ini/Beldadex.ini"
    for d in LOG TMP SDF DAT INF CONF Vorlagen WordVorlagen; do mkdir -p "$run/data/$d"; done
    # A database without devices gets the Android device PDA1 (id range 1) of this year.
    echo "SELECT 'DEVICES', COUNT(*) FROM ANWENDER WHERE IDRANGE>0;" | isql-fb -q -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb" | grep -q 'DEVICES *0 *$' &&
      echo "INSERT INTO ANWENDER (NAME, AKTIV, IDRANGE, AKT_G, TYP, JAHR, ID, LASTSYNC) VALUES ('PDA1', 'J', 1, 0, '5', EXTRACT(YEAR FROM CURRENT_DATE), 2, CURRENT_TIMESTAMP); COMMIT;" |
      isql-fb -q -b -user SYSDBA -password "$pw" "localhost:$run/db/beldadex.fdb"
    mkdir -p "$run/ftp_remote/LOG" "$run/ftp_remote/TMP"
    [ -f "$ini/ftp.xml" ] || cat > "$ini/ftp.xml" <<XML
<?xml version="1.0" encoding="utf-8"?>
<FtpParams>
  <Username>beldadex</Username>
  <Password>beldadex</Password>
  <FtpServer>ftp://127.0.0.1</FtpServer>
  <FtpRootDir></FtpRootDir>
  <Port>2122</Port>
</FtpParams>
XML
    start_server 2122 /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2122 -w -d "$run/ftp_remote" -u beldadex -P beldadex
    ;;
esac

export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  exec mono "start/bin/$exe.exe" "$@"
else
  exec xvfb-run -a mono "start/bin/$exe.exe" "$@"
fi
