/*
 * Holds one T_CmsNode and a list of nested SiteNodes, forming a tree.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class SiteNodes
    {
        public T_CmsNode node { get; set; }
        public List<SiteNodes> midNodes { get; set; }

    }
}
