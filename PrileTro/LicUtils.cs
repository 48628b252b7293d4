/*
 * Checks this machine's activation licence with the server and, when none is on record, files a
 * request for manual activation. GetLicense posts the user id and computer code and branches on
 * the returned stateId. Only an approved licence whose decrypted content equals the computer code
 * reaches success. Every other outcome, including a request that reqLicense sent successfully,
 * ends in the failure callback with a message telling the user to phone support.
 */
using RaltaFen.Net.Http;
using RaltaFen.Security;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace PrileTro
{
    public class LicUtils
    {
        /// <summary>
        /// Files an activation request for this computer and never calls success. Even a non-empty
        /// reply goes to failure, carrying the request-sent message, since activation is then done
        /// by hand.
        /// </summary>
        private static void reqLicense(Form form, string userId, string computerCode, HttpUtils.FailureDelegate failure)
        {
            string url = "/hw/userLicenseService/set.action";
            var prms = new NameValueCollection();
            prms.Add("id", "0");
            prms.Add("reqUserId", userId);
            prms.Add("reqType", "1");
            prms.Add("reqCode", computerCode);
            AppHttp.Post(form, "发送激活请求", url, prms,
                (data) =>
                {
                    if (!string.IsNullOrWhiteSpace(data))
                    {
                        JObject object0 = JObject.Parse(data);
                        if (object0 != null)
                        {
                            int reqState = Convert.ToInt32(object0["stateId"]);
                        }
                        failure("激活请求发送成功，请电话联系平台客服人员，请求人工激活");
                    }
                    else
                    {
                        failure("激活请求发送失败，请电话联系平台客服人员");
                    }
                },
                (msg) =>
                {
                    failure("激活请求发送出错，请电话联系平台客服人员");
                });
        }

        /// <summary>
        /// stateId 0, 1 and 2 follow the inline comments. -1 stands for an empty reply, and it or
        /// any other value triggers reqLicense. For example, stateId 1 with a licContent that
        /// decrypts to a different code fails with the other-reason message, not the expired one.
        /// </summary>
        public static void GetLicense(Form form, string userId, string computerCode, HttpUtils.SuccessDelegate success, HttpUtils.FailureDelegate failure)
        {
            string url = "/hw/userLicenseService/getByCode.action";
            var prms = new NameValueCollection();
            prms.Add("userId", userId);
            prms.Add("type", "1");
            prms.Add("code", computerCode);
            AppHttp.Post(form, "加载许可证", url, prms,
                (data) =>
                {
                    int state = -1;
                    string lic = "";
                    if (!string.IsNullOrWhiteSpace(data))
                    {
                        JObject object0 = JObject.Parse(data);
                        if (object0 != null)
                        {
                            state = Convert.ToInt32(object0["stateId"]);
                            // licContent must be present whenever the reply is non-empty, since
                            // ToString is called on it.
                            lic = object0["licContent"].ToString();
                        }
                    }
                    if (state == 0 /* 待审核 */)
                    {
                        failure("激活请求已经发送，正在等待平台人工审核，请电话联系平台客服人员");
                    }
                    else if (state == 1 /* 已批准 */)
                    {
                        //验证许可
                        bool result = false; //默认未激活
                        if (!string.IsNullOrWhiteSpace(lic))
                        {
                            string code = RSAHelper.DecryptString(lic, "");
                            if (!string.IsNullOrWhiteSpace(code) && computerCode.Equals(code))
                            {
                                result = true; //激活完成
                            }
                        }
                        if (result)
                        {
                            success("已激活");
                        }
                        else
                        {
                            failure("激活许可已经失效【其他原因】，请电话联系平台客服人员");
                        }
                    }
                    else if (state == 2 /* 已到期 */)
                    {
                        failure("激活许可已经失效【许可到期】，请电话联系平台客服人员");
                    }
                    else
                    {
                        reqLicense(form, userId, computerCode, failure);
                    }
                },
                (msg) =>
                {
                    failure("检查激活许可失败，请电话联系平台客服人员\r\n" + msg);
                });
        }
    }
}
