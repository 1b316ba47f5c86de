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
