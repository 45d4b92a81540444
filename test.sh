#!/bin/bash
# Pruebas de InsSNA: compila el programa y lo ejecuta sobre archivos temporales.
dotnet build src/Z80-C/codigo-fuente -o out >/dev/null || exit 1
p=$PWD/out/InsSNA; t=$(mktemp -d); cd "$t"; ok=0; mal=0
prueba() { if eval "$1"; then ok=$((ok+1)); else mal=$((mal+1)); echo "FALLA: $1"; fi; }
seq 300 | head -c 300 > o.sna; cp o.sna copia; printf 'ABC' > b.bin
(head -c 266 o.sna; cat b.bin; tail -c 31 o.sna) > esperado
prueba '"$p" o.sna n.sna b.bin 10 && cmp n.sna esperado && cmp o.sna copia'
prueba 's=$("$p" a b c); test $? = 1 && [[ $s == *Formato* ]]'
prueba '"$p" o.sna x.sna b.bin diez >/dev/null; test $? = 1 -a ! -e x.sna'
prueba 's=$("$p" no.sna y.sna b.bin 0); test $? = 1 && [[ $s == *"Imposible leer archivo"* ]]'
echo "$ok passed, $mal failed"; rm -rf "$t"; [ $mal = 0 ]
