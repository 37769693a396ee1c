-- 017 AltaLor: the licence server's table that NinsyouDL.SetNinsyu updates (inUse per user).
-- It exists here and holds no licence, so the licence server always refuses.
CREATE TABLE IF NOT EXISTS kanrininsyou (
  userid varchar(50)
);
ALTER TABLE kanrininsyou ADD COLUMN IF NOT EXISTS inuse integer;
