-- 字帖分类缓存（ModelCategory.db）
CREATE TABLE CalligraphyModelCategory (
    id INT PRIMARY KEY, name TEXT, parentId INT
);
