using System.Data.Common;
using System.Xml.Linq;

namespace RallaLin.database
{
    /// <summary>Interface minimale pour les données en ligne de jallaTro.</summary>
    public interface IGynData
    {
        /// <summary>Charge les données de l'objet depuis la base de données.</summary>
        /// <param name="transac">La transaction.</param>
        /// <param name="loadedId">Id a charger.</param>
        /// <returns>Indique si le chargement de l'objet a réussi.</returns>
        bool loadFromDB(DbTransaction transac, int loadedId);
        /// <summary>Charge les données de l'objet depuis la base de données.</summary>
        /// <param name="transac">La transaction.</param>
        /// <returns>Indique si le chargement de l'objet a réussi.</returns>
        bool loadFromDB(DbTransaction transac);
        /// <summary>Charge les données depuis un DBReader</summary>
        /// <param name="reader">Le DBReader les stockants.</param>
        /// <returns>Indique si le chargement de l'élément a réussi.</returns>
        bool loadFromReader(DbDataReader reader);
        /// <summary>Charge les données depuis un DBReader en utilisant les index de colonnes pré-chargés.</summary>
        /// <param name="reader">Le DBReader les stockants.</param>
        /// <param name="fields">Les index de colonnes.</param>
        /// <returns>Indique si le chargement de l'élément a réussi.</returns>
        bool loadFromReader(DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields);
        /// <summary>Autorisation de suppression.</summary>
        /// <param name="transac">La transaction.</param>
        /// <returns>Indique si la suppression est autorisée.</returns>
        bool allowToDeleteFromDB(DbTransaction transac);
        /// <summary>Supprime les données de l'objet dans la base de données.</summary>
        /// <param name="transac">La transaction.</param>
        /// <returns>Indique si la suppression de l'objet a réussi.</returns>
        bool deleteFromDB(DbTransaction transac);
        /// <summary>Sauvegarde les données de l'objet dans la base de données.</summary>
        /// <param name="transac">La transaction.</param>
        /// <returns>Indique si la sauvegarde de l'objet a réussi.</returns>
        bool saveToDB(DbTransaction transac);
        /// <summary>Ecrase les données de l'objet dans la base de données.</summary>
        /// <param name="transac">La transaction.</param>
        /// <returns>Indique si la mise à jour de l'objet a réussi.</returns>
        bool updateToDB(DbTransaction transac);
        /// <summary>Insère un nouvel objet dans la base de données.</summary>
        /// <param name="transac">La transaction.</param>
        /// <returns>Indique si l'insertion de l'objet a réussi.</returns>
        bool insertIntoDB(DbTransaction transac);
        /// <summary>Charge une valeur depuis un élément XELEMENT</summary>
        /// <param name="item">L'élément.</param>
        /// <param name="ns">L'espace de noms XML.</param>
        /// <returns>Indique si le chargement est valide.</returns>
        bool loadFromXML(XElement item, XNamespace ns = default);
        /// <summary>Sortie seriailsée XML</summary>
        /// <param name="indenter">Indique si la sortie doit être indentée.</param>
        /// <returns>La chaîne XML.</returns>
        string ToXML(bool indenter = false);
    }
}
