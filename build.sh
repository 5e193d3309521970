#!/usr/bin/env bash
# Installs what the build and the tests need when it is missing (Mono, python3-aiosmtpd, openssl and
# the throwaway test certificate in Mono's CurrentUser My store), then builds and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-complete"
python3 -c 'import aiosmtpd' 2>/dev/null || /usr/bin/python3 -c 'import aiosmtpd' 2>/dev/null || need="$need python3-aiosmtpd"
command -v openssl >/dev/null || need="$need openssl"
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
if ! certmgr -list -c My 2>/dev/null | grep -q "EMPRESA TESTE LTDA:11222333000181"; then
  d=$(mktemp -d)
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=EMPRESA TESTE LTDA:11222333000181" \
    -keyout "$d/key.pem" -out "$d/cert.pem" 2>/dev/null
  openssl pkcs12 -export -legacy -inkey "$d/key.pem" -in "$d/cert.pem" -passout pass:teste -out "$d/teste.pfx"
  openssl x509 -in "$d/cert.pem" -outform DER -out "$d/teste.cer"
  certmgr -importKey -c -p teste My "$d/teste.pfx" >/dev/null
  certmgr -add -c My "$d/teste.cer" >/dev/null
  rm -rf "$d"
fi
dotnet build examples/Exemplo/Exemplo.csproj
dotnet test tests/NFSe_Util.Tests.csproj
