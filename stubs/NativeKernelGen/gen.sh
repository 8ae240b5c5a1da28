#!/bin/sh
# Writes stubs/NativeKernel/Generated.cs from the compiler's errors over every part (run from the worktree root).
set -e
refs=$(mktemp)
dotnet msbuild Program/Program.csproj -nologo -t:ResolveAssemblyReferences -getItem:ReferencePath \
  | python3 -c "import json,sys; print('\n'.join(i['Identity'] for i in json.load(sys.stdin)['Items']['ReferencePath']))" > "$refs"
dotnet run --project stubs/NativeKernelGen -- . "$refs"
