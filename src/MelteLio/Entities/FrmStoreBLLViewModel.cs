/*
 * Bundles two settable lists, of KUCunGuiGeViewModel and FormStoreViewModel items, into one
 * object.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class FrmStoreBLLViewModel
    {
        public List<KUCunGuiGeViewModel> KuCunModel { get; set; }

        public List<FormStoreViewModel> ListFormStoreViewModel { get; set; }
        
    }
}
