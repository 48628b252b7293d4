/*
 * Defines the four single-letter client type codes that AppEnv.APP_TYPE_CODE is compared against.
 * It also provides a small code/name pair for showing them with display names. FromCode maps a
 * code to its name, and GetList builds the selectable entries from it.
 */
using System;
using System.Collections.Generic;

namespace PrileTro
{
    public class AppType
    {

        public const string PERSONAL = "P";

        public const string MASTER = "M";

        public const string TEACHER = "T";

        public const string STUDENT = "S";

        private string code;

        private string name;

        public AppType()
        {

        }

        public AppType(string code, string name)
        {
            this.code = code;
            this.name = name;
        }


        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                this.code = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                this.name = value;
            }
        }

        public static AppType FromCode(string code)
        {
            string name = "";
            // Matching is exact: an unknown code yields an AppType with an empty name, and a null
            // code throws NullReferenceException from Equals.
            if (code.Equals(PERSONAL)) {
                name = "个人版";
            }
            else if (code.Equals(MASTER))
            {
                name = "老师主机";
            }
            else if (code.Equals(TEACHER))
            {
                name = "老师单机";
            }
            else if (code.Equals(STUDENT))
            {
                name = "学生端";
            }     
            return new AppType(code, name);
        }

        public static List<AppType> GetList()
        {
            // Entries come in the order personal, master, student; TEACHER is not among them.
            List<AppType> typeList = new List<AppType>
            {
                FromCode(PERSONAL),
                FromCode(MASTER),
                FromCode(STUDENT),
            };

            return typeList;
        }
    }
}
