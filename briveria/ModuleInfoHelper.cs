using System.Collections.Generic;
using PrileTro;
using PrileTro.Entity;

namespace briveria
{
    /// <summary>
    /// 模块信息助手：主窗体自己加到菜单里的模块（不在服务器的菜单里）和按编号取缓存的模块
    /// </summary>
    public class ModuleInfoHelper
    {
        public const int MODULE_ID_CLASSROOM = -1;          //虚拟教室（只有主机才有）
        public const int MODULE_ID_CLASSROOM_DATUM = -2;    //课堂资料

        /// <summary>
        /// 首页：默认学字帖
        /// </summary>
        public static ModuleInfo MakeHome()
        {
            ModuleInfo module = GetModule(Const.MODULE_ID_LEARN);
            if (module == null)
            {
                module = new ModuleInfo(Const.MODULE_ID_LEARN, "学字帖", 0, "briveria.train.UCTrainClassLearn", "train_learn", 1, 0, 0, 0, 0, 0, 0, 0, "", "");
            }
            return module;
        }

        /// <summary>
        /// 虚拟教室
        /// </summary>
        public static ModuleInfo MakeClassroom()
        {
            return new ModuleInfo(MODULE_ID_CLASSROOM, "虚拟教室", 0, "briveria.UCVirtualClassroom", "more_classroom", 1, 100001, 0, 0, 0, 0, 0, 0, "", "");
        }

        /// <summary>
        /// 课堂资料
        /// </summary>
        public static ModuleInfo MakeClassroomDatum()
        {
            return new ModuleInfo(MODULE_ID_CLASSROOM_DATUM, "课堂资料", 0, "briveria.UCStudentFile", "more_file", 1, 100000, 0, 0, 0, 0, 0, 0, "", "");
        }

        /// <summary>
        /// 按编号取缓存的模块（没有则返回null）
        /// </summary>
        public static ModuleInfo GetModule(int moduleId)
        {
            List<ModuleInfo> items = CacheUtils.GetModules(moduleId);
            if (items != null && items.Count > 0)
            {
                return items[0];
            }
            return null;
        }
    }
}
