// The few functions the ControlPanel pages and the HTML their actions build call (Views/Shared/_List.cshtml, _Edit.cshtml).
var Item = {};
function Item_Post(url, done, method) {
    var x = new XMLHttpRequest();
    x.open(method || "POST", url);
    x.onload = function () { if (x.status == 200) done(x.responseText); else alert(x.status + " " + url); };
    x.send();
}
// data: the list action; del: the delete action; prefix: the controller name, which some lists put before _OrderBy/_DelItem/_changePageSize;
// method: GET for a list action that takes only GET.
function Item_Init(data, del, prefix, method) {
    Item.data = data; Item.del = del; Item.method = method;
    window[prefix + "_OrderBy"] = Item_OrderBy; window[prefix + "_DelItem"] = Item_DelItem; window[prefix + "_changePageSize"] = Item_changePageSize;
    Item_Load(1);
}
function Item_Load(page) {
    var f = document.getElementById("Item_Form");
    f.elements.currentPage.value = page;
    Item_Post(Item.data + "?" + new URLSearchParams(new FormData(f)), function (t) {
        var d = document.getElementById("Item_List");
        d.innerHTML = JSON.parse(t)[0];
        var p = d.querySelector(".pagination");
        if (!p) return;
        var n = Math.ceil(p.getAttribute("totalcount") / p.getAttribute("numperpage")), s = "";
        for (var i = 1; i <= n; i++) s += i == page ? " " + i : " <a href='#' onclick='Item_Load(" + i + "); return false'>" + i + "</a>";
        p.innerHTML = s;
    }, Item.method);
}
function Item_OrderBy(col) {
    var o = document.getElementById("Item_Form").elements.strOrder;
    o.value = o.value == col ? col + " desc" : col;
    Item_Load(1);
}
function Item_changePageSize(n) {
    document.getElementById("Item_Form").elements.pageSize.value = n;
    Item_Load(1);
}
function Item_DelItem(id) {
    if (confirm("删除?")) Item_Post(Item.del + "?ids=" + id + ",", function (t) { alert(t); Item_Load(document.getElementById("Item_Form").elements.currentPage.value); });
}
function Item_CompanyInit(id) {
    if (confirm("企业初始化?")) Item_Post("/Company/Action_CompanyInit?ids=" + id, alert);
}
function Open_Url(id, title) {
    window.open("/HostelRoomBed/List?id=" + id, "_blank");
}
// posts an edit form to its save action and shows the answer (T_AnswerInfo: statusCode, message).
function Item_Save(f) {
    var x = new XMLHttpRequest();
    x.open("POST", f.action);
    x.onload = function () { var r = JSON.parse(x.responseText); alert(r.message || x.responseText); };
    x.send(new FormData(f));
    return false;
}
// runs a report (_Report.cshtml): shows its table and summary, or for an export opens the file.
function Item_Report(f, url, info, exp) {
    var q = new URLSearchParams(new FormData(f));
    if (info) q = "info=" + encodeURIComponent(Array.from(q.values()).join("|"));
    if (exp && !info) { window.open(url + "?" + q); return false; }
    var x = new XMLHttpRequest();
    x.open(info ? "GET" : "POST", url + "?" + q);
    x.onload = function () {
        var r = JSON.parse(x.responseText);
        if (r[0] != "true") alert(r[1]);
        else if (exp) window.open(r[1]);
        else document.getElementById("Item_List").innerHTML = r.slice(3).join("");
    };
    x.send();
    return false;
}
// refills the select "to" from a lookup action's [[value, text], ...] when a field named in "from" changes; url's {name} is that field's value.
function Item_Link(from, to, url) {
    var f = document.getElementsByName(to)[0].form;
    from.split(" ").forEach(function (n) {
        f.elements[n].addEventListener("change", function () {
            Item_Post(url.replace(/\{(\w+)\}/g, function (m, k) { return encodeURIComponent(f.elements[k].value); }), function (t) {
                var s = f.elements[to];
                s.innerHTML = "";
                JSON.parse(t).forEach(function (o) { s.add(new Option(o[1], o[0])); });
            });
        });
    });
}
