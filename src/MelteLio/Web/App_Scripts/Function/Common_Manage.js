// The functions the Manage list toolbars (BaseAdmin.GetActions) call; the rows' Item_DelItem/Item_OrderBy and the pager are Common.js's.
function Item_Checked() {
    return Array.from(document.getElementsByName("Item_ids")).filter(function (c) { return c.checked; }).map(function (c) { return c.value; }).join(",");
}
function Item_DelItems() {
    var ids = Item_Checked();
    if (ids && confirm("删除?")) Item_Post(Item.del + "?ids=" + ids, function (t) { alert(t); Item_Load(1); });
}
// actionName/actionArg come from the page's form "Item_Batch".
function Item_BatchAction() {
    var f = document.getElementById("Item_Batch");
    Item_Post(f.action + "?ids=" + Item_Checked() + "&" + new URLSearchParams(new FormData(f)), function (t) { alert(t); Item_Load(1); });
}
function Item_ExportExcel(all, url) {
    window.open((url || Item.data) + "?isData=false&isAll=" + all + "&" + new URLSearchParams(new FormData(document.getElementById("Item_Form"))));
}
