-- The Orders table of the Northwind database, with a handful of its orders, for PostgreSQL.
DROP TABLE IF EXISTS "Orders";
CREATE TABLE "Orders" (
    "OrderID" serial PRIMARY KEY,
    "CustomerID" varchar(5),
    "EmployeeID" integer,
    "OrderDate" timestamp,
    "Freight" numeric(19, 4) DEFAULT 0,
    "ShipName" varchar(40),
    "ShipAddress" varchar(60),
    "ShipCity" varchar(15),
    "ShipRegion" varchar(15),
    "ShipPostalCode" varchar(10),
    "ShipCountry" varchar(15)
);
INSERT INTO "Orders" VALUES
    (10248, 'VINET', 5, '1996-07-04', 32.38, 'Vins et alcools Chevalier', '59 rue de l''Abbaye', 'Reims', NULL, '51100', 'France'),
    (10249, 'TOMSP', 6, '1996-07-05', 11.61, 'Toms Spezialitaten', 'Luisenstr. 48', 'Munster', NULL, '44087', 'Germany'),
    (10250, 'HANAR', 4, '1996-07-08', 30.00, 'Hanari Carnes', 'Rua do Paco, 67', 'Rio de Janeiro', 'RJ', '05454-876', 'Brazil'),
    (10251, 'VICTE', 3, '1996-07-08', 30.01, 'Victuailles en stock', '2, rue du Commerce', 'Lyon', NULL, '69004', 'France'),
    (10252, 'SUPRD', 4, '1996-07-09', NULL, 'Supremes delices', 'Boulevard Tirou, 255', 'Charleroi', NULL, 'B-6000', 'Belgium');
