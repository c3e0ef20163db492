/*
 * Writes an operation log entry through the current administrator whenever an entity is saved or
 * deleted. Save checks the ID before the base save to tell an insert from an update, and Delete
 * records field values before removing the row.
 */
using System;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.CommonEntity;
using System.Text;

namespace NewLife.GalbeTra.Entities
{
    public class GalbeTraEntityBase<TEntity> : Entity<TEntity>
        where TEntity : GalbeTraEntityBase<TEntity>, new()
    {
        public override Int32 Save()
        {
            Int32 id = (Int32)this["ID"];
            // An ID of zero marks a record not yet inserted, so the entry is logged as an add
            // rather than an edit.
            Boolean isnew = id == 0;
            Int32 rs = base.Save();

            id = (Int32)this["ID"];
            StringBuilder sb = new StringBuilder();
            // Only the first five fields go into the remark; a thirteen-field entity logs just its
            // first five name=value pairs.
            for (int i = 0; i < 5 && i < Meta.FieldNames.Count; i++)
            {
                if (i > 0) sb.Append(",");
                sb.AppendFormat("{0}={1}", Meta.FieldNames[i], this[Meta.FieldNames[i]]);
            }
            if (isnew)
            {
                WriteLog("添加", sb.ToString());
            }
            else
            {
                WriteLog("修改", sb.ToString());
            }
            return rs;
        }

        public override Int32 Delete()
        {
            // Unlike Save, every field is listed, and this happens before base.Delete while the
            // values are still present.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Meta.FieldNames.Count; i++)
            {
                if (i > 0) sb.Append(",");
                sb.AppendFormat("{0}={1}", Meta.FieldNames[i], this[Meta.FieldNames[i]]);
            }
            WriteLog("删除", sb.ToString());

            return base.Delete();
        }

        public static void WriteLog(String action, String remark)
        {
            NewLife.CommonEntity.IAdministrator admin = ManageProvider.Provider.Current as IAdministrator;
            // Nothing is logged when there is no current user or it is not an IAdministrator.
            if (admin != null) admin.WriteLog(typeof(TEntity), action, remark);
        }
    }
}
