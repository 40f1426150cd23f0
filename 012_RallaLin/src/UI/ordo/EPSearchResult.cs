/*
 * Holds two arrays side by side, ARRECHEPRESCR results and ERREUR_SE_ARRECHEPRESCR errors, set by
 * the constructor and exposed as public fields.
 */
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RallaLin.database;
using RallaLin.query;
using LanroBex;
using LanroBex.ePrescription;

using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.CompilerServices;

namespace RallaLin.UI.ordo
{
    public class EPSearchResult
    {
        public ARRECHEPRESCR[] result;
        public ERREUR_SE_ARRECHEPRESCR[] erreurs;
        public EPSearchResult(ARRECHEPRESCR[] result, ERREUR_SE_ARRECHEPRESCR[] erreurs) 
        {
            this.result = result;
            this.erreurs = erreurs;
        }
    }
}
