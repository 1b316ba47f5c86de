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
