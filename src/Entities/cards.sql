-- The cards module's tables, as the entity fields classes declare them. SQLite keeps index names
-- per database, so the notification table's ix_account carries its table's name.
CREATE TABLE IF NOT EXISTS cms_cards_definition (
    id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    label VARCHAR(100),
    relates VARCHAR(7),
    fk_notify_account INTEGER,
    fk_notify_authorization INTEGER,
    fk_notify_msg_thread INTEGER,
    date_last DATETIME,
    date_created DATETIME,
    date_modified DATETIME
);
CREATE UNIQUE INDEX IF NOT EXISTS ux_label ON cms_cards_definition (label);
CREATE INDEX IF NOT EXISTS ix_account ON cms_cards_definition (fk_notify_account);
CREATE INDEX IF NOT EXISTS ix_authorization ON cms_cards_definition (fk_notify_authorization);
CREATE INDEX IF NOT EXISTS ix_msg_thread ON cms_cards_definition (fk_notify_msg_thread);
CREATE INDEX IF NOT EXISTS inlastmod ON cms_cards_definition (date_modified);

CREATE TABLE IF NOT EXISTS cms_cards (
    id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    fk_cms_cards_definition INTEGER,
    fk_related_item INTEGER,
    title VARCHAR(50),
    message VARCHAR(1000),
    quantity INTEGER,
    UpdateHash VARCHAR(20),
    action_path VARCHAR(150),
    date_valid_till DATETIME,
    date_created DATETIME
);
CREATE INDEX IF NOT EXISTS ix_cms_cards_definition ON cms_cards (fk_cms_cards_definition);
CREATE INDEX IF NOT EXISTS ix_related_item ON cms_cards (fk_related_item);

CREATE TABLE IF NOT EXISTS cms_cards_notification (
    id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    fk_cms_cards INTEGER,
    fk_cms_account INTEGER,
    date_created DATETIME,
    date_read DATETIME,
    date_declined DATETIME,
    date_modified DATETIME,
    date_removed DATETIME
);
CREATE INDEX IF NOT EXISTS ix_cms_cards ON cms_cards_notification (fk_cms_cards);
CREATE INDEX IF NOT EXISTS cms_cards_notification_ix_account ON cms_cards_notification (fk_cms_account);
