/*
 * Console example of the RallaLin data layer. It opens the connection described by an ini file,
 * logs a user in by name, first name and password, and bumps a per-user counter parameter. It then
 * prints a patient's prescriptions with their lines. The login needs the open connection, and the
 * parameter calls need the logged-in user's code. The exit code is 2 for too few arguments, 1 for
 * a failed connection or login, and 0 when every step runs.
 */
using System;
using System.Collections.Generic;
using RallaLin.database;
using RallaLin.query;

namespace RallaLin.Example
{
    /// <summary>
    /// Ouvre la base d'un gynelog.ini, connecte un utilisateur, lit et enregistre un paramètre à lui,
    /// puis liste les ordonnances d'un patient.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage : RallaLin.Example gynelog.ini nom prénom mot_de_passe code_patient");
                return 2;
            }
            Connexion cnx;
            GynClient client;
            try
            {
                // Exceptions, such as a missing ini, are caught and printed; a null return is
                // handled separately below, where client is still read for the database name.
                cnx = GynDataUtil.ConnexionFromIniFile(args[0], out client);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message); // un ini manquant
                return 1;
            }
            if (cnx == null)
            {
                Console.Error.WriteLine("Connexion impossible à la base " + client.DataBaseName);
                return 1;
            }
            GLB_MEDECIN user = Medecin.medecinLogin(cnx, args[1], args[2], args[3]);
            if (user == null)
            {
                Console.Error.WriteLine("Nom ou mot de passe refusé");
                return 1;
            }
            Console.WriteLine("Connecté : " + user + " (code " + user.code_medecin + ")");

            List<OPT_PARAM_MEDECIN> parametres = Param.Opt_Param_Medecins(cnx, user.code_medecin, "EXEMPLE_LANCEMENTS");
            // Read, add one, save: a stored value of 4 gives 5, which is saved under the same key
            // for this user and printed.
            int lancements = Param.GetParamMedecinValue(cnx, parametres, user.code_medecin, "EXEMPLE_LANCEMENTS") + 1;
            Param.SaveParam(cnx, parametres, "EXEMPLE_LANCEMENTS", lancements, null, user.code_medecin);
            Console.WriteLine("Lancements de l'exemple pour cet utilisateur : " + lancements);

            int codePatient = int.Parse(args[4]);
            List<ORD_ORDONNANCE> ordonnances = Ordonnance.OrdoForPatient(cnx, codePatient);
            Console.WriteLine(ordonnances.Count + " ordonnance(s) pour le patient " + codePatient);
            foreach (ORD_ORDONNANCE ordo in ordonnances)
            {
                Console.WriteLine("Ordonnance " + ordo.code_ordonnance + " du " + ordo.date_creation.ToString("dd/MM/yyyy"));
                foreach (ORD_LIGNE_ORDONNANCE ligne in Ordonnance.lignesForOrdo(cnx, ordo.code_ordonnance))
                {
                    Console.WriteLine("  " + ligne.no_ordre + ". " + ligne.libelle + " : " + ligne.posologie);
                }
            }
            cnx.Close();
            return 0;
        }
    }
}
