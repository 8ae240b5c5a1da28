#!/bin/sh
# Prints every compiler error of every part file, method bodies included (run from the worktree root).
set -e
[ -s /tmp/nativekernel.refs ] || dotnet msbuild Program/Program.csproj -nologo -t:ResolveAssemblyReferences -getItem:ReferencePath \
  | python3 -c "import json,sys; print('\n'.join(i['Identity'] for i in json.load(sys.stdin)['Items']['ReferencePath']))" > /tmp/nativekernel.refs
dotnet run --project stubs/NativeKernelGen -- . /tmp/nativekernel.refs report
