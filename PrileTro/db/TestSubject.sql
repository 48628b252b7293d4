-- 证书考试（闯关）缓存（TestSubject.db）
CREATE TABLE TestSubjectLevel (
    id INT PRIMARY KEY, name TEXT
);

CREATE TABLE TestSubject (
    id INT PRIMARY KEY, levelId INT, levelName TEXT, code TEXT, title TEXT, typeId INT,
    typeName TEXT, description TEXT, displayNo INT, srcImage TEXT, answerCode TEXT,
    lastModified TEXT
);

CREATE TABLE TestSubjectOption (
    id INT PRIMARY KEY, subjectId INT, code TEXT, title TEXT, description TEXT, displayNo INT,
    srcImage TEXT, lastModified TEXT
);
