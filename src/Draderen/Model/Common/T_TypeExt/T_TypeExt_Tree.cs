/*
 * A plain data holder for one tree node: an id, a display name, the id of its parent node, a small
 * picture path and a root flag. Each value sits in a private field behind a get/set property with
 * no checks.
 */
namespace Draderen.Model.Common.T_TypeExt
{
    public class T_TypeExt_Tree
    {
        private int _id;
        public int Id
        {
            get { return _id; } set { _id = value; }
        }
        private string _name;
        public string Name
        {
            get { return _name; } set { _name = value; }
        }
        /// <summary>
        /// The parent is linked by id only and no parent object is held, so building a tree means
        /// matching FatherId against other nodes' Id.
        /// </summary>
        private int _fatherId;
        public int FatherId
        {
            get { return _fatherId; } set { _fatherId = value; }
        }
       
        private string _smallPic;
        public string SmallPic
        {
            get { return _smallPic; } set { _smallPic = value; }
        }
       
        private bool _isSystemPoint;
        /// <summary>
        /// 根节点是否是系统节点
        /// </summary>
        public bool IsSystemPoint
        {
            get { return _isSystemPoint; } set { _isSystemPoint = value; }
        }
    }
}
