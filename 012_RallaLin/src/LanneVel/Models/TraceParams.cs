/*
 * Holds the parameters for a trace: a user id, a numAM value, a begin and end date, a root
 * Connexion and a PAR_COMCANAL channel.
 */
using System;
using RallaLin.database;
using RallaLin.query;

namespace LanneVel.Models
{
    internal class TraceParams
    {
        public int userId { get; set; }
        public string numAM { get; set; }
        public DateTime dateBegin { get; set; }
        public DateTime dateEnd { get; set; }
        public Connexion rootCnx { get; set; }
        public PAR_COMCANAL canal { get; set; }

        /// <summary>
        /// Only the connection and user id are set here; the other properties keep their defaults
        /// until assigned.
        /// </summary>
        public TraceParams(Connexion rootCnx, int userId) 
        {
            this.rootCnx = rootCnx;
            this.userId = userId;
        }
    }
}
