namespace MelteLio.Entities
{
    /// <summary>表单库存行 (FrmStoreBLLViewModel.ListFormStoreViewModel)</summary>
    public class FormStoreViewModel
    {
    }
}
