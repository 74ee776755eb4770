-- The tables of SampleDatabaseModel on PostgreSQL; the database generates the ids.
CREATE TABLE IF NOT EXISTS "Customers" (
    "id" serial PRIMARY KEY,
    "CustomerName" varchar(50) NOT NULL,
    "CustomerCity" varchar(50) NOT NULL,
    "IsActive" boolean NOT NULL,
    "JoinedDate" timestamp NOT NULL
);

CREATE TABLE IF NOT EXISTS "Items" (
    "id" serial PRIMARY KEY,
    "ItemName" varchar(50) NOT NULL,
    "ItemDescription" varchar(200) NOT NULL,
    "ItemColor" varchar(50) NOT NULL
);
