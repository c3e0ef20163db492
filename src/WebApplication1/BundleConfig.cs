/*
 * Registers the script and stylesheet bundles. There is a jQuery bundle and one combined script of
 * plugins and shared functions. Two CSS bundles are parsed as Less and then minified, in that
 * order. LessTransform turns the bundled Less text into CSS with dotless, rejecting an empty
 * result.
 */
using System.Web.Optimization;
using System;

namespace WebApplication1
{
    public class BundleConfig
    {
        // For more information on bundling, visit https://go.microsoft.com/fwlink/?LinkId=301862
        public static void RegisterBundles(BundleCollection bundles)
        {
            // Clearing the default ignore patterns keeps files such as jquery-2.1.4.min.js from
            // being skipped.
            bundles.IgnoreList.Clear();
            bundles.Add(new ScriptBundle("~/App_Scripts/Jquery.js").Include("~/App_Scripts/Jquery/jquery-2.1.4.min.js"));
            // Files are joined in the order they are included, so the locale and grid view files
            // load before onload.js and the shared functions.
            bundles.Add(new ScriptBundle("~/App_Scripts/Main.js")
                .Include("~/App_Scripts/Jquery/plugin/jquery.easyui/locale/easyui-lang-zh_CN.js")
                .Include("~/App_Scripts/Jquery/plugin/jquery.easyui/datagrid-scrollview.js")
                .Include("~/App_Scripts/Jquery/plugin/jquery.easyui/datagrid-detailview.js")
                .Include("~/App_Scripts/Jquery/plugin/jquery.easyui/onload.js")
                .Include("~/App_Scripts/Jquery/plugin/jquery.form/jquery.form.js")
                .Include("~/App_Scripts/Jquery/plugin/jquery.cookie/jquery.cookie.js")
                .Include("~/App_Scripts/Function/Common.js")
                .Include("~/App_Scripts/Function/Common_Manage.js")
                );


           

            // CssRewriteUrlTransform rewrites relative url() paths in each file so they resolve
            // from the bundle's own path.
            var manageCss = new Bundle("~/App_Themes/Main.css")
           .Include("~/App_Themes/Skin_Manage/Default/icon.css", new CssRewriteUrlTransform())
           .Include("~/App_Scripts/Jquery/plugin/jquery.easyui/themes/icon.css", new CssRewriteUrlTransform())
           .Include("~/App_Scripts/Jquery/plugin/jquery.easyui/themes/material/easyui.css", new CssRewriteUrlTransform()); //皮肤切换
            // Less runs first because plain CSS is valid Less. Minifying then works on the parsed
            // output.
            manageCss.Transforms.Add(new LessTransform());
            manageCss.Transforms.Add(new CssMinify());
            bundles.Add(manageCss);


            var manageDefaultCss = new Bundle("~/App_Themes/Default.css").Include("~/App_Themes/Skin_Manage/Default/Default.less", new CssRewriteUrlTransform());
            manageDefaultCss.Transforms.Add(new LessTransform());
            manageDefaultCss.Transforms.Add(new CssMinify());
            bundles.Add(manageDefaultCss);

        }


    }

    public class LessTransform : IBundleTransform
    {
        public void Process(BundleContext context, BundleResponse response)
        {
            // 解析less代码 生成新的css
            string newcss = dotless.Core.Less.Parse(response.Content);
            // An empty parse result is treated as a syntax error, so a bundle with no content also
            // throws here.
            if (string.IsNullOrEmpty(newcss))
            {
                throw new Exception("less文件中语法有错误！");
            }
            response.Content = newcss;

            response.ContentType = "text/css";
        }
    }
}
