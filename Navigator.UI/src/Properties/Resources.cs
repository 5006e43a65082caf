namespace Navigator.UI.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("Navigator.UI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap Auto
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Auto", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap button_bg
        {
            get
            {
                object obj2 = ResourceManager.GetObject("button_bg", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap button_bg1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("button_bg1", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap button_big
        {
            get
            {
                object obj2 = ResourceManager.GetObject("button_big", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap button_big_1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("button_big_1", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap button_big_new
        {
            get
            {
                object obj2 = ResourceManager.GetObject("button_big_new", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap download
        {
            get
            {
                object obj2 = ResourceManager.GetObject("download", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap download_stop
        {
            get
            {
                object obj2 = ResourceManager.GetObject("download_stop", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap legent_bg
        {
            get
            {
                object obj2 = ResourceManager.GetObject("legent_bg", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap loading
        {
            get
            {
                object obj2 = ResourceManager.GetObject("loading", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Manual
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Manual", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap outer_bg
        {
            get
            {
                object obj2 = ResourceManager.GetObject("outer_bg", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Rec_Sel
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Rec_Sel", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap upload
        {
            get
            {
                object obj2 = ResourceManager.GetObject("upload", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap upload_stopt
        {
            get
            {
                object obj2 = ResourceManager.GetObject("upload_stopt", resourceCulture);
                return (Bitmap) obj2;
            }
        }
    }
}
