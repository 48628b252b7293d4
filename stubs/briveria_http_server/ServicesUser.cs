// 替身（stand-in）：briveria_http_server.exe 中用户模块（[user]）有专门逻辑的接口（原服务器不在仓库中）：
// memberCardService/changePW（会员卡支付密码：先核对旧密码）。其他用户接口（userService、userAddress/Contact/
// Relation/SkillService、memberCard/Account/OperateService 的 find/set/del 及地址、联系方式、关系类型）走通用实体接口。
using System.Collections.Specialized;

namespace BriveriaHttpServer
{
    public sealed partial class StandInServer
    {
        #region memberCardService
        /// <summary>
        /// memberCardService：changePW 核对会员卡旧支付密码后换成新密码（返回 1）；其他方法走通用接口
        /// </summary>
        private Reply memberCard(string method, NameValueCollection prms)
        {
            if (method == "changePW")
            {
                Newtonsoft.Json.Linq.JObject card = store.FindById("MemberCard", requireInt(prms, "id"));
                string password = require(prms, "password");
                if (card == null || !EntityStore.CheckPassword(card, prms["password0"]))
                {
                    throw new HttpError(403, "原密码错误");
                }
                card["passwordHash"] = EntityStore.HashPassword(password);
                store.Save("MemberCard");
                return Reply.Text("1");
            }
            return generic("MemberCard", method, prms);
        }
        #endregion
    }
}
