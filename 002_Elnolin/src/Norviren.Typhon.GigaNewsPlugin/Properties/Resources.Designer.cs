namespace Norviren.Typhon.GigaNewsPlugin.Properties
{
    /// <summary>
    ///   En sterkt typet ressursklasse for oppslag i lokaliserte strenger osv.
    /// </summary>
    // Denne klassen ble generert automatisk av klassen StronglyTypedResourceBuilder
    // via et verktøy som MSBuild. For å legge til eller fjerne et medlem må du redigere .ResX-filen
    // og deretter kjøre MSBuild på nytt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   Returnerer hurtiglagret ResourceManager-forekomst som brukes av denne klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Norviren.Typhon.GigaNewsPlugin.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   La den gjeldende Thread.CurrentUICulture-egenskapen overstyre ressurslookup ved å bruke
        ///   denne sterkt typede ressursklassen.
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

        /// <summary>
        ///   Slår opp en lokalisert streng som ligner på Error 400 (Bad Request)!!1.
        /// </summary>
        internal static string AccoountIncorrect
        {
            get
            {
                return ResourceManager.GetString("AccoountIncorrect", resourceCulture);
            }
        }

        /// <summary>
        ///   Slår opp en lokalisert streng som ligner på Debes fylles.
        /// </summary>
        internal static string AccountDataEmpty
        {
            get
            {
                return ResourceManager.GetString("AccountDataEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Slår opp en lokalisert streng som ligner på Plugin for tjenesten.
        /// </summary>
        internal static string Description
        {
            get
            {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Slår opp en lokalisert streng som ligner på Laster autentiseringsdata.
        /// </summary>
        internal static string Diagnostic_Description
        {
            get
            {
                return ResourceManager.GetString("Diagnostic_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Slår opp en lokalisert streng som ligner på Validere tilkobling.
        /// </summary>
        internal static string Diagnostic_StepName
        {
            get
            {
                return ResourceManager.GetString("Diagnostic_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Slår opp et lokalisert bilde som ligner på logo_32x32.
        /// </summary>
        internal static System.Drawing.Bitmap logo_32x32
        {
            get
            {
                object obj = ResourceManager.GetObject("logo_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Slår opp en lokalisert streng som ligner på Giga Naujienos.
        /// </summary>
        internal static string PluginName
        {
            get
            {
                return ResourceManager.GetString("PluginName", resourceCulture);
            }
        }

        /// <summary>
        ///   Slår opp et lokalisert bilde som ligner på top_logo.
        /// </summary>
        internal static System.Drawing.Bitmap top_logo
        {
            get
            {
                object obj = ResourceManager.GetObject("top_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Slår opp en lokalisert streng som ligner på Uventet feil er oppstått!.
        /// </summary>
        internal static string UnknownError
        {
            get
            {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }
    }
}
