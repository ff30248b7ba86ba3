create table Technology (techId integer primary key, techName text);
create table Faculty (FacID integer primary key, FacName text, center_id integer);
create table Batch (BatchId integer primary key, BatchName text, BatchDays text, facId integer, StartDate datetime,
  BatchStatus text, techId integer, center_id integer, co_id integer);
insert into Technology (techName) values ('Java'), ('.NET'), ('PHP'), ('Python');
insert into Faculty (FacName, center_id) values ('Ravi', 1), ('Anita', 1), ('Suresh', 2);
