/* Demo data for the example: isql-fb -i examples/demo.sql, with ISC_USER and ISC_PASSWORD set. */
create database 'localhost:/tmp/demo.fdb';
create table items (id integer, name varchar(40), qty bigint, weight float, price double precision, added timestamp, active boolean, amount numeric(10,2));
insert into items values (1, 'Apple', 120, 0.2, 1.5, '2024-01-05 10:00:00', true, 3.10);
insert into items values (2, 'Pear', 80, 0.25, 2.25, '2024-02-10 12:30:00', false, 4.50);
insert into items values (3, 'Fig', 15, 0.05, 9.75, '2023-12-31 08:15:00', true, 12.00);
insert into items values (4, null, null, null, null, null, null, null);
commit;
