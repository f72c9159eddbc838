# Builds the dialog, its tests and the licence-server stand-in; test and run start the stand-in beside them.
STAND_IN = mono stubs/LicenseServer.exe

build:
	xbuild /nologo /v:minimal tests/ActivationTests.csproj
	mcs -nologo -out:stubs/LicenseServer.exe stubs/LicenseServer.cs

test: build
	$(STAND_IN) & stand_in=$$!; sleep 1; xvfb-run -a nunit-console -nologo tests/bin/ActivationTests.dll; status=$$?; kill $$stand_in; exit $$status

run: build
	$(STAND_IN) & stand_in=$$!; mono bin/ActivationDialog.exe; kill $$stand_in

.PHONY: build test run
