#!/bin/sh
# Запуск полевого дневника: сборка, пустая база FiDi рядом с FieldDiary.exe (если её ещё нет),
# затем mono FieldDiary.exe из этой папки на текущем дисплее ($DISPLAY).
set -e
root="$(cd "$(dirname "$0")" && pwd)"
out="$root/007_FieldDiary/bin/Debug/net48"
dotnet build "$root/007_FieldDiary/FieldDiary.csproj" -nologo -v q
lib="$(sh "$root/006_DBLibrary/sql/makedb.sh" "$out")"
cd "$out"
PATH="$root/stubs/IExplore:$PATH" MONO_IOMAP=all LD_LIBRARY_PATH="$lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" exec mono FieldDiary.exe
