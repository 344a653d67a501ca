namespace minoTec.Document.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("minoTec.Document.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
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

        internal static string DocumentControl_ErrScaleInfo
        {
            get
            {
                return ResourceManager.GetString("DocumentControl_ErrScaleInfo", resourceCulture);
            }
        }

        internal static string DocumentPersister_ErrRead
        {
            get
            {
                return ResourceManager.GetString("DocumentPersister_ErrRead", resourceCulture);
            }
        }

        internal static string DocumentPersister_ErrSave
        {
            get
            {
                return ResourceManager.GetString("DocumentPersister_ErrSave", resourceCulture);
            }
        }

        internal static string IPDXPersister_ErrLoadXmlData
        {
            get
            {
                return ResourceManager.GetString("IPDXPersister_ErrLoadXmlData", resourceCulture);
            }
        }

        internal static string PackagingHelper_CannotFindPart
        {
            get
            {
                return ResourceManager.GetString("PackagingHelper_CannotFindPart", resourceCulture);
            }
        }

        internal static string PackagingHelper_NotImageContent
        {
            get
            {
                return ResourceManager.GetString("PackagingHelper_NotImageContent", resourceCulture);
            }
        }

        internal static string PackagingHelper_UnknownContentTypeForFile
        {
            get
            {
                return ResourceManager.GetString("PackagingHelper_UnknownContentTypeForFile", resourceCulture);
            }
        }

        internal static string WatermarkHelper_Copyright
        {
            get
            {
                return ResourceManager.GetString("WatermarkHelper_Copyright", resourceCulture);
            }
        }

        internal static string WatermarkHelper_DefaultWatermark
        {
            get
            {
                return ResourceManager.GetString("WatermarkHelper_DefaultWatermark", resourceCulture);
            }
        }
    }
}
