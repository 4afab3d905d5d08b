#!/usr/bin/env bash
# Stand-in: cria com openssl os certificados de teste do SEFAZ stand-in (nada disto é segredo real
# e nada é versionado): a AC de teste, o certificado TLS dos endereços da SEFAZ usados nos testes
# e o certificado A1 (PFX) da empresa emitente usado pelo exemplo e pelos testes.
# O certificado TLS cobre todo endereço https:// que src/WebServiceURL.cs nomeia, nos dois ambientes.
# Uso: gerar-certificados.sh <pasta de saída>
set -euo pipefail
out=${1:-$(dirname "$0")/cert}
enderecos=$(grep -o 'https://[^/"]*' "$(dirname "$0")/../../src/WebServiceURL.cs" | sed 's|https://|DNS:|' | sort -u | paste -sd, -)
mkdir -p "$out"
cd "$out"
[ -f empresa.pfx ] && [ -f sefaz.pfx ] && [ -f ca.crt ] && exit 0

openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -sha256 -keyout ca.key -out ca.crt \
  -subj "/C=BR/O=SEFAZ Stand-in/CN=SEFAZ Stand-in AC de Teste $(date +%s%N)" \
  -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null

cat > sefaz.ext <<EXT
basicConstraints=CA:FALSE
keyUsage=digitalSignature,keyEncipherment
extendedKeyUsage=serverAuth
subjectAltName=$enderecos
EXT
openssl req -newkey rsa:2048 -nodes -keyout sefaz.key -out sefaz.csr -subj "/C=BR/O=SEFAZ Stand-in/CN=*.sefaz.rs.gov.br" 2>/dev/null
openssl x509 -req -in sefaz.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 -sha256 -extfile sefaz.ext -out sefaz.crt 2>/dev/null

cat > empresa.ext <<'EXT'
basicConstraints=CA:FALSE
keyUsage=digitalSignature,nonRepudiation,keyEncipherment
extendedKeyUsage=clientAuth,emailProtection
EXT
openssl req -newkey rsa:2048 -nodes -keyout empresa.key -out empresa.csr -subj "/C=BR/O=ICP-Brasil/CN=EMPRESA EXEMPLO LTDA:12345678000195" 2>/dev/null
openssl x509 -req -in empresa.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 -sha256 -extfile empresa.ext -out empresa.crt 2>/dev/null

# PKCS#12 com 3DES/SHA1, que o Mono lê.
pbe="-keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1"
openssl pkcs12 -export $pbe -inkey sefaz.key -in sefaz.crt -certfile ca.crt -out sefaz.pfx -passout pass:sefaz
openssl pkcs12 -export $pbe -inkey empresa.key -in empresa.crt -certfile ca.crt -out empresa.pfx -passout pass:1234
rm -f *.csr *.ext *.srl
