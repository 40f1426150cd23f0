#pragma warning disable 1591

namespace AlvaRen.Properties {
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée permettant, entre autres, de rechercher des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlvaRen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap agenda_16 {
            get {
                object obj = ResourceManager.GetObject("agenda_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap apicryptLogo_16 {
            get {
                object obj = ResourceManager.GetObject("apicryptLogo_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap attach_16 {
            get {
                object obj = ResourceManager.GetObject("attach_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap bill {
            get {
                object obj = ResourceManager.GetObject("bill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap courrier_16 {
            get {
                object obj = ResourceManager.GetObject("courrier_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap cps_32 {
            get {
                object obj = ResourceManager.GetObject("cps_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap envelope_solid_20w {
            get {
                object obj = ResourceManager.GetObject("envelope_solid_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap error_16 {
            get {
                object obj = ResourceManager.GetObject("error_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap file_import_solid_20 {
            get {
                object obj = ResourceManager.GetObject("file_import_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap filter_16b {
            get {
                object obj = ResourceManager.GetObject("filter_16b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap floppy_disk_regular_20 {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_regular_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap folder_red_16 {
            get {
                object obj = ResourceManager.GetObject("folder_red_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap folder_yellow16 {
            get {
                object obj = ResourceManager.GetObject("folder_yellow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap fr_32 {
            get {
                object obj = ResourceManager.GetObject("fr_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap go {
            get {
                object obj = ResourceManager.GetObject("go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap go_32 {
            get {
                object obj = ResourceManager.GetObject("go_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap ico_excel_16 {
            get {
                object obj = ResourceManager.GetObject("ico_excel_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap icon_gear_25 {
            get {
                object obj = ResourceManager.GetObject("icon_gear_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap image_16 {
            get {
                object obj = ResourceManager.GetObject("image_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap inbox_solid_20w {
            get {
                object obj = ResourceManager.GetObject("inbox_solid_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap livret_22 {
            get {
                object obj = ResourceManager.GetObject("livret_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap magnifying_glass_solid_20 {
            get {
                object obj = ResourceManager.GetObject("magnifying_glass_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_doctor_16 {
            get {
                object obj = ResourceManager.GetObject("mail_doctor_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_inbox_32 {
            get {
                object obj = ResourceManager.GetObject("mail_inbox_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_outbox_32 {
            get {
                object obj = ResourceManager.GetObject("mail_outbox_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_read_16 {
            get {
                object obj = ResourceManager.GetObject("mail_read_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_read_32 {
            get {
                object obj = ResourceManager.GetObject("mail_read_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_reply_32 {
            get {
                object obj = ResourceManager.GetObject("mail_reply_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_restore_24 {
            get {
                object obj = ResourceManager.GetObject("mail_restore_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_sending3_32 {
            get {
                object obj = ResourceManager.GetObject("mail_sending3_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_trash_32 {
            get {
                object obj = ResourceManager.GetObject("mail_trash_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mail_user_16 {
            get {
                object obj = ResourceManager.GetObject("mail_user_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mailinbox_16 {
            get {
                object obj = ResourceManager.GetObject("mailinbox_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mailinbox_32 {
            get {
                object obj = ResourceManager.GetObject("mailinbox_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mailoutbox_16 {
            get {
                object obj = ResourceManager.GetObject("mailoutbox_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mailoutbox_32 {
            get {
                object obj = ResourceManager.GetObject("mailoutbox_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mailsend_16 {
            get {
                object obj = ResourceManager.GetObject("mailsend_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mailsend_32 {
            get {
                object obj = ResourceManager.GetObject("mailsend_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap male_female_22 {
            get {
                object obj = ResourceManager.GetObject("male_female_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap medecin_16 {
            get {
                object obj = ResourceManager.GetObject("medecin_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap medimail_16 {
            get {
                object obj = ResourceManager.GetObject("medimail_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap msginterne_16 {
            get {
                object obj = ResourceManager.GetObject("msginterne_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap mssmall_16 {
            get {
                object obj = ResourceManager.GetObject("mssmall_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap nothing {
            get {
                object obj = ResourceManager.GetObject("nothing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap paper_plane_solid_20 {
            get {
                object obj = ResourceManager.GetObject("paper_plane_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap paper_plane_solid_20w {
            get {
                object obj = ResourceManager.GetObject("paper_plane_solid_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap paperclip_solid_20 {
            get {
                object obj = ResourceManager.GetObject("paperclip_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap patient_female_22 {
            get {
                object obj = ResourceManager.GetObject("patient_female_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap patient_male_22 {
            get {
                object obj = ResourceManager.GetObject("patient_male_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap patient_signaletique_16 {
            get {
                object obj = ResourceManager.GetObject("patient_signaletique_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap pdf_16 {
            get {
                object obj = ResourceManager.GetObject("pdf_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap plane_paper_26b {
            get {
                object obj = ResourceManager.GetObject("plane_paper_26b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap plus_26w {
            get {
                object obj = ResourceManager.GetObject("plus_26w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap plus_solid_20 {
            get {
                object obj = ResourceManager.GetObject("plus_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap popupblack {
            get {
                object obj = ResourceManager.GetObject("popupblack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap popupwhite {
            get {
                object obj = ResourceManager.GetObject("popupwhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap print_solid_20 {
            get {
                object obj = ResourceManager.GetObject("print_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap printer_16 {
            get {
                object obj = ResourceManager.GetObject("printer_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap processing2 {
            get {
                object obj = ResourceManager.GetObject("processing2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap reply_solid_20 {
            get {
                object obj = ResourceManager.GetObject("reply_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap rotate_solid_20 {
            get {
                object obj = ResourceManager.GetObject("rotate_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap save_16 {
            get {
                object obj = ResourceManager.GetObject("save_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap search_16 {
            get {
                object obj = ResourceManager.GetObject("search_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap separator {
            get {
                object obj = ResourceManager.GetObject("separator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap settings_16 {
            get {
                object obj = ResourceManager.GetObject("settings_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap sliders_solid_20 {
            get {
                object obj = ResourceManager.GetObject("sliders_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap stethoscope_solid_20w {
            get {
                object obj = ResourceManager.GetObject("stethoscope_solid_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap trash_16 {
            get {
                object obj = ResourceManager.GetObject("trash_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap trash_22 {
            get {
                object obj = ResourceManager.GetObject("trash_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap trash_24 {
            get {
                object obj = ResourceManager.GetObject("trash_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap trash_32 {
            get {
                object obj = ResourceManager.GetObject("trash_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap trash_can_arrow_up_solid_20 {
            get {
                object obj = ResourceManager.GetObject("trash_can_arrow_up_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap trash_can_regular_20w {
            get {
                object obj = ResourceManager.GetObject("trash_can_regular_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap trash_can_solid_20 {
            get {
                object obj = ResourceManager.GetObject("trash_can_solid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap trash_can_solid_20w {
            get {
                object obj = ResourceManager.GetObject("trash_can_solid_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap trash_solid_20w {
            get {
                object obj = ResourceManager.GetObject("trash_solid_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap truck_fast_solid_20w {
            get {
                object obj = ResourceManager.GetObject("truck_fast_solid_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap user_16 {
            get {
                object obj = ResourceManager.GetObject("user_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap user_doctor_solid_20w {
            get {
                object obj = ResourceManager.GetObject("user_doctor_solid_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap user_solid_20w {
            get {
                object obj = ResourceManager.GetObject("user_solid_20w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap wait {
            get {
                object obj = ResourceManager.GetObject("wait", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap warning_32 {
            get {
                object obj = ResourceManager.GetObject("warning_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap word_16 {
            get {
                object obj = ResourceManager.GetObject("word_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
