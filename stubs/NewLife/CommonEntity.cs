// Stand-in for NewLife.CommonEntity (the administrator, role, menu and log entities of the NewLife library),
// written from this project's callers: Admin and MyRole derive from Administrator<...> and Role<...>,
// Administrator<Admin>.FindByName is called, GalbeTraEntityBase logs through ManageProvider.Provider.Current.
// They are XCode entities over the same stand-in.
using System;
using System.ComponentModel;
using System.Web;
using XCode;

namespace NewLife.CommonEntity
{
    /// <summary>An administrator that can write to the operation log.</summary>
    public interface IAdministrator
    {
        void WriteLog(Type type, String action, String remark);
    }

    /// <summary>Administrator: columns 1 to 3 (ID, Name, RoleID); the derived entity adds its own from 4 on.</summary>
    public class Administrator<TEntity> : Entity<TEntity>, IAdministrator where TEntity : Administrator<TEntity>, new()
    {
        Int32 _ID;
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "ID", "编号", null, "int", 10, 0, false)]
        public Int32 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }

        String _Name;
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "Name", "名称", null, "nvarchar(50)", 0, 0, false)]
        public String Name { get { return _Name; } set { if (OnPropertyChanging("Name", value)) { _Name = value; OnPropertyChanged("Name"); } } }

        Int32 _RoleID;
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "RoleID", "角色", null, "int", 10, 0, false)]
        public Int32 RoleID { get { return _RoleID; } set { if (OnPropertyChanging("RoleID", value)) { _RoleID = value; OnPropertyChanged("RoleID"); } } }

        /// <summary>The administrator with this name, or null.</summary>
        public static TEntity FindByName(String name) { return Find("Name", name); }

        /// <summary>Writes one operation-log row under this administrator.</summary>
        public void WriteLog(Type type, String action, String remark)
        {
            new Log { Category = type.Name, Action = action, UserID = ID, UserName = Name, Remark = remark, OccurTime = DateTime.Now }.Insert();
        }
    }

    /// <summary>Administrator closed over its role, menu, role-menu and log types.</summary>
    public class Administrator<TAdministrator, TRole, TMenu, TRoleMenu, TLog> : Administrator<TAdministrator>
        where TAdministrator : Administrator<TAdministrator, TRole, TMenu, TRoleMenu, TLog>, new()
        where TRole : Role<TRole, TMenu, TRoleMenu>, new()
        where TMenu : Menu
        where TRoleMenu : RoleMenu
        where TLog : Log
    {
    }

    /// <summary>Role.</summary>
    [BindTable("Role", Description = "角色", ConnName = "Common")]
    public class Role<TEntity, TMenu, TRoleMenu> : Entity<TEntity> where TEntity : Role<TEntity, TMenu, TRoleMenu>, new()
    {
        Int32 _ID;
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "ID", "编号", null, "int", 10, 0, false)]
        public Int32 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }
    }

    /// <summary>Menu.</summary>
    [BindTable("Menu", Description = "菜单", ConnName = "Common")]
    public class Menu : Entity<Menu>
    {
        Int32 _ID;
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "ID", "编号", null, "int", 10, 0, false)]
        public Int32 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }
    }

    /// <summary>Which role sees which menu.</summary>
    [BindTable("RoleMenu", Description = "角色和菜单", ConnName = "Common")]
    public class RoleMenu : Entity<RoleMenu>
    {
        Int32 _ID;
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "ID", "编号", null, "int", 10, 0, false)]
        public Int32 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }
    }

    /// <summary>Operation log.</summary>
    [BindTable("Log", Description = "日志", ConnName = "Common")]
    public class Log : Entity<Log>
    {
        Int32 _ID;
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "ID", "编号", null, "int", 10, 0, false)]
        public Int32 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }

        String _Category;
        [BindColumn(2, "Category", "类别", null, "nvarchar(50)", 0, 0, true)]
        public String Category { get { return _Category; } set { if (OnPropertyChanging("Category", value)) { _Category = value; OnPropertyChanged("Category"); } } }

        String _Action;
        [BindColumn(3, "Action", "操作", null, "nvarchar(50)", 0, 0, true)]
        public String Action { get { return _Action; } set { if (OnPropertyChanging("Action", value)) { _Action = value; OnPropertyChanged("Action"); } } }

        Int32 _UserID;
        [BindColumn(4, "UserID", "用户编号", null, "int", 10, 0, false)]
        public Int32 UserID { get { return _UserID; } set { if (OnPropertyChanging("UserID", value)) { _UserID = value; OnPropertyChanged("UserID"); } } }

        String _UserName;
        [BindColumn(5, "UserName", "用户名", null, "nvarchar(50)", 0, 0, true)]
        public String UserName { get { return _UserName; } set { if (OnPropertyChanging("UserName", value)) { _UserName = value; OnPropertyChanged("UserName"); } } }

        String _Remark;
        [BindColumn(6, "Remark", "备注", null, "nvarchar(500)", 0, 0, true)]
        public String Remark { get { return _Remark; } set { if (OnPropertyChanging("Remark", value)) { _Remark = value; OnPropertyChanged("Remark"); } } }

        DateTime _OccurTime;
        [BindColumn(7, "OccurTime", "时间", null, "datetime", 0, 0, false)]
        public DateTime OccurTime { get { return _OccurTime; } set { if (OnPropertyChanging("OccurTime", value)) { _OccurTime = value; OnPropertyChanged("OccurTime"); } } }
    }

    /// <summary>Where the program finds the signed-in administrator.</summary>
    public class ManageProvider
    {
        static readonly ManageProvider _provider = new ManageProvider();

        public static ManageProvider Provider { get { return _provider; } }

        /// <summary>The administrator signed in to this session through the provider, or null.</summary>
        public virtual Object Current
        {
            get
            {
                var context = HttpContext.Current;
                return context != null && context.Session != null ? context.Session[typeof(IAdministrator).FullName] : null;
            }
        }
    }

    /// <summary>The provider for an administrator entity type.</summary>
    public class CommonManageProvider<TAdministrator> : ManageProvider where TAdministrator : Administrator<TAdministrator>, new()
    {
    }
}
