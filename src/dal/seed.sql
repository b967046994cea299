-- Reference rows the code looks up by name or id. Dictionary entry names are unique across
-- all dictionaries (the code looks them up without zdID).

insert into DataZD(zdID, zdname) values
('01', '业务类型'),
('02', '结算方式'),
('03', '债权债务'),
('04', '币种'),
('05', '资产类别'),
('06', '资产来源'),
('07', '使用状态'),
('08', '账户类别'),
('09', '卡户级别');

insert into DataZDMX(mxID, zdID, name, mrz, dqz, beizhuone) values
('0001', '01', '收入', null, null, null),
('0002', '01', '支出', null, null, null),
('0003', '01', '转账', null, null, null),
('0004', '01', '存款', null, null, null),
('0005', '01', '取款', null, null, null),
('0006', '01', '债权', null, null, null),
('0007', '01', '债务', null, null, null),
('0008', '01', '资产支出', null, null, null),
('0009', '01', '资产处置收入', null, null, null),
('0010', '02', '现金结算', null, null, null),
('0011', '02', '刷卡', null, null, null),
('0012', '02', '支票', null, null, null),
('0013', '02', '网上支付', null, null, null),
('0020', '03', '我向他人借款', null, null, null),
('0021', '03', '他人向我借款', null, null, null),
('0022', '03', '我向他人还款', null, null, null),
('0023', '03', '他人向我还款', null, null, null),
('0030', '04', '人民币', 1, 'CNY', null),
('0031', '04', '美元', 6.8, 'USD', null),
('0032', '04', '欧元', 7.8, 'EUR', null),
('0033', '04', '英镑', 8.9, 'GBP', null),
('0034', '04', '港币', 0.87, 'HKD', null),
('0035', '04', '日元', 0.065, 'JPY', null),
('0040', '05', '房产', null, null, null),
('0041', '05', '车辆', null, null, null),
('0042', '05', '家用电器', null, null, null),
('0043', '05', '家具', null, null, null),
('0050', '06', '购买', null, null, null),
('0051', '06', '赠予', null, null, null),
('0060', '07', '在用', null, null, null),
('0061', '07', '闲置', null, null, null),
('0062', '07', '报废', null, null, null),
-- 账户类别: the six built-in types, then the seven custom types of FrmZDYAccount (one per
-- XML file, in the order of its XML array; beizhuone 'True' = in use).
('0070', '08', '现金', null, null, null),
('0071', '08', '银行卡活期', null, null, null),
('0072', '08', '银行卡定期', null, null, null),
('0073', '08', '活期存折', null, null, null),
('0074', '08', '定期存折', null, null, null),
('0075', '08', '信用卡', null, null, null),
('0076', '08', '贷款', null, null, 'False'),
('0077', '08', '保险', null, null, 'False'),
('0078', '08', '消费卡', null, null, 'False'),
('0079', '08', '储值卡', null, null, 'False'),
('0080', '08', '证券', null, null, 'False'),
('0081', '08', '电子虚拟账户', null, null, 'False'),
('0082', '08', 'VIP卡', null, null, 'False'),
('0090', '09', '普通卡', null, null, null),
('0091', '09', '金卡', null, null, null),
('0092', '09', '白金卡', null, null, null);

-- 收支类别: roots 1 支出 and 2 收入, then two more characters per level.
insert into shouzhitype(typeID, typeName) values
('1', '支出'),
('114', '资产'),
('115', '余额调整支出'),
('116', '代支'),
('117', '盘亏支出'),
('2', '收入'),
('211', '代收'),
('212', '余额调整收入'),
('213', '盘盈收入');

-- The owner (the user lc runs as, dal.User.BenRenID) and the list entry that opens the family
-- member form.
insert into Users(bianhao, zsname) values
('0001', '本人'),
('9999', '更多…');
