-- 笔画缓存（StrokeLayout.db，bizType=2；StrokeWord.sql 与此相同，bizType=1）
CREATE TABLE CalligraphyStrokeCategory (
    id INT PRIMARY KEY, name TEXT, parentId INT, resourceTypeName TEXT, bizType INT
);

CREATE TABLE CalligraphyStroke (
    id INT PRIMARY KEY, parentId INT, levelId INT, author TEXT, resourceTypeId INT,
    resourceTypeName TEXT, bizType INT, fontId INT, fontName TEXT, typeId INT, typeName TEXT,
    categoryId INT, title TEXT, keyword TEXT, description TEXT, displayNo INT,
    normalImage TEXT, processImage TEXT, originalImage TEXT, lastModified TEXT
);
