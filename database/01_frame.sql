-- 框架：登录用户、版本号、getdate()
create table Gy_Czygl (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(50) not null default '',
    HPassWord varchar(50) not null default ''
);
insert into Gy_Czygl (HNumber, HName, HPassWord) values ('001', 'admin', '123');

create table Xt_Version (
    HVersion varchar(20) not null default ''
);
insert into Xt_Version (HVersion) values ('12.1');

create function getdate() returns datetime not deterministic no sql return now();
