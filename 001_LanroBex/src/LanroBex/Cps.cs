/*
 * Holds one card entry: a Lecteur string, a Nom string and an unsigned SlotId. ToString joins
 * Lecteur and Nom with " / ", so "A" and "B" display as "A / B".
 */
namespace LanroBex
{
    public class Cps
    {
        public Cps()
        {
            this.Lecteur = "";
            this.Nom = "";
        }
        public Cps(string lec, string name, int slotId)
        {
            this.Lecteur = lec;
            this.Nom = name;
            this.SlotId = (uint)slotId;
        }

        public string Lecteur { get; set; }
        public string Nom { get; set; }
        public uint SlotId { get; set; }

        public override string ToString()
        {
            return this.Lecteur + " / " + this.Nom;
        }
    }
}
