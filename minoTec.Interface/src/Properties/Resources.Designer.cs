namespace minoTec.Interface.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("minoTec.Interface.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string CommonErrorMessage_EmptyInputFileName
        {
            get
            {
                return ResourceManager.GetString("CommonErrorMessage_EmptyInputFileName", resourceCulture);
            }
        }

        internal static string CommonErrorMessage_ErrorDirectory
        {
            get
            {
                return ResourceManager.GetString("CommonErrorMessage_ErrorDirectory", resourceCulture);
            }
        }

        internal static string CommonErrorMessage_FailedToLoadFile
        {
            get
            {
                return ResourceManager.GetString("CommonErrorMessage_FailedToLoadFile", resourceCulture);
            }
        }

        internal static string FileTypeDesc_BitmapFiles
        {
            get
            {
                return ResourceManager.GetString("FileTypeDesc_BitmapFiles", resourceCulture);
            }
        }

        internal static string FileTypeDesc_JPEG
        {
            get
            {
                return ResourceManager.GetString("FileTypeDesc_JPEG", resourceCulture);
            }
        }

        internal static string FileTypeDesc_PNG
        {
            get
            {
                return ResourceManager.GetString("FileTypeDesc_PNG", resourceCulture);
            }
        }

        internal static string PredefinedColorPalettes_AS2700
        {
            get
            {
                return ResourceManager.GetString("PredefinedColorPalettes_AS2700", resourceCulture);
            }
        }

        internal static string PredefinedColorPalettes_BasicColors
        {
            get
            {
                return ResourceManager.GetString("PredefinedColorPalettes_BasicColors", resourceCulture);
            }
        }

        internal static string PredefinedColorPalettes_BS381
        {
            get
            {
                return ResourceManager.GetString("PredefinedColorPalettes_BS381", resourceCulture);
            }
        }

        internal static string PredefinedColorPalettes_BS4800
        {
            get
            {
                return ResourceManager.GetString("PredefinedColorPalettes_BS4800", resourceCulture);
            }
        }

        internal static string PredefinedColorPalettes_FS595C
        {
            get
            {
                return ResourceManager.GetString("PredefinedColorPalettes_FS595C", resourceCulture);
            }
        }

        internal static string PredefinedColorPalettes_HtmlColors
        {
            get
            {
                return ResourceManager.GetString("PredefinedColorPalettes_HtmlColors", resourceCulture);
            }
        }

        internal static string PredefinedColorPalettes_MaterialDesign
        {
            get
            {
                return ResourceManager.GetString("PredefinedColorPalettes_MaterialDesign", resourceCulture);
            }
        }

        internal static string PredefinedColorPalettes_RALStandard
        {
            get
            {
                return ResourceManager.GetString("PredefinedColorPalettes_RALStandard", resourceCulture);
            }
        }

        internal static string SystemAllSpecialCharSymbols_CatAll
        {
            get
            {
                return ResourceManager.GetString("SystemAllSpecialCharSymbols_CatAll", resourceCulture);
            }
        }
    }
}
