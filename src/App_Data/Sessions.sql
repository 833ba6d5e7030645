CREATE TABLE UserSession
(
	UserId TEXT NOT NULL,
	GroupId TEXT NOT NULL,
	SessionType INTEGER NOT NULL,
	SessionId TEXT NOT NULL,
	PRIMARY KEY (UserId, GroupId, SessionType)
);
