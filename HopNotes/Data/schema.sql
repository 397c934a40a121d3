-- Schema of a note database.
-- Dates and times are text: yyyy-MM-dd for dates, yyyy-MM-dd HH:mm:ss.fff for time stamps.
-- Bodies are BLOB (RTF bytes, or the raw bytes of an attached file).
-- Relations between tables are kept by the program; there are no foreign keys.

-- Catalog tree of documents and of tasks. PID is 'N' for a root catalog.
CREATE TABLE CATALOG (
    ID      VARCHAR(32)   NOT NULL PRIMARY KEY,
    PID     VARCHAR(32)   NOT NULL DEFAULT 'N',
    TITLE   VARCHAR(300)  NOT NULL,
    TYPE    VARCHAR(10)   NOT NULL,            -- 'DOCUMENT' or 'TASK'
    "DESC"  VARCHAR(2000),
    CRDT    VARCHAR(25),
    MDDT    VARCHAR(25),
    SORT    INTEGER       NOT NULL DEFAULT 0,  -- order among siblings
    CC      INTEGER       NOT NULL DEFAULT 0,
    ICON    INTEGER       NOT NULL DEFAULT 0   -- icon key
);
CREATE INDEX IX_CATALOG_PID ON CATALOG (TYPE, PID, SORT);

-- Documents. CRMD: 0 rich text, 1 external file, 2 image, 3 audio.
CREATE TABLE DOCUMENT (
    ID      VARCHAR(32)   NOT NULL PRIMARY KEY,
    CID     VARCHAR(32)   NOT NULL,            -- CATALOG.ID
    TITLE   VARCHAR(300)  NOT NULL,
    CRMD    INTEGER       NOT NULL DEFAULT 0,
    TYPE    VARCHAR(50),                       -- file extension with the dot, e.g. '.jpg'
    "KEY"   VARCHAR(100),                      -- password; empty or NULL means none
    DATA    BLOB,
    CRDT    VARCHAR(25),
    MDDT    VARCHAR(25)
);
CREATE INDEX IX_DOCUMENT_CID ON DOCUMENT (CID);

-- Diary, one entry per date.
CREATE TABLE DIARY (
    ID      VARCHAR(32)   NOT NULL PRIMARY KEY,
    REDT    VARCHAR(10)   NOT NULL UNIQUE,     -- yyyy-MM-dd
    TOPIC   VARCHAR(2000),
    DATA    BLOB,
    CRDT    VARCHAR(25),
    MDDT    VARCHAR(25)
);

-- Task groups 0..9. No column name may also be a TASK column (the task queries join both
-- tables and select unqualified names).
CREATE TABLE TASK_GROUP (
    ID      INTEGER       NOT NULL PRIMARY KEY,
    GRNO    INTEGER       NOT NULL,
    GRNA    VARCHAR(100),
    COLR    VARCHAR(20)                        -- 'R,G,B'
);

CREATE TABLE TASK (
    ID      VARCHAR(32)   NOT NULL PRIMARY KEY,
    CID     VARCHAR(32)   NOT NULL,            -- CATALOG.ID
    NAME    VARCHAR(100)  NOT NULL,
    GRID    INTEGER,                           -- TASK_GROUP.ID
    STDT    VARCHAR(10),
    ENDT    VARCHAR(10),
    STAT    VARCHAR(30),
    PRIY    VARCHAR(30),
    PRGS    INTEGER       NOT NULL DEFAULT 0,  -- progress 0..100, compared as a number
    RID     VARCHAR(32),                       -- REMINDERS.ID, empty or NULL when none
    DATA    BLOB,
    CRDT    VARCHAR(25),
    MDDT    VARCHAR(25)
);
CREATE INDEX IX_TASK_CID ON TASK (CID);

CREATE TABLE TASK_DIARY (
    ID      VARCHAR(32)   NOT NULL PRIMARY KEY,
    TID     VARCHAR(32)   NOT NULL,            -- TASK.ID
    TDDT    VARCHAR(10)   NOT NULL,
    DATA    BLOB,
    CRDT    VARCHAR(25),
    MDDT    VARCHAR(25)
);
CREATE INDEX IX_TASK_DIARY_TID ON TASK_DIARY (TID, TDDT);

-- Reminders. TYPE: 0 to-do, 1 task. No ALCL column here (the alarm query selects R.*, T.ALCL).
CREATE TABLE REMINDERS (
    ID      VARCHAR(32)   NOT NULL PRIMARY KEY,
    TITLE   VARCHAR(100)  NOT NULL,
    TYPE    INTEGER       NOT NULL DEFAULT 0,
    DATA    TEXT,
    TASKID  VARCHAR(32)   DEFAULT '',          -- TASK.ID, empty when none
    CRDT    VARCHAR(25),
    MDDT    VARCHAR(25)
);

-- One-off alarm times, yyyy-MM-dd HH:mm:00.
CREATE TABLE REMINDERS_DATETIME (
    ID      VARCHAR(32)   NOT NULL PRIMARY KEY,
    RID     VARCHAR(32)   NOT NULL,            -- REMINDERS.ID
    ALCL    VARCHAR(25)   NOT NULL
);

-- Repeating alarm times. MODE: EVE (every day) or SUN..SAT; HHMM: HH:mm:00.
CREATE TABLE REMINDERS_TIME (
    ID      VARCHAR(32)   NOT NULL PRIMARY KEY,
    RID     VARCHAR(32)   NOT NULL,            -- REMINDERS.ID
    MODE    VARCHAR(3)    NOT NULL,
    HHMM    VARCHAR(8)    NOT NULL
);

-- Scratch table for the next alarm, rebuilt on every check.
CREATE TABLE REMINDERS_TMP (
    RID     VARCHAR(32),
    ALCL    VARCHAR(25)
);

-- Alarms that went off. ACTN: 0 shown, 2 done.
CREATE TABLE REMINDERS_HISTORY (
    ID      VARCHAR(32)   NOT NULL PRIMARY KEY,
    RID     VARCHAR(32),
    TYPE    INTEGER,
    TITLE   VARCHAR(100),
    ALCL    VARCHAR(25),
    ACTN    INTEGER       NOT NULL DEFAULT 0
);
