/*
 * A plain data object holding a function's id, name, logo and url, each with a get/set property;
 * ToT_Function_Tree fills one from a T_Function entity.
 */
namespace Draderen.Model.Power.T_FunctionExt
{
    public class T_Function_Tree
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string logo;

        public string Logo
        {
            get { return logo; }
            set { logo = value; }
        }
        private string url;

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
    }
}
