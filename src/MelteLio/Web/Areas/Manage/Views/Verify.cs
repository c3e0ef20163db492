/*
 * Plain data models for JSON replies and for passing image-crop parameters. EditorJson adds an
 * upload result code, file URL and type to BaseJson's message and success flag. ThumbnailModels
 * carries the crop corners, the crop size, the preview area width and the image name.
 */
namespace MelteLio.Web.Areas.Manage.Views
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.UI;

    #region 编辑器上传图片返回数据格式

    /// <summary>
    /// 编辑器返回Json数据模型
    /// </summary>
    public class EditorJson:BaseJson
    {   
        /// <summary>
        /// The base constructor runs first, so a new EditorJson starts with Message "" and Success
        /// false.
        /// </summary>
        public EditorJson() { }

        /// <summary>
        /// 0:表示成功,1:失败
        /// </summary>
        public int Error { get; set; }

        /// <summary>
        /// 上传文件访问URL
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string Type { get; set; }
    }

    /// <summary>
    /// Json基础模型
    /// </summary>
    public class BaseJson
    {
        /// <summary>
        /// Defaults mean a freshly built reply serialises with an empty message, not null, and
        /// reports failure.
        /// </summary>
        public BaseJson()
        {
            this.Message = "";
            this.Success = false;
        }

        /// <summary>
        /// Both values are taken as given, so a null msg stays null.
        /// </summary>
        public BaseJson(bool success, string msg)
        {
            this.Message = msg;
            this.Success = success;
        }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 成功标识
        /// </summary>
        public bool Success { get; set; }
    }
    #endregion

    #region 
    /// <summary>
    /// 图片截取模型，用于传参
    /// </summary>
    public class ThumbnailModels
    {
        /// <summary>
        /// 图片截取开始X坐标
        /// </summary>
        public int X1 { get; set; }

        /// <summary>
        /// 图片截取开始Y坐标
        /// </summary>
        public int Y1 { get; set; }

        /// <summary>
        /// 图片截取结束X坐标
        /// </summary>
        public int X2 { get; set; }

        /// <summary>
        /// 图片截取结束Y坐标
        /// </summary>
        public int Y2 { get; set; }

        /// <summary>
        /// 图片截取宽度
        /// </summary>
        public int W { get; set; }

        /// <summary>
        /// 图片截取高度
        /// </summary>
        public int H { get; set; }

        /// <summary>
        /// 图片预览区域宽度
        /// </summary>
        public int MaxW { get; set; }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string Name { get; set; }
    }
    #endregion
}
