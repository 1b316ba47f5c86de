
-- A post's documents: content is RTF with its page setup.
CREATE TABLE documents (
	document_id bigserial PRIMARY KEY,
	post_id bigint NOT NULL REFERENCES posts ON DELETE CASCADE,
	name text NOT NULL,
	content text NOT NULL DEFAULT '',
	modified timestamp NOT NULL DEFAULT now()
);
