-- 009 NutritionPrint: the shopping list (ShoppingMemo) sums ingredient weights with the Access function
-- CDbl (to a double); it stands here as a PostgreSQL function of that name.
CREATE OR REPLACE FUNCTION cdbl(float8) RETURNS float8 LANGUAGE sql IMMUTABLE AS 'SELECT $1';
