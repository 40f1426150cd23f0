/*
 * Checks entity classes against the fixture database. It covers a patient's derived age, phone,
 * email and INS properties and their XML round trip. It checks that a doctor can be deleted only
 * when no prescription references him, with his own style rows going along with him. It also
 * covers copying one doctor's prescription templates, their lines and his line templates to
 * another doctor, and a communication channel whose settings live in an XML byte column. Each test
 * saves through saveToDB and reads back through a new object or a direct query.
 */
using System;
using System.Linq;
using LanroBex.INS;
using RallaLin.database;
using RallaLin.query;
using Xunit;

namespace RallaLin.Tests
{
    /// <summary>
    /// One database is shared by all the tests of the class.
    /// </summary>
    public class EntityTests : IClassFixture<FirebirdDb>
    {
        private readonly Connexion cnx;
        public EntityTests(FirebirdDb db) { cnx = db.Cnx; }

        [Fact]
        public void Patient_AgePhonesAndINS()
        {
            // The four phone slots hold a landline, a mobile number, an email and an empty value;
            // the assertions below show which slot each derived property returns.
            var pat = new GLB_PATIENT(cnx) { nom = "Martin", prenom = "Anne", date_naissance = DateTime.Today.AddYears(-30), telephone1 = "04 78 00 00 00", telephone2 = "06 12 34 56 78", telephone3 = "anne@exemple.fr", telephone4 = "", ins_value = "2800175123456", ins_cle = "42", ins_oid = "1.2.250.1.213.1.4.8" };
            pat.saveToDB();
            var loaded = new GLB_PATIENT(cnx, pat.code_patient);
            loaded.loadFromDB();

            // The third argument allows a difference at one decimal place.
            Assert.Equal(30f, loaded.Age, 1);
            Assert.Equal("30 ans", loaded.ageEnTexte);
            // About 400 days of age is shown in months, as 13.
            Assert.Equal("13 mois", new GLB_PATIENT { date_naissance = DateTime.Now.AddDays(-400) }.ageEnTexte);
            Assert.Equal("06 12 34 56 78", loaded.mobile);
            Assert.Equal("04 78 00 00 00", loaded.telephone);
            Assert.Equal("anne@exemple.fr", loaded.email);
            Assert.True(loaded.ContainINS);
            // The matricule is the INS value followed by its key: 13 digits plus 2 give 15.
            Assert.Equal("280017512345642", loaded.MatriculeINS);
            Assert.Equal(INS_Nature.INS_NIR, loaded.ins_nature);
            Assert.Equal("F", loaded.INS_Sexe); // no sex stored reads as 2

            var copy = new GLB_PATIENT();
            // A patient rebuilt from ToXML keeps the INS fields.
            Assert.True(copy.loadFromXML(System.Xml.Linq.XElement.Parse(loaded.ToXML())));
            Assert.Equal("280017512345642", copy.MatriculeINS);
        }

        [Fact]
        public void Medecin_DeletedOnlyOnceNothingNamesHim_WithHisOwnSettings()
        {
            var med = new GLB_MEDECIN(cnx) { nom = "Durand", prenom = "Paul", code_groupe = 1 };
            med.saveToDB();
            var ordo = new ORD_ORDONNANCE(cnx) { code_patient = 7, code_medecin = med.code_medecin, date_creation = DateTime.Today };
            ordo.saveToDB();
            Assert.False(med.allowToDeleteFromDB(null)); // a prescription still names him

            ordo.deleteFromDB();
            // A style row of his own does not block the deletion and is deleted along with him, as
            // the last query shows.
            new OPT_STYLE(cnx) { code_medecin = med.code_medecin, libelle = "titre" }.saveToDB();
            Assert.True(med.allowToDeleteFromDB(null));
            Assert.True(med.deleteFromDB(null));
            Assert.Equal(0, cnx.LookUpNumeric(null, "select count(*) from GLB_MEDECIN where code_medecin = " + med.code_medecin));
            Assert.Equal(0, cnx.LookUpNumeric(null, "select count(*) from OPT_STYLE where code_medecin = " + med.code_medecin));
        }

        [Fact]
        public void Medecin_CopiedToAnother_WithHisTemplatesAndTheirLines_InPlaceOfHisOwn()
        {
            // The doctor codes are plain numbers in these rows; no doctor rows are created for
            // them.
            var ordo = new ORD_ORDO_TYPE(cnx) { code_medecin = 301, libelle = "Grossesse" };
            ordo.saveToDB();
            new ORD_TYPE_DETAIL(cnx) { code_ordo_type = ordo.code_ordo_type, reference = "fer", no_ordre = 1 }.saveToDB();
            new ORD_LIGNE_TYPE(cnx) { code_medecin = 301, libelle = "Fer" }.saveToDB();
            // The target doctor's own template, which the copy is expected to replace.
            new ORD_ORDO_TYPE(cnx) { code_medecin = 302, libelle = "Ancien" }.saveToDB();

            Assert.True(Medecin.CopyMedecinPropertiesTo(cnx, 301, 302));
            Assert.Equal("Grossesse", cnx.LookUpString("select libelle from ORD_ORDO_TYPE where code_medecin = 302", null));
            Assert.Equal("fer", cnx.LookUpString("select d.reference from ORD_TYPE_DETAIL d join ORD_ORDO_TYPE o on o.code_ordo_type = d.code_ordo_type where o.code_medecin = 302", null));
            Assert.Equal("Fer", cnx.LookUpString("select libelle from ORD_LIGNE_TYPE where code_medecin = 302", null));
            // The source template still has its single line, so the copy made new detail rows
            // instead of moving the existing ones.
            Assert.Equal(1, cnx.LookUpNumeric(null, "select count(*) from ORD_TYPE_DETAIL where code_ordo_type = " + ordo.code_ordo_type));
        }

        [Fact]
        public void ComCanal_SettingsKeptInItsXmlColumn()
        {
            var canal = new PAR_COMCANAL(cnx) { code_medecin = 5, libelle = "Messagerie", canal_type = ComCanalType_Enum.EMail, isactif = -1,
                data = GynDataUtil.StringToBytes("<canal><data><adresse>hélène@exemple.fr</adresse><smtp>smtp.exemple.fr</smtp><smtpport>587</smtpport></data></canal>") };
            // These two properties are set outside the initializer and must come back after the
            // save and reload.
            canal.MSSLastMessageId = 42;
            canal.Signature = "Dr Hélène\r\nCabinet";
            canal.saveToDB();

            PAR_COMCANAL back = Interop.Canaux(cnx, 5, new[] { ComCanalType_Enum.EMail }).Single();
            Assert.Equal("hélène@exemple.fr", back.email_adresse);
            Assert.Equal("smtp.exemple.fr", back.email_smtp);
            Assert.Equal(587, back.email_smtpport);
            // The POP port is absent from the XML and reads back as 110.
            Assert.Equal(110, back.email_popport);
            Assert.Equal(42u, back.MSSLastMessageId);
            Assert.Equal("Dr Hélène\r\nCabinet", back.Signature);
            // Channels are filtered by type, so asking for SMS returns none for this doctor.
            Assert.Empty(Interop.Canaux(cnx, 5, new[] { ComCanalType_Enum.SMS }));
        }
    }
}
