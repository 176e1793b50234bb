namespace Autorun.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Autorun.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        internal static string AdminErrorString
        {
            get
            {
                return ResourceManager.GetString("AdminErrorString", resourceCulture);
            }
        }

        internal static string AnotherInstanceString
        {
            get
            {
                return ResourceManager.GetString("AnotherInstanceString", resourceCulture);
            }
        }

        internal static string GuideButtonString
        {
            get
            {
                return ResourceManager.GetString("GuideButtonString", resourceCulture);
            }
        }

        internal static string GuideTooltipString
        {
            get
            {
                return ResourceManager.GetString("GuideTooltipString", resourceCulture);
            }
        }

        internal static string HyperlinkString
        {
            get
            {
                return ResourceManager.GetString("HyperlinkString", resourceCulture);
            }
        }

        internal static string HyperlinkTooltipString
        {
            get
            {
                return ResourceManager.GetString("HyperlinkTooltipString", resourceCulture);
            }
        }

        internal static string InstallButtonString
        {
            get
            {
                return ResourceManager.GetString("InstallButtonString", resourceCulture);
            }
        }

        internal static string InstallTooltipString
        {
            get
            {
                return ResourceManager.GetString("InstallTooltipString", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap IntelLogo
        {
            get
            {
                object obj = ResourceManager.GetObject("IntelLogo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ReleaseButtonString
        {
            get
            {
                return ResourceManager.GetString("ReleaseButtonString", resourceCulture);
            }
        }

        internal static string ReleaseTooltipString
        {
            get
            {
                return ResourceManager.GetString("ReleaseTooltipString", resourceCulture);
            }
        }

        internal static string TitleString
        {
            get
            {
                return ResourceManager.GetString("TitleString", resourceCulture);
            }
        }

        internal static string TopLabelString
        {
            get
            {
                return ResourceManager.GetString("TopLabelString", resourceCulture);
            }
        }

        internal static string VersionNumString
        {
            get
            {
                return ResourceManager.GetString("VersionNumString", resourceCulture);
            }
        }
    }
}
