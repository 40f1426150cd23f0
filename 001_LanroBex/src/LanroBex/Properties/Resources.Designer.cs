namespace LanroBex.Properties {
    using System;
    
    
    /// <summary>
    ///  Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // de l'outil, à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///  Renvoie l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanroBex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  Remplace la propriété CurrentUICulture du thread actuel pour toutes les
        ///  recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ApCV_background {
            get {
                object obj = ResourceManager.GetObject("ApCV_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource localisée de type System.Byte[].
        /// </summary>
        internal static byte[] CarteVitale {
            get {
                object obj = ResourceManager.GetObject("CarteVitale", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CarteVitale_36 {
            get {
                object obj = ResourceManager.GetObject("CarteVitale_36", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cps_16 {
            get {
                object obj = ResourceManager.GetObject("cps_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cps_32 {
            get {
                object obj = ResourceManager.GetObject("cps_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap error_32 {
            get {
                object obj = ResourceManager.GetObject("error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap folder_red_32 {
            get {
                object obj = ResourceManager.GetObject("folder_red_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap goto20 {
            get {
                object obj = ResourceManager.GetObject("goto20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap label_qrcode_32 {
            get {
                object obj = ResourceManager.GetObject("label_qrcode_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_round_26b {
            get {
                object obj = ResourceManager.GetObject("left_round_26b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_round_26n {
            get {
                object obj = ResourceManager.GetObject("left_round_26n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LinkedMed_32 {
            get {
                object obj = ResourceManager.GetObject("LinkedMed_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap patient_new {
            get {
                object obj = ResourceManager.GetObject("patient_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ProSanteConnectLogin {
            get {
                object obj = ResourceManager.GetObject("ProSanteConnectLogin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap smartphone_apcv_32 {
            get {
                object obj = ResourceManager.GetObject("smartphone_apcv_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap smartphone_eCPS_64 {
            get {
                object obj = ResourceManager.GetObject("smartphone-eCPS_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap smartphone_wireless_32 {
            get {
                object obj = ResourceManager.GetObject("smartphone_wireless_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wait {
            get {
                object obj = ResourceManager.GetObject("wait", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Recherche une ressource bitmap localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap warning_32 {
            get {
                object obj = ResourceManager.GetObject("warning_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
