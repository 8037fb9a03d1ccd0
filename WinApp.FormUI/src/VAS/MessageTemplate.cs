/*
 * Builds SMS texts for a member from stored message templates. Each method looks up the member by
 * card number and returns an empty string when the card number is empty, the member is missing,
 * its mobile fails IsMobileNumber or the template row is absent. Otherwise it replaces {...}
 * placeholders in the template's TempContent with member data and the current time. ParseCommon
 * takes the template ID from its caller, while ParsePoint, ParseCounting and ParseRegister read
 * the rows with ID 5, 6 and 7.
 */
using System;
using System.Linq;
using System.Text;
using iMS.AppCore;
using System.Data;
using Fx.Common;

namespace WinApp.FormUI.VAS
{
    public class MessageTemplate
    {
        /// <summary>
        /// 解析加减余额短信模板
        /// </summary>
        /// <param name="cardid"></param>
        /// <param name="money"></param>
        /// <param name="templateID"></param>
        /// <returns></returns>
        public static string ParseCommon(string cardid,decimal money,int templateID)
        {
            if (string.IsNullOrEmpty(cardid))
            {
                return string.Empty;
            }
            var model = new MemberService().GetModel(cardid);
            if (model == null)
            {
                return "";
            }
            if (!Fx.Common.StringPlus.IsMobileNumber(model.Mobile))
            {
                return "";
            }
            var s = new MessageTemplateService();
            // DataTable.Select filters the full template list loaded by GetList, and only the
            // first matching row is used.
            DataRow[] rows = s.GetList().Tables[0].Select("ID=" + templateID);
            if (rows.Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(rows[0]["TempContent"].ToString());
            sb.Replace("{Date}", DateTime.Now.FormatShort());
            sb.Replace("{Time}", DateTime.Now.Format());
            sb.Replace("{CardID}", model.CardID);
            // {LCardID} is the last three characters of the card number, e.g. 10023456 gives 456,
            // which requires a card number at least three characters long.
            sb.Replace("{LCardID}", model.CardID.Substring(model.CardID.Length - 3));
            sb.Replace("{Name}", model.Name);
            // {TempMoney} is the amount passed in and {Money} the member's stored balance, both
            // with two decimals: 50 gives 50.00.
            sb.Replace("{TempMoney}", money.ToString("0.00"));
            sb.Replace("{Money}", model.Money.ToString("0.00"));
            sb.Replace("{Count}", model.OverCount.ToString());
            sb.Replace("{Point}", model.Point.ToString());
            // Placeholders with no Replace call here stay in the text as written.
            return sb.ToString();
        }


        /// <summary>
        /// 解析加减积分短信模板
        /// </summary>
        /// <param name="cardid"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static string ParsePoint(string cardid,int point)
        {
            if (string.IsNullOrEmpty(cardid))
            {
                return string.Empty;
            }
            var model = new MemberService().GetModel(cardid);
            if (model == null)
            {
                return "";
            }
            if (!Fx.Common.StringPlus.IsMobileNumber(model.Mobile))
            {
                return "";
            }
            var s = new MessageTemplateService();
            DataRow[] rows = s.GetList().Tables[0].Select("ID=5");
            if (rows.Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(rows[0]["TempContent"].ToString());
            sb.Replace("{Date}", DateTime.Now.FormatShort());
            sb.Replace("{Time}", DateTime.Now.Format());
            sb.Replace("{CardID}", model.CardID);
            sb.Replace("{LCardID}", model.CardID.Substring(model.CardID.Length - 3));
            sb.Replace("{Name}", model.Name);
            // {TempPoint} is the change passed in, while {Point} is the member's stored point
            // total.
            sb.Replace("{TempPoint}", point.ToString());
            sb.Replace("{Point}", model.Point.ToString());
            return sb.ToString();
        }

        public static string ParseCounting(string cardid, int counts)
        {
            if (string.IsNullOrEmpty(cardid))
            {
                return string.Empty;
            }
            var model = new MemberService().GetModel(cardid);
            if (model == null)
            {
                return "";
            }
            if (!Fx.Common.StringPlus.IsMobileNumber(model.Mobile))
            {
                return "";
            }
            var s = new MessageTemplateService();
            DataRow[] rows = s.GetList().Tables[0].Select("ID=6");
            if (rows.Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(rows[0]["TempContent"].ToString());
            sb.Replace("{Date}", DateTime.Now.FormatShort());
            sb.Replace("{Time}", DateTime.Now.Format());
            sb.Replace("{CardID}", model.CardID);
            sb.Replace("{LCardID}", model.CardID.Substring(model.CardID.Length - 3));
            sb.Replace("{Name}", model.Name);
            // {TempCount} is the count passed in, while {Count} is the member's OverCount.
            sb.Replace("{TempCount}", counts.ToString());
            sb.Replace("{Money}", model.Money.ToString("0.00"));
            sb.Replace("{Count}", model.OverCount.ToString());
            sb.Replace("{Point}", model.Point.ToString());
            return sb.ToString();
        }

        public static string ParseRegister(string cardid)
        {
            if (string.IsNullOrEmpty(cardid))
            {
                return string.Empty;
            }
            var model = new MemberService().GetModel(cardid);
            if (model == null)
            {
                return string.Empty;
            }
            if (!Fx.Common.StringPlus.IsMobileNumber(model.Mobile))
            {
                return string.Empty;
            }
            var s = new MessageTemplateService();
            DataRow[] rows = s.GetList().Tables[0].Select("ID=7");
            if (rows.Length == 0)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(rows[0]["TempContent"].ToString());
            // Only {Time}, {CardID} and {Name} are filled for registration, so any other
            // placeholder in template 7, such as {Date}, stays as written.
            sb.Replace("{Time}", DateTime.Now.Format());
            sb.Replace("{CardID}", model.CardID);
            sb.Replace("{Name}", model.Name);
            return sb.ToString();
        }
    }
}
