/*
 * ASMX service offering a fixed greeting plus three ways to read every user row, either as
 * entities from T_User.FindAll or as a DataTable from raw SQL. Each data method needs session
 * state and checks for a UserId entry first.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using MelteLio.Entities;
using XCode;
using XCode.DataAccessLayer;

namespace MelteLio.Web.WebService {
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class Test : System.Web.Services.WebService {

        [WebMethod]
        public string HelloWorld() {
            return "Hello World";
        }

        [WebMethod(EnableSession = true)]
        public List<T_User> GetUser() {
            // If the session has no UserId, the call ends with HTTP 401 before any query runs.
            if (Session["UserId"] == null) throw new HttpException(401, "Unauthorized");
            var list = T_User.FindAll();
            return list;
        }
        [WebMethod(EnableSession = true)]
        public DataTable GetUserByDataTable() {
            if (Session["UserId"] == null) throw new HttpException(401, "Unauthorized");
            // The connection is found by T_Exam's connection name, so T_User is read from the
            // database registered under that name.
            DAL dal = DAL.Create( T_Exam.Meta.ConnName);
            string sql = "Select * From T_User";
            //指定返回表名
            DataTable dt = dal.Select(sql, "User").Tables[0];
            return dt;
        }
        [WebMethod(EnableSession = true)]
        public object GetUserByObject() {
            if (Session["UserId"] == null) throw new HttpException(401, "Unauthorized");
            DAL dal = DAL.Create(T_Exam.Meta.ConnName);
            string sql = "Select * From T_User";
            //指定返回表名
            DataTable dt = dal.Select(sql, "User").Tables[0];
            // The same DataTable is returned, but typed as object.
            return dt;
        }
    }
}
