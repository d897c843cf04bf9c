-- The places.sqlite template (embedded as PrileDex.Transmute.Bookmarks.Formats.FirefoxSql.places.sqlite):
-- the tables and columns that SqliteBookmarkImporter and FirefoxExportTask read and write, with the root folders.
CREATE TABLE moz_bookmarks (id INTEGER PRIMARY KEY, type INTEGER, fk INTEGER DEFAULT NULL, parent INTEGER, position INTEGER, title TEXT, dateAdded INTEGER, lastModified INTEGER);
CREATE TABLE moz_places (id INTEGER PRIMARY KEY, url TEXT, title TEXT, rev_host TEXT, visit_count INTEGER DEFAULT 0, hidden INTEGER DEFAULT 0, typed INTEGER DEFAULT 0, favicon_id INTEGER, frecency INTEGER DEFAULT -1);
CREATE TABLE moz_favicons (id INTEGER PRIMARY KEY, url TEXT UNIQUE, data BLOB, mime_type TEXT, expiration INTEGER);
CREATE TABLE moz_bookmarks_roots (root_name TEXT PRIMARY KEY, folder_id INTEGER);
CREATE TABLE moz_items_annos (id INTEGER PRIMARY KEY, item_id INTEGER, anno_attribute_id INTEGER);
INSERT INTO moz_bookmarks (id, type, parent, position, title, dateAdded, lastModified) VALUES
 (1, 2, 0, 0, '', 0, 0), (2, 2, 1, 0, 'Bookmarks Menu', 0, 0), (3, 2, 1, 1, 'Bookmarks Toolbar', 0, 0),
 (4, 2, 1, 2, 'Tags', 0, 0), (5, 2, 1, 3, 'Unsorted Bookmarks', 0, 0);
INSERT INTO moz_bookmarks_roots VALUES ('places', 1), ('menu', 2), ('toolbar', 3), ('tags', 4), ('unfiled', 5);
