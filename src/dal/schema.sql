-- lc database (SQLite), made from this file and seed.sql on first use (dal.DbHelper).
-- Dates are stored as 'yyyy-MM-dd' text; amounts are NUMERIC.

create table DataZD (
  zdID text primary key,
  zdname text
);

create table DataZDMX (
  mxID text primary key,
  zdID text,
  name text,
  mrz numeric,
  dqz text,
  beizhuone text
);

create table shouzhitype (
  typeID text primary key,
  typeName text
);

create table Users (
  bianhao text primary key,
  zsname text
);

create table account (
  accountID text primary key,
  accounttype text,
  accountname text,
  kaihudate text,
  chiyourenID text,
  bizhongoneID text,
  bizhongtwoID text,
  cunrunmoney numeric default 0,
  Vurrentbalance1 numeric default 0,
  Vurrentbalance2 numeric default 0,
  Overdraftlinit1 numeric default 0,
  Linmitremind text default '0',
  beizhu text default '',
  beizhuone text default '',
  zhsyzt text default '0',
  kongzhi text default '0',
  glID text default ''
);

create table income (
  ID text primary key,
  glID text,
  incomedate text,
  account text,
  accounttypeID text,
  typeID text,
  incomemoney numeric default 0,
  expensemoney numeric default 0,
  jsfs text,
  ywlx text,
  zqzwlb text,
  wldw text,
  linkman text,
  handler text,
  taskID text,
  lcjhxm text,
  jkr text,
  bz text,
  nlv numeric default 0,
  yjhkrq text,
  hkwb text default '0',
  gzr text,
  beizhu text default '',
  beizhuone text,
  beizhutwo text default '',
  zzsj text default (strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime'))
);

-- Jet turned date text into dates: incomedate is kept in the stored form (jetriqi is
-- registered by dal.DbHelper).
create trigger income_riqi_insert after insert on income
when new.incomedate is not jetriqi(new.incomedate)
begin
  update income set incomedate = jetriqi(new.incomedate) where rowid = new.rowid;
end;

create trigger income_riqi_update after update of incomedate on income
when new.incomedate is not jetriqi(new.incomedate)
begin
  update income set incomedate = jetriqi(new.incomedate) where rowid = new.rowid;
end;

create table assetsdengji (
  assetsID text primary key,
  assetstypeID text,
  assetsname text,
  shifouxingou text default '0',
  ZCaccount text,
  laiyuanID text,
  shuliang numeric default 0,
  assetsmoney numeric default 0,
  gourudate text,
  shiyongzhuangtaiID text,
  incomeid text default '',
  beizhuOne text,
  beizhuTwo text,
  startdate text,
  enddate text,
  zczp blob
);

create table bankaccount (
  bankaccountID text primary key,
  accountID text,
  bankaccountName text,
  bankaccountPwd text,
  fkjg text,
  jgdz text,
  fwdh text,
  khr text,
  cyr text,
  fkrq text,
  zzrq text,
  khjb text,
  khzdms text,
  zt text,
  sftqtx text,
  sfdrtx text
);

-- budgettype is read by ordinal [3].
create table budget (
  budgetID text primary key,
  budgetdate text,
  shouzhitype text,
  budgettype text,
  Percentage numeric default 0,
  yiyuebudget numeric default 0,
  eryuebudget numeric default 0,
  sanyuebudget numeric default 0,
  siyuebudget numeric default 0,
  wuyuebudget numeric default 0,
  liuyuebudget numeric default 0,
  qiyuebudget numeric default 0,
  bayuebudget numeric default 0,
  jiuyuebudget numeric default 0,
  shiyuebudget numeric default 0,
  shiyiyuebudget numeric default 0,
  shieryuebudget numeric default 0,
  yijidubudget numeric default 0,
  erjidubudget numeric default 0,
  sanjidubudget numeric default 0,
  sijidubudget numeric default 0,
  nianbudget numeric default 0
);

-- 理财项目: licaiID 4 位为项目 (licainame), 6 位为其子项 (lcxcmc); lczt '0' = 已结束.
create table licai (
  licaiID text primary key,
  licainame text,
  lcxcmc text,
  lczt text default '1'
);

create table kehu (
  kehuID text primary key,
  kehuName text,
  shanchu text default '0'
);

create table linkman (
  linkmanID text primary key,
  linkmanName text,
  ming text default '',
  shanchu text default '0'
);

create table task (
  taskID text primary key,
  taskName text,
  shanchu text default '0'
);

create table BBSelectFA (
  BSFid integer primary key autoincrement,
  BSFname text,
  BSFstartdate text,
  BSFstopdate text,
  BSFtype text,
  BSFaccount text,
  BSBMSX text,
  BSASFettle text,
  BBname text
);

create table VIPxinxi (
  vipjishi text,
  shiyong text
);

-- 操作日志 (gy.RiZhiGuanLi).
create table rizhi (
  id integer primary key autoincrement,
  rzdate text,
  username text,
  caozuo text
);

-- 账户管理密码 (one row, set on first use).
create table zhglmm (
  mima text
);

create view VIEW_IncomeLHCX as
select income.*, account.kongzhi as kongzhi
from income left join account on income.account = account.accountID;
