// 强类型资源类：图片都是空白占位（1x1 PNG；米字格、九宫格、格一、格二是 512x512 白底，照画面画它们的大小），见 Resources.resx
namespace briveria.Properties
{
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("briveria.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap btn_gray_down
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_gray_down", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap btn_gray_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_gray_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap btn_red_down
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_red_down", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap btn_red_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_red_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_add
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_add", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_bg
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_bg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_delete
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_delete", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_fg
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_fg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_font
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_font", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_local_res
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_local_res", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_lock
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_lock", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_new
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_new", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_open
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_open", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_print
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_print", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_prop
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_prop", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_remove
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_remove", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_save
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_save", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_text
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_text", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_close_down
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_close_down", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_close_mouse
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_close_mouse", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_close_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_close_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_close_white
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_close_white", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_login_bg
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_login_bg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_max_down
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_max_down", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_max_mouse
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_max_mouse", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_max_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_max_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_max_white
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_max_white", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_min_down
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_min_down", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_min_mouse
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_min_mouse", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_min_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_min_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_min_white
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_min_white", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_restore_down
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_restore_down", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_restore_mouse
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_restore_mouse", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_restore_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_restore_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap form_restore_white
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("form_restore_white", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap go_home2
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("go_home2", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap image_add
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("image_add", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap link_green
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("link_green", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap logo
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("logo", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap logout
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("logout", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap move_down
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("move_down", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap move_up
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("move_up", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap mw_module_title
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("mw_module_title", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap ok
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ok", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pass_bg_down
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pass_bg_down", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pass_bg_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pass_bg_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pencil
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pencil", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap rotate_left
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rotate_left", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap rotate_right
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rotate_right", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap space_mi
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("space_mi", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap space_mi_white
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("space_mi_white", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap space_nine
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("space_nine", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap space_nine_white
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("space_nine_white", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap space_zuan1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("space_zuan1", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap space_zuan2
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("space_zuan2", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap studented
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("studented", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap top_gray_bg1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("top_gray_bg1", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap top_gray_title
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("top_gray_title", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap user
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("user", resourceCulture))); }
        }
    }
}
