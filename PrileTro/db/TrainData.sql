-- 培训班级缓存（TrainData.db）：trainClassService/getPageByUserId 按 actType 返回的各表
CREATE TABLE TrainClass (
    id INT PRIMARY KEY, name TEXT, typeId INT, typeName TEXT, teacherId INT, teacherName TEXT,
    description TEXT, stateId INT, subjectId INT, provinceId INT, cityId INT, districtId INT,
    courseName TEXT, feeTypeName TEXT, feeValue REAL, beginDate TEXT, endDate TEXT,
    hostUserName TEXT, hostAddress TEXT, publishUserName TEXT, publishDate TEXT,
    leastCorrectCount INT, rewardCardExchangeCount INT, studentMaxCount INT
);

CREATE TABLE TrainClassLesson (
    id INT PRIMARY KEY, classId INT, lessonOrder INT, description TEXT, stateId INT, stateName TEXT,
    beginTime TEXT, endTime TEXT
);

CREATE TABLE TrainLessonTextbook (
    id INT PRIMARY KEY, classId INT, lessonId INT, page TEXT, content TEXT, contentExtra TEXT,
    lastModified TEXT
);

CREATE TABLE TrainLessonCopybook (
    id INT PRIMARY KEY, classId INT, lessonId INT, page TEXT, charactor TEXT, smallChar TEXT,
    mediumChar TEXT, largeChar TEXT, extraLargeChar TEXT, layoutChar TEXT, lastModified TEXT
);

CREATE TABLE TrainLessonVideo (
    id INT PRIMARY KEY, classId INT, lessonId INT, typeId INT, typeName TEXT, frame TEXT,
    charactor TEXT, content TEXT, contentExtra TEXT, lastModified TEXT
);

CREATE TABLE TrainLessonDatum (
    id INT PRIMARY KEY, classId INT, lessonId INT, name TEXT, typeId INT, typeName TEXT,
    content TEXT, lastModified TEXT
);
