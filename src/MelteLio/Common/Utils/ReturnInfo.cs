using MelteLio.Entities.Model.Common;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// The reply of the Manage forms, sent with Json(...): statusCode "200" = done, "300" = failed;
    /// forwardUrl and navTabId tell the page where to go and which tab to refresh.
    /// </summary>
    public static class ReturnInfo
    {
        public static T_AnswerInfo field(string message)
        {
            return new T_AnswerInfo { statusCode = "300", message = message };
        }

        public static T_AnswerInfo success(string message)
        {
            return new T_AnswerInfo { statusCode = "200", message = message };
        }

        public static T_AnswerInfo successAndClose(string message)
        {
            return new T_AnswerInfo { statusCode = "200", message = message, callbackType = "closeCurrent" };
        }

        public static T_AnswerInfo successForward(string message, string forwardUrl, string navTabId)
        {
            return new T_AnswerInfo { statusCode = "200", message = message, callbackType = "forward", forwardUrl = forwardUrl, navTabId = navTabId };
        }
    }
}
