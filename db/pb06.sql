create table if not exists mespb06h (pa_peno varchar primary key, pa_name varchar);
create or replace view vw_pb06h as select * from mespb06h;
