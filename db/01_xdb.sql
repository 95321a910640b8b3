-- The XDB master table: each company's connection string (DBUtility.getXDBConnectionString).
CREATE TABLE IF NOT EXISTS XDB (
    company VARCHAR(50) NOT NULL PRIMARY KEY,
    ConnectionString_SQL VARCHAR(500) NULL,
    ConnectionString_SQL_2 VARCHAR(500) NULL
);
-- ST_UB's database is this one, through the SQL Server stand-in (stubs/SqlServerStandIn).
REPLACE INTO XDB (company, ConnectionString_SQL, ConnectionString_SQL_2) VALUES
    ('ST_UB', 'Data Source=127.0.0.1,1433;Initial Catalog=tracking;User ID=tracking;Password=tracking', NULL);
