-- The template database (ageDefault.mdb), made by the build with sqlite3. Columns that hold
-- pictures or the report are longbinary; every other column is text.
create table case_information (
	caseno text primary key,
	ancestry text,
	Photo_Pan longbinary,
	Photo_Prof longbinary,
	Photo_Port longbinary,
	Photo_P1 longbinary,
	Photo_P2 longbinary,
	Photo_P3 longbinary,
	Photo_P4 longbinary,
	LetterHead longbinary,
	ReportDoc longbinary,
	Signature longbinary
);

create table list_data (
	lname text,
	val text,
	displayed text
);

create table DefaultReportText (
	ancestry text primary key,
	defaulttext text
);

insert into list_data (lname, val, displayed) values
	('ancestry', 'Asian', true),
	('ancestry', 'Black', true),
	('ancestry', 'Hispanic', true),
	('ancestry', 'White', true);

insert into DefaultReportText (ancestry, defaulttext) values
	('Asian', 'The dental age of this individual was estimated from the third molars against reference data for individuals of Asian ancestry.'),
	('Black', 'The dental age of this individual was estimated from the third molars against reference data for individuals of Black ancestry.'),
	('Hispanic', 'The dental age of this individual was estimated from the third molars against reference data for individuals of Hispanic ancestry.'),
	('White', 'The dental age of this individual was estimated from the third molars against reference data for individuals of White ancestry.');
