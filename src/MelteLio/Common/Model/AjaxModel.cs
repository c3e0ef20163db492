namespace MelteLio.Common.Model
{
    /// <summary>
    /// An AJAX reply, sent as JSON: statusCode 200 = done, 300 = refused or failed; Data carries the payload.
    /// </summary>
    public class AjaxModel
    {
        public int statusCode { get; set; }
        public string message { get; set; }
        public object Data { get; set; }
    }
}

namespace MelteLio.Common.Model.AjaxModelNewVersion
{
    /// <summary>
    /// The reply of the newer list actions: the same fields, so either name holds what BaseAdmin.succ() gives.
    /// </summary>
    public class AjaxModel : MelteLio.Common.Model.AjaxModel
    {
    }

    /// <summary>
    /// A node of a lazily loaded tree ("closed" nodes have children to load).
    /// </summary>
    public class classItemV2
    {
        public int id { get; set; }
        public string text { get; set; }
        public string state { get; set; }
        public int count { get; set; }
    }
}
