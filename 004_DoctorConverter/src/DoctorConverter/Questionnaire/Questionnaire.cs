/*
 * Defines the XML records for questions and for the items that link to a question through
 * code_question, as read by XmlSerializer. Each class has a CreateFromXElement that writes the
 * element back to text and deserializes it, wrapping any failure in an Exception whose message is
 * prefixed with a class tag. CQuestion also carries a Modalites list that the serializer skips,
 * plus extra properties that its constructor initialises.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.IO;

namespace DoctorConverter.Questionnaire
{
    /// <summary>
    /// Every field is a string, so any element text is accepted and missing elements stay null. The
    /// root element must be QUE_MODALITE, or Deserialize throws.
    /// </summary>
    [XmlRoot(ElementName = "QUE_MODALITE")]
    public class CModalite
    {
        [XmlElement(ElementName = "code_modalite")]
        public string Code_modalite { get; set; }
        
        [XmlElement(ElementName = "code_question")] 
        public string Code_question { get; set; }     
        
        [XmlElement(ElementName = "libelle")]       
        public string Libelle { get; set; }
        
        [XmlElement(ElementName = "est_masquee")]       
        public string Est_masquee { get; set; }
        
        [XmlElement(ElementName = "ordre")]       
        public string Ordre { get; set; }

        [XmlElement(ElementName = "valeur")]
        public string Valeur { get; set; }

        [XmlElement(ElementName = "libelle_long")]
        public string Libelle_long { get; set; }
        
        [XmlElement(ElementName = "code_style")]
        public string Code_style { get; set; }
        
        [XmlElement(ElementName = "ref_ext")]
        public string Ref_ext { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances.
        /// </summary>
        public CModalite() { }

        /// <summary>
        /// Example: &lt;QUE_MODALITE&gt;&lt;libelle&gt;Oui&lt;/libelle&gt;&lt;/QUE_MODALITE&gt;
        /// yields Libelle "Oui" with every other field null. An element with any other name fails
        /// and is rethrown with the prefix.
        /// </summary>
        public static CModalite CreateFromXElement(XElement xqon)
        {
            try
            {
                var reader = new StringReader(xqon.ToString());
                var serializer = new XmlSerializer(typeof(CModalite));
                CModalite resultingMessage = (CModalite)serializer.Deserialize(reader);
                return resultingMessage;
            }
            catch (Exception ex) { throw new Exception("CModalite.CModalite:" + ex.Message, ex); }
        }
    }

    [XmlRoot(ElementName = "question")]
    public class CQuestion
    {
        /// <summary>
        /// The int-typed elements (this one, hauteur, type_option1, type_option2 and multiple) make
        /// deserialization fail when present with empty or non-numeric text, and they stay 0 when
        /// absent.
        /// </summary>
        [XmlElement(ElementName = "code_question")]
        public int Code_question { get; set; }
        
        [XmlElement(ElementName = "libelle")]       
        public string Libelle { get; set; }
        
        [XmlElement(ElementName = "type_question")]
        public string Type_question { get; set; }
        
        [XmlElement(ElementName = "valeur_min")]
        public string Valeur_min { get; set; }

        [XmlElement(ElementName = "valeur_max")]
        public string Valeur_max { get; set; }

        [XmlElement(ElementName = "non_reponse")]
        public string Non_reponse { get; set; }
        
        [XmlElement(ElementName = "derniere_reponse")]
        public string Derniere_reponse { get; set; }
        
        [XmlElement(ElementName = "hauteur")]
        public int Hauteur { get; set; }
        
        [XmlElement(ElementName = "type_option1")]
        public int Type_option1 { get; set; }
        
        [XmlElement(ElementName = "type_option2")]
        public int Type_option2 { get; set; }
        
        [XmlElement(ElementName = "multiple")]
        public int Multiple { get; set; }
        
        [XmlElement(ElementName = "lecture_seule")]
        public string Lecture_seule { get; set; }
 
        [XmlElement(ElementName = "syntaxe")]
        public string Syntaxe { get; set; }
        
        [XmlElement(ElementName = "expression")]
        public string Expression { get; set; }
        
        [XmlElement(ElementName = "chiffre_apres_virgule")]
        public string Chiffre_apres_virgule { get; set; }
        
        [XmlElement(ElementName = "unique_id")]
        public string Unique_id { get; set; }
        
        [XmlElement(ElementName = "style_reponse")]
        public string Style_reponse { get; set; }
        
        [XmlElement(ElementName = "memoriser_derniere")]
        public string Memoriser_derniere { get; set; }
        
        [XmlElement(ElementName = "question_user_group")]
        public string Question_user_group { get; set; }
        
        [XmlElement(ElementName = "option_diver")]
        public string Option_diver { get; set; }
        
        [XmlElement(ElementName = "type_option3")]
        public string Type_option3 { get; set; }
        
        [XmlElement(ElementName = "non_editable")]
        public string Non_editable { get; set; }
        
        [XmlElement(ElementName = "ref_ext")]
        public string Ref_ext { get; set; }

        /// <summary>
        /// Excluded from XML, so deserialization leaves the constructor's empty list in place.
        /// </summary>
        [XmlIgnore]
        public List<CModalite> Modalites { get; set; }

        /// <summary>
        /// This property and the ones below have no XmlIgnore, so XmlSerializer still reads and
        /// writes them under their own property names, for example an Ordre element.
        /// </summary>
        public int Ordre { get; set; }

        public string IncidenceValeur { get; set; }
        
        public string IncidenceActive { get; set; }

        public string IncidenceSortie { get; set; }
        
        public int Quantieme { get; set; }
        
        public int CodeStyle { get; set; }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same Modalites list, so an item added
        /// through one object shows in both.
        /// </summary>
        public CQuestion Clone()
        {
            return (CQuestion)this.MemberwiseClone();
        }

        public static CQuestion CreateFromXElement(XElement xqon)
        {
            try
            {
                var reader = new StringReader(xqon.ToString());
                var serializer = new XmlSerializer(typeof(CQuestion));
                CQuestion resultingMessage = (CQuestion)serializer.Deserialize(reader);
                return resultingMessage;
            }
            catch (Exception ex) { throw new Exception("CQuestion.CreateFromXElement:" + ex.Message, ex); }
        }

        /// <summary>
        /// XmlSerializer runs this constructor before it fills any elements, so these defaults
        /// survive for every element the XML lacks; for example Quantieme stays -1.
        /// </summary>
        public CQuestion()
        {
            this.Modalites = new List<CModalite>();
            this.IncidenceValeur = string.Empty;
            this.IncidenceActive = string.Empty;
            this.IncidenceSortie = string.Empty;
            this.Quantieme = -1;
            this.CodeStyle = 0;
        }
    }
}
