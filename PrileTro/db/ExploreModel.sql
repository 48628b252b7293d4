-- 书法探索字帖缓存（ExploreModel.db）
CREATE TABLE CalligraphyModel (
    id INT PRIMARY KEY, author TEXT, fontId INT, fontName TEXT, typeId INT, typeName TEXT,
    title TEXT, keyword TEXT, description TEXT, displayNo INT, originalImage TEXT,
    lastModified TEXT, categoryId INT, fontCategoryId INT, iconImage TEXT, normalImage TEXT
);
