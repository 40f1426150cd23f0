namespace RallaLin.database
{
    /// <summary>
    /// Per-doctor view of which mail channels are available, not mapped to a table.
    /// </summary>
    public class UserCanauxCapabilities
    {
        /// <summary>
        /// Code médecin correspondant à l'objet de ce type
        /// </summary>
        public int code_medecin { set; get; }

        /// <summary>
        /// Indique si le canal apicrypt est disponible pour l'utilisateur courant
        /// </summary>
        public bool HasApicrypt { set; get; }

        /// <summary>
        /// Indique si le canal MSSante est disponible pour l'utilisateur courant
        /// </summary>
        public bool HasMSSante { set; get; }

        /// <summary>
        /// Indique si le canal MS Compatible normal est disponible 
        /// </summary>
        public bool HasNormalMail { set; get; }

        /// <summary>
        /// Indique si le canal MediMail est disponible 
        /// </summary>
        public bool HasMediMail { set; get; }


        /// <summary>
        /// Holds the doctor record matching code_medecin; nothing here keeps the two in step when
        /// one changes.
        /// </summary>
        public GLB_MEDECIN Medecin { set; get; }


    }
}
