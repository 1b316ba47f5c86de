-- Tables of the Platform classes (src/Platform, src/Common). Passphrases are PBKDF2-SHA256 hashes "iterations:salt:hash".
CREATE TABLE accounts (
	account_id bigserial PRIMARY KEY,
	name text NOT NULL,
	is_active boolean NOT NULL DEFAULT true
);

CREATE TABLE users (
	user_id bigserial PRIMARY KEY,
	account_id bigint NOT NULL REFERENCES accounts ON DELETE CASCADE,
	user_name text NOT NULL,
	passphrase_hash text NOT NULL,
	language bigint NOT NULL DEFAULT 1,
	is_account_admin boolean NOT NULL DEFAULT false,
	is_active boolean NOT NULL DEFAULT true
);
CREATE UNIQUE INDEX users_user_name ON users (lower(user_name));

CREATE TABLE companies (
	company_id bigserial PRIMARY KEY,
	account_id bigint NOT NULL REFERENCES accounts ON DELETE CASCADE,
	name text NOT NULL,
	address1 text NOT NULL DEFAULT '',
	address2 text NOT NULL DEFAULT '',
	address3 text NOT NULL DEFAULT '',
	city text NOT NULL DEFAULT '',
	state_province text NOT NULL DEFAULT '',
	postal_code text NOT NULL DEFAULT '',
	country text NOT NULL DEFAULT '',
	phone text NOT NULL DEFAULT '',
	phone2 text NOT NULL DEFAULT '',
	fax text NOT NULL DEFAULT '',
	email text NOT NULL DEFAULT '',
	contact text NOT NULL DEFAULT '',
	is_active boolean NOT NULL DEFAULT true
);

-- role_id: ProjectConstants.Roles (0 Guest, 1 Producer, 2 Administrator).
CREATE TABLE company_roles (
	user_id bigint NOT NULL REFERENCES users ON DELETE CASCADE,
	company_id bigint NOT NULL REFERENCES companies ON DELETE CASCADE,
	role_id integer NOT NULL DEFAULT 0,
	views_private_stats boolean NOT NULL DEFAULT false,
	PRIMARY KEY (user_id, company_id)
);

-- user_id links an employee to the user who is that employee.
CREATE TABLE employees (
	employee_id bigserial PRIMARY KEY,
	company_id bigint NOT NULL REFERENCES companies ON DELETE CASCADE,
	employee_name text NOT NULL,
	user_id bigint REFERENCES users ON DELETE SET NULL,
	is_active boolean NOT NULL DEFAULT true
);

-- parent_post_id: the senior post; its juniors are the posts that name it.
CREATE TABLE posts (
	post_id bigserial PRIMARY KEY,
	company_id bigint NOT NULL REFERENCES companies ON DELETE CASCADE,
	parent_post_id bigint REFERENCES posts ON DELETE SET NULL,
	title text NOT NULL,
	is_active boolean NOT NULL DEFAULT true
);

CREATE TABLE posted_employees (
	post_id bigint NOT NULL REFERENCES posts ON DELETE CASCADE,
	employee_id bigint NOT NULL REFERENCES employees ON DELETE CASCADE,
	date_assigned timestamp NOT NULL,
	date_removed timestamp NOT NULL DEFAULT '9999-12-31',
	PRIMARY KEY (post_id, employee_id, date_assigned)
);

-- period: Statistic.StatPeriodType; targets: the targets XML that UIBPTargets builds.
CREATE TABLE battle_plans (
	battle_plan_id bigserial PRIMARY KEY,
	post_id bigint NOT NULL REFERENCES posts ON DELETE CASCADE,
	employee_id bigint REFERENCES employees ON DELETE SET NULL,
	name text NOT NULL,
	period integer NOT NULL,
	ending_date timestamp NOT NULL,
	targets text NOT NULL DEFAULT ''
);

-- formula: ConditionFormulas.Formulas.
CREATE TABLE condition_writeups (
	condition_writeup_id bigserial PRIMARY KEY,
	post_id bigint NOT NULL REFERENCES posts ON DELETE CASCADE,
	name text NOT NULL,
	formula integer NOT NULL DEFAULT 0,
	writeup_date timestamp NOT NULL,
	steps text NOT NULL DEFAULT ''
);

CREATE TABLE user_view_settings (
	user_id bigint NOT NULL REFERENCES users ON DELETE CASCADE,
	section text NOT NULL,
	setting_key text NOT NULL,
	value text NOT NULL,
	PRIMARY KEY (user_id, section, setting_key)
);

CREATE TABLE event_log (
	log_id bigserial PRIMARY KEY,
	logged_at timestamp NOT NULL DEFAULT now(),
	account_id bigint REFERENCES accounts ON DELETE CASCADE,
	user_id bigint REFERENCES users ON DELETE SET NULL,
	module text NOT NULL DEFAULT '',
	method text NOT NULL DEFAULT '',
	message text NOT NULL DEFAULT '',
	details text NOT NULL DEFAULT ''
);

-- The seed: account "Prisanor" and its account administrator "admin", passphrase "admin".
INSERT INTO accounts (name) VALUES ('Prisanor');
INSERT INTO users (account_id, user_name, passphrase_hash, is_account_admin)
	SELECT account_id, 'admin', '10000:3QgsX6mnrDzIFW7AUc16dw==:JCPfYEqfUDz4Q9WQsMvS2idKaPI1sadWHU0WiqcY5io=', true FROM accounts WHERE name = 'Prisanor';
-- Tables of Statistic(s), Entry, Calendar(s), Note(s). period: Statistic.StatPeriodType (8 = Weekly); unit_type: StatUnitType;
-- graph_type: StatGraphType; day codes: MonthEndingDays; months: ProjectConstants.MonthOfYear; week_ending_day: DayOfWeek.
CREATE TABLE statistics (
	statistic_id bigserial PRIMARY KEY,
	company_id bigint NOT NULL REFERENCES companies ON DELETE CASCADE,
	post_id bigint REFERENCES posts ON DELETE SET NULL,
	name text NOT NULL,
	abbreviation text NOT NULL DEFAULT '',
	number_prefix text NOT NULL DEFAULT '',
	decimal_places integer NOT NULL DEFAULT 0,
	upside_down boolean NOT NULL DEFAULT false,
	period integer NOT NULL DEFAULT 8,
	unit_type integer NOT NULL DEFAULT 0,
	graph_type integer NOT NULL DEFAULT 0,
	match_scales boolean NOT NULL DEFAULT false,
	combo1_statistic_id bigint REFERENCES statistics ON DELETE SET NULL,
	combo2_statistic_id bigint REFERENCES statistics ON DELETE SET NULL,
	combo3_statistic_id bigint REFERENCES statistics ON DELETE SET NULL,
	combo4_statistic_id bigint REFERENCES statistics ON DELETE SET NULL,
	combo1_shift_left_days integer NOT NULL DEFAULT 0,
	combo2_shift_left_days integer NOT NULL DEFAULT 0,
	combo3_shift_left_days integer NOT NULL DEFAULT 0,
	combo4_shift_left_days integer NOT NULL DEFAULT 0
);

CREATE TABLE entries (
	statistic_id bigint NOT NULL REFERENCES statistics ON DELETE CASCADE,
	entry_date timestamp NOT NULL,
	period integer NOT NULL,
	value numeric,
	note text NOT NULL DEFAULT '',
	entered_by text NOT NULL DEFAULT '',
	PRIMARY KEY (statistic_id, entry_date)
);

CREATE TABLE calendars (
	calendar_id bigserial PRIMARY KEY,
	company_id bigint NOT NULL REFERENCES companies ON DELETE CASCADE,
	calendar_start timestamp NOT NULL DEFAULT '1753-01-01',
	calendar_end timestamp NOT NULL DEFAULT '9999-12-31',
	days_open integer NOT NULL DEFAULT 31,
	week_ending_day integer NOT NULL DEFAULT 5,
	biweekly_date timestamp NOT NULL DEFAULT '2000-01-07',
	semi_monthly_day1 integer NOT NULL DEFAULT 15,
	semi_monthly_day2 integer NOT NULL DEFAULT 99,
	month_ending_day integer NOT NULL DEFAULT 99,
	quarter1_ending_month integer NOT NULL DEFAULT 3,
	quarter2_ending_month integer NOT NULL DEFAULT 6,
	quarter3_ending_month integer NOT NULL DEFAULT 9,
	quarter4_ending_month integer NOT NULL DEFAULT 12,
	quarter1_end_day integer NOT NULL DEFAULT 99,
	quarter2_end_day integer NOT NULL DEFAULT 99,
	quarter3_end_day integer NOT NULL DEFAULT 99,
	quarter4_end_day integer NOT NULL DEFAULT 99,
	year_ending_month integer NOT NULL DEFAULT 12,
	year_ending_day integer NOT NULL DEFAULT 99
);

-- The changes log: a note about a statistic, a post and/or an employee on a date.
CREATE TABLE notes (
	note_id bigserial PRIMARY KEY,
	note_date timestamp NOT NULL,
	statistic_id bigint REFERENCES statistics ON DELETE CASCADE,
	post_id bigint REFERENCES posts ON DELETE CASCADE,
	employee_id bigint REFERENCES employees ON DELETE SET NULL,
	text text NOT NULL DEFAULT ''
);

-- A post's documents: content is RTF with its page setup.
CREATE TABLE documents (
	document_id bigserial PRIMARY KEY,
	post_id bigint NOT NULL REFERENCES posts ON DELETE CASCADE,
	name text NOT NULL,
	content text NOT NULL DEFAULT '',
	modified timestamp NOT NULL DEFAULT now()
);
-- Statistic groups: a named set of a company's statistics, shown together on the dashboard.
CREATE TABLE statistic_groups (
	statistic_group_id bigserial PRIMARY KEY,
	company_id bigint NOT NULL REFERENCES companies ON DELETE CASCADE,
	name text NOT NULL
);

CREATE TABLE statistic_group_members (
	statistic_group_id bigint NOT NULL REFERENCES statistic_groups ON DELETE CASCADE,
	statistic_id bigint NOT NULL REFERENCES statistics ON DELETE CASCADE,
	PRIMARY KEY (statistic_group_id, statistic_id)
);
