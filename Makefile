MCS = mcs -sdk:4.8 -r:System.Windows.Forms.dll
STUBS = utopiat.Host Produire.Core utopiat.Control Produire.WinControl Produire.File
DLLS = $(STUBS:%=bin/%.dll)

# The stand-in DLLs stay in bin/ beside the program: under Mono, MainClass's static field and Main need Produire.Core and utopiat.Host before its static constructor runs.
bin/MakePlayList.exe: src/*.cs bin/MakePlayList.PApplication.resources src/MakePlayList.rdrx $(DLLS)
	$(MCS) -t:winexe -out:$@ -r:bin/utopiat.Host.dll -r:bin/Produire.Core.dll -resource:bin/MakePlayList.PApplication.resources -resource:src/MakePlayList.rdrx,MakePlayList.MakePlayList.rdrx src/*.cs

bin/MakePlayList.PApplication.resources: src/PApplication.resx $(DLLS)
	resgen src/PApplication.resx $@

bin/%.dll: stubs/%.cs
	@mkdir -p bin
	$(MCS) -t:library -keyfile:../shared/runtime.pub -delaysign+ -out:$@ $<

check: bin/MakePlayList.exe
	sh tests/run

.PHONY: check
