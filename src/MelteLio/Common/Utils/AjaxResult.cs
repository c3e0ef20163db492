/*
 * Carries the outcome of an AJAX request as an error flag, a message, an optional payload and an
 * optional URL. The static Error and Success factories set the flag and whichever of the other
 * three values they are given. ToString hands the whole object to JsonHelper.Serializable to
 * produce the reply text.
 */
using System;
using MelteLio.Common;

namespace MelteLio.Common.Utils
{
    public class AjaxResult
    {
        /// <summary>
        /// IsError starts false, so an instance built directly reads as a success until the flag is
        /// set.
        /// </summary>
        public AjaxResult()
        {
            IsError = false;
        }

        public bool IsError { set; get; }
        public string Message { set; get; }
        /// <summary>
        /// Data is typed object, so any value can be attached; what reaches the client depends on
        /// how JsonHelper.Serializable renders it.
        /// </summary>
        public object Data { set; get; }
        public string Url { set; get; }

        /// <summary>
        /// 返回错误
        /// </summary>
        /// <returns></returns>
        public static AjaxResult Error()
        {
            return new AjaxResult() { IsError = true };
        }

        /// <summary>
        /// 返回错误
        /// </summary>
        /// <returns></returns>
        public static AjaxResult Error(string message)
        {
            return new AjaxResult() { IsError = true, Message = message };
        }

        /// <summary>
        /// 返回错误
        /// </summary>
        /// <returns></returns>
        public static AjaxResult Error(string message, object data)
        {
            return new AjaxResult() { IsError = true, Message = message, Data = data };
        }
        /// <summary>
        /// The two overloads that take a url are the only factories that set Url; every other
        /// factory leaves it null.
        /// </summary>
        public static AjaxResult Error(string message, object data, string url)
        {
            return new AjaxResult() { IsError = true, Message = message, Data = data, Url = url };
        }
        /// <summary>
        /// 返回成功
        /// </summary>
        /// <returns></returns>
        public static AjaxResult Success()
        {
            return new AjaxResult() { IsError = false };
        }

        /// <summary>
        /// 返回成功
        /// </summary>
        /// <returns></returns>
        public static AjaxResult Success(string message)
        {
            return new AjaxResult() { IsError = false, Message = message };
        }

        /// <summary>
        /// 返回成功Josn
        /// </summary>
        /// <returns></returns>
        public static AjaxResult Success(string message, object data)
        {
            return new AjaxResult() { IsError = false, Message = message, Data = data };
        }

        /// <summary>
        /// 返回成功Josn
        /// </summary>
        /// <returns></returns>
        public static AjaxResult Success(string message, object data, string url)
        {
            return new AjaxResult() { IsError = false, Message = message, Data = data, Url = url };
        }
        public override string ToString()
        {
            return JsonHelper.Serializable(this);
        }
    }
}
