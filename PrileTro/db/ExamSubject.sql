-- 技能测试（评测）缓存（ExamSubject.db）
CREATE TABLE ExamTopic (
    id INT PRIMARY KEY, name TEXT, orgId INT, orgName TEXT, modeName TEXT, patternName TEXT
);

CREATE TABLE ExamSubject (
    id INT PRIMARY KEY, topicId INT, topicName TEXT, code TEXT, title TEXT, typeId INT,
    typeName TEXT, description TEXT, answerCode TEXT, srcImage TEXT, lastModified TEXT
);

CREATE TABLE ExamSubjectOption (
    id INT PRIMARY KEY, subjectId INT, code TEXT, title TEXT, description TEXT, displayNo INT,
    srcImage TEXT, lastModified TEXT
);
