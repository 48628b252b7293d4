-- 文库缓存（ArticleData.db）
CREATE TABLE ArticleCategory (
    id INT PRIMARY KEY, name TEXT, parentId INT, kindId INT
);

CREATE TABLE Article (
    id INT PRIMARY KEY, typeId INT, typeName TEXT, categoryId INT, title TEXT, keyword TEXT,
    description TEXT, displayNo INT, icon TEXT, content TEXT, contentExtra TEXT,
    lastModified TEXT, kindId INT
);

-- ArticleDAO.addTrainLessonArticle 不写列名插入：列的个数和顺序不能变
CREATE TABLE TrainLessonArticle (
    id INT PRIMARY KEY, classId INT, lessonId INT, articleId INT, userId INT, markTime TEXT
);
