-- Az EAN ellenorzes helyi adatbazisa (EanEllenorzesView): a cikktorzs es a cikkek EAN kodjai.
-- EANKOD es CIKKSZAM szamkent tarolodik (a kepernyo Int64-kent koti), SZORZO tort szam,
-- FLAG: "E" a termek, "K" a kartonos vonalkod sora.
CREATE TABLE IF NOT EXISTS CIKKTORZS (
    CIKKSZAM INTEGER PRIMARY KEY,
    MEGN TEXT NOT NULL
);

CREATE TABLE IF NOT EXISTS NEANCIKK (
    EANKOD INTEGER PRIMARY KEY,
    CIKKSZAM INTEGER NOT NULL,
    SZORZO REAL NOT NULL DEFAULT 1,
    FLAG TEXT
);
