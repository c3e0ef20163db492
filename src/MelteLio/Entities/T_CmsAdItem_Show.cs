namespace MelteLio.Entities {
	/// <summary>
	///   广告内容类别表
	/// </summary>  
	public class T_CmsAdItem_Show {
		/// <summary>
		/// A null model leaves F_Id at 0, F_Guid at Guid.Empty and F_Name at null. Only these three
		/// fields are copied from the source item.
		/// </summary>
		public T_CmsAdItem_Show(T_CmsAdItem model) {
            if(model != null) {
				this.F_Id =  model.F_Id;
				this.F_Guid= model.F_Guid;
				this.F_Name= model.F_Name;
            }
		}

	    /// <summary>
	    /// 主键Id
		///</summary>
		public int F_Id { get; set; }
		
		/// <summary>
	    /// 主键Guid
		///</summary>
		public System.Guid F_Guid { get; set; }

		/// <summary>
	    /// 广告名称
		///</summary>
		public string F_Name { get; set; }
	}
}
