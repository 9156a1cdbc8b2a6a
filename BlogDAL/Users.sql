create table if not exists users(id integer primary key, loginid text, loginpwd text, name text, qq text, mail text)
