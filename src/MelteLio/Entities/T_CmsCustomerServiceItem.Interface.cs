using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 第三方客服账户接口
    /// </summary>
    public partial interface IT_CmsCustomerServiceItem
    {
        #region 属性

        #endregion

    }
}
