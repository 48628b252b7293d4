-- 用户模块缓存（UserModule.db）：登录用户、菜单模块、缓存配置
-- 列名 = 服务器返回的 JSON 键（CacheAsyncTask 按列名写入）
CREATE TABLE UserInfo (
    id INT PRIMARY KEY, loginName TEXT, nickName TEXT, name TEXT, sex TEXT, cardId TEXT,
    birthday TEXT, registerDate TEXT, activateDate TEXT, description TEXT, identifyId INT, roleId INT,
    token INTEGER, icon TEXT, portrait TEXT, lastModified TEXT,
    canSoftPen INT, canHardPen INT, canPrintImg INT, canShareLearn INT, canHost INT, clientLimit INT,
    canOmcs INT, omcsLimit INT, omcsUser TEXT, omcsPass TEXT,
    chatEngineType INT, chatEngineUser TEXT, chatEnginePass TEXT, canFace INT
);

CREATE TABLE ModuleInfo (
    id INT PRIMARY KEY, name TEXT, parentId INT, uri TEXT, action TEXT, level INT, displayNo INT,
    canConfig INT, needVip INT, vipPrice INT, trialDuration INT, hostIsVip INT,
    cacheId INT, cacheName TEXT, cacheCode TEXT
);

-- 每个缓存库要同步的数据表（没有服务器接口填写，随程序发布）
CREATE TABLE CacheConfig (
    id INT PRIMARY KEY, cacheCode TEXT, dataCode TEXT, dataName TEXT
);
INSERT INTO CacheConfig VALUES
    (1, 'TrainData', 'TrainClass', '班级'),
    (2, 'TrainData', 'TrainClassLesson', '课程'),
    (3, 'TrainData', 'TrainLessonTextbook', '教材'),
    (4, 'TrainData', 'TrainLessonCopybook', '字帖'),
    (5, 'TrainData', 'TrainLessonVideo', '视频'),
    (6, 'TrainData', 'TrainLessonDatum', '资料'),
    (7, 'ArticleData', 'ArticleCategory', '文库分类'),
    (8, 'ArticleData', 'Article', '文库'),
    (9, 'ArticleData', 'TrainLessonArticle', '课程文库'),
    (10, 'TestSubject', 'TestSubjectLevel', '闯关级别'),
    (11, 'TestSubject', 'TestSubject', '闯关题目'),
    (12, 'TestSubject', 'TestSubjectOption', '闯关题目选项'),
    (13, 'ExamSubject', 'ExamTopic', '评测主题'),
    (14, 'ExamSubject', 'ExamSubject', '评测题目'),
    (15, 'ExamSubject', 'ExamSubjectOption', '评测选项'),
    (16, 'ExploreModel', 'CalligraphyModel', '拓碑资料'),
    (17, 'StrokeLayout', 'CalligraphyStrokeCategory', '笔画分类'),
    (18, 'StrokeLayout', 'CalligraphyStroke', '笔画'),
    (19, 'StrokeWord', 'CalligraphyStrokeCategory', '笔画分类'),
    (20, 'StrokeWord', 'CalligraphyStroke', '笔画'),
    (21, 'ModelCategory', 'CalligraphyModelCategory', '字帖分类');
