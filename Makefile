SRC := $(shell find src -name '*.cs')

all: src/bin/ValidatePO.dll src/App_Data/Profile.db

src/bin/ValidatePO.dll: $(SRC)
	mkdir -p src/bin
	mcs -t:library -out:$@ -r:System.Web -r:System.Configuration -r:System.Data -r:Mono.Data.Sqlite $(SRC)

src/App_Data/Profile.db: | src/App_Data/Profile.sql
	sqlite3 $@ < src/App_Data/Profile.sql

test: all
	bash tests/run.sh

run: all
	fastcgi-mono-server4 /applications=/:$(CURDIR)/src /socket=tcp:127.0.0.1:9000 & pid=$$!; \
	trap 'kill $$pid' EXIT INT TERM; nginx -p $(CURDIR) -c $(CURDIR)/nginx.conf -e stderr

.PHONY: all test run
