// 强类型资源类：FormDevice 按钮的四张图片，都是空白占位（1x1 PNG），见 Resources.resx
namespace LorviTo.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("LorviTo.Properties.Resources", typeof(Resources).Assembly);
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
    }
}
