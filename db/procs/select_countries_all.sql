-- The countries by name, for the nationality pickers (read by column country).
CREATE PROCEDURE select_countries_all AS
SELECT countryId,country FROM countries ORDER BY country
GO
