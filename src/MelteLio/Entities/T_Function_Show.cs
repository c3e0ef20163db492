/*
 * Copies the id, guid, name, logo and image values of a T_Function into a flat object used for
 * page display.
 */
using System;

namespace MelteLio.Entities
{
    #region 内部类 助手类
    /// <summary>
    ///  Function 页面展示
    /// </summary>
    public class T_Function_Show
    {
        public T_Function_Show(T_Function model)
        {
            // A null model does not throw; every property keeps its default of 0, Guid.Empty or
            // null.
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
                F_Logo = model.F_Logo;
                F_Imgs = model.F_Imgs;
            }
        }
        public int F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public string F_Name { get; set; }
        public string F_Logo { get; set; }
        public string F_Imgs { get; set; }
    }
    #endregion
}
