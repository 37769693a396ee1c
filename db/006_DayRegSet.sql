-- 006 DayRegSet: the temporary online users it reserves (TempUserDL.TempUserSet).
CREATE TABLE IF NOT EXISTS tempuser (
  userid  varchar(20),
  adddate timestamp,
  status  integer
);
