/*
 * Carries values from several columns side by side in one object: doctor and patient names and
 * codes, nom_fichier, date_creation and libelle. It has no GynTable attribute, does not implement
 * IGynData, and declares only constructors taking a Connexion, a DbDataReader or both.
 */
using System;
using System.Collections.Generic;

namespace RallaLin.database
{
    public class COU_COURRIER_EXPORT : GynData
    {
        public int code_medecin { get; set; }
        public string nom_medecin { get; set; }
        public string prenom_medecin { get; set; }
        public int code_patient { get; set; }
        public string nom_patient { get; set; }
        public string prenom_patient { get; set; }
        public string nom_fichier { get; set; }
        public DateTime date_creation { get; set; }
        public string libelle { get; set; }

        /// <summary>
        /// Each constructor only forwards to GynData. The two that take a fields dictionary pass it
        /// to the base together with the reader.
        /// </summary>
        public COU_COURRIER_EXPORT(Connexion pCnx) : base(pCnx)
        {
        }

        public COU_COURRIER_EXPORT(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }

        public COU_COURRIER_EXPORT(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }

        public COU_COURRIER_EXPORT(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }

        public COU_COURRIER_EXPORT(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
        {
        }

        public COU_COURRIER_EXPORT(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
